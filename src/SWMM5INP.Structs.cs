using System.Windows.Forms;
using System.Linq;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
    public partial class SWMM5INP
    {
        #region "Structs"
        //######   User Defined Data Structures   ########
        public struct Temperature
        {
            /// <summary>
            /// Tseries and tfile are alternatives. Tfile is used when no time series is named.
            /// </summary>
            public string     tseries;      //Time series
            public string     tfile;        //filename (if tseries not given) 
            public int        windtype;     //MONTHLY|FILE
            public double     snotmp;       //snow threshold temperature (C)
            public double     tipm;         //antecedent temperature index parameter
            public double     rnm;          //snow-rain adjustment parameter
            public double     elev;         //elevation (ft)
            public double     anglat;       //latitude angle (deg)
            public double     dtlong;       //longitude correction for time (hrs)
        };
        /// <summary>
        /// Value type, so copying an element out of an array or list and then changing it leaves
        /// the stored element unchanged. Write the copy back after editing it.
        /// </summary>
        public struct TimeSeries
        {
            public string     ID;          //Time series ID
            public string     filename;    //Data file name
            public int        nsteps;      //Number of time steps
            public double     lastDate;    //Time of last entry (decimal days)
        };
        /// <summary>
        /// Nstat is expected to match the number of station-elevation points read for this
        /// transect. The overbank and channel roughness values are kept separately because each
        /// applies to its own part of the section.
        /// </summary>
        public struct Transect
        {
            public string     ID;           //ID label of transect
            public double     nleft;       //Manning's N for left overbank
            public double     nright;      //Manning's N for right overbank
            public double     nchannel;    //Manning's N for main stream channel
            public int        nstat;       //No. of points in station-elev. curve       
            public double     xleftbank;   //dist. where main channel ends on the left
            public double     xrightbank;  //dist. where main channel ends on the right
            public double     xfactor;     //modifier for widths along the x-axis                              
            public double     yfactor;     //modifier for elevations   
        };
        /// <summary>
        /// Transect and culvertCode hold indexes, not ID labels. Default-initialised instances have
        /// both set to zero, which is also a valid first index, so a zero here does not prove the
        /// link was assigned.
        /// </summary>
        public struct XSection
        {
            public int type;        //closed/open conduit type
            public int transect;    //index of the associated transect-cross section
            public int culvertCode; //index of associated culvert code
            public double yFull;    //depth from invert to ground surface
            public double wMax;     //width at the ground surface
            public double yBot;     //depth from invert to bottom of rating table (irregular shapes only)
            public double rBot;     //hydraulic radius at irr. shape bottom
            public double sBot;     //section factor at irr. shape bottom
            public double aBot;     //area at irregular shape bottom
        };
        /// <summary>
        /// Node can be "*" to apply the rule to every node. Any code matching rules to nodes has to
        /// test for that wildcard before comparing names.
        /// </summary>
        public struct Treatment
        {
            public string     node;        //name of target node - "*" for all nodes
            public string     pollut;      //name of the target pollutant
            public string     expr;        //mathematical expression
        };
        /// <summary>
        /// Value type holding two labels. Both strings are null until they are assigned.
        /// </summary>
        public struct UnitHydNames
        {
            public string     ID;          //UH ID label for each subcatchment
            public string     raingage;    //Raingage ID used by the Subcatchment
        }
        /// <summary>
        /// Func selects the form of the washoff equation. C1 and c2 change meaning with that form,
        /// so read them together with func.
        /// </summary>
        public struct WashOff
        {
            //LU        name of the land use to which the buildup function applies
            public string     LU;          //land use to be subject to washoff
            //Poll      name of the pollutant that the washoff function applies
            public string     Poll;        //pollutant being subjected to the washoff function 
            public string     func;        //functional form used to calculate rate of washoff of the pollutant 
                                           //EXP. d(P)/dt = -C1*q^C2*P                (CURVE:)
                                           //RC.  d(P)/dt = -q/W*C1*P^(C2-1)          (POWER:)
                                           //EMC  k = Event Mean Concentration        (EMC:)
                                           //RAT. d(P)/dt = C1*(loading function)     (RAT:)
            public double     c1;          //the multiplier in the washoff function.
            public double     c2;          //the exponent of flow or exp. of PPU
            public double     SweepRmv1;   //Effs. for annual pol. runoff load reduction due to street sweep.
            public double     BmpRmv1;     //bmp pollutant name/category, annual cost factor, and effectiveness as % for given pollutant.
        };
        /// <summary>
        /// CanSurcharge and roadSurface are stored as int codes, not bool or enum. RoadWidth and
        /// roadSurface apply only to transverse roadway weirs.
        /// </summary>
        public struct Weir
        {
            
            public int type;         //weir type
            public double cDisch1;   //discharge coefficient for flow less than surcharge level
            public double cDisch2;   //discharge coefficient for flow greater than surcharge level
            public double endCon;    //number of end contractions
            public int canSurcharge; //allow surcharging flow? 
            public double roadWidth; //road width used only for TRANSVERSE ROADWAY weirs
            public int roadSurface;  //roadway surface used only for TRANSVERSE ROADWAY weirs
            public int cdCurve;      //curve for computing discharge coeff from weir height
        };

        /// <summary>
        /// Plain counters with no logic of their own. Links is meant to hold the overall count, and
        /// the other fields hold counts per link type. A default instance has every count at zero.
        /// </summary>
        public struct numLinks
        {
            public int links;
            public int Clinks;
            public int Plinks;
            public int Orlinks;
            public int Wlinks;
            public int Olinks;
        };
        /// <summary>
        /// Node counterpart of numLinks. Nodes is meant to hold the overall count, and the other
        /// fields hold counts per node type. All counts start at zero.
        /// </summary>
        public struct numNodes
        {
            public int nodes;
            public int Jnodes;
            public int Onodes;
            public int Dnodes;
            public int Snodes;
        };
        #endregion
    }
}
