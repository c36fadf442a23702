/*
 * source5_1_013.c - stand-in for the unavailable native engine library
 * source5_1_013.dll used by SWMM5INP (src/SWMM5INP.cs).
 *
 * It runs no simulation: read_InputFile parses the SWMM 5.1 input (.inp)
 * text itself into in-memory tables, and the exported functions hand those
 * tables back with the names, signatures, struct layouts, index orders and
 * codes that the C# pull* methods expect.  Messages found while reading go
 * to <dir>/<root>_Error.rpt beside the .inp file.
 *
 * Build: gcc -shared -fPIC -O2 -o libsource5_1_013.so source5_1_013.c -lm
 *
 * Conventions taken from the C# callers:
 *  - node index order: junctions, outfalls, dividers, storage (file order
 *    within each); node type codes 0 junction, 1 outfall, 2 storage,
 *    3 divider; subIndex = position within the type's section.
 *  - link index order: conduits, pumps, orifices, weirs, outlets; type codes
 *    0..4 in that order.
 *  - section codes (descriptions) are the ones that SWMM5INP.sectionSwap maps
 *    onto the C# Tokens order, listed in SECTNAME below.
 *  - strings stored into structs passed by ref are fresh malloc copies (the
 *    Mono marshaller frees them); strings returned as pointers stay owned here.
 */
#define _POSIX_C_SOURCE 200809L
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <math.h>
#include <stdarg.h>

/* ---------- structs, laid out as the C# structs marshal ---------- */

typedef struct { double X, Y; int type; double date; int year, month, day, hour, minute, seconds; } TableData;
typedef struct { char *ID; int type, subIndex; char *node1, *node2; double offset1, offset2, q0, qLimit,
                 cLossInlet, cLossOutlet, cLossAvg, seepRate; int hasFlapGate; } LinkS;
typedef struct { double length, roughness; int barrels; char *n1check, *n2check; } Conduit;
typedef struct { int pumpCurve; double initSetting, yOn, yOff; } Pump;
typedef struct { int type; double cDisch, orate; } Orifice;
typedef struct { int curveType; double qCoeff, qExpon; int qCurve; } Outlet;
typedef struct { char *ID; int units; double pptConcen, gwConcen, rdiiConcen, kDecay; int snowOnly, coPollut;
                 double coFraction, dwfConcen, initConcen; int Ntoks; } Pollute;
typedef struct { char *ID; double sweepInt, sweepRem, lastSweep; } LandUse;
typedef struct { char *LU, *Poll, *func; double c1, c2, c3; char *PerUn; } BuildUp;
typedef struct { char *Subcatch, *LandUse; double pct; } Coverage;
typedef struct { char *node, *pollut; double avg; char *p1, *p2, *p3, *p4; } DWF;
typedef struct { char *ID; int type; } Pattern;
typedef struct { char *ID; int type, nsteps; } Curve;
typedef struct {
    int FlowUnits, Infiltration; char *FlowRouting; int LinkOffsets; double MinSlope;
    char *AllowPonding, *SkipSteadyState; int SweepStartMonth, SweepStartDay, SweepEndMonth, SweepEndDay;
    double DryDays; int Report_Step, Wet_Step, Dry_Step, Route_Step, InerDamp, NormFlowLim, ForceMainEq;
    double VariStep, LenStep, MinSurfArea; int Max_Trials; double HeadTol, SysFlow, LatFlow, MinStep;
    int Threads, Compat; char *slopeWeight, *ignoreRainfall, *ignoreSnowmelt, *ignoreGwater, *ignoreRouting,
    *ignoreQuality, *ignoreRdii, *tempdir; int Rule_Step, SurchrgMthd;
} Options;
typedef struct { char *ID, *dataSource; int tSeries, rainType, rainInterval, rainUnits; double snowFactor;
                 char *startFileDate, *fname, *staID; } Raingage;
typedef struct {
    char *ID, *gage, *outletName; double width, area, fracImperv, slope, curbLength, NImperv, NPerv,
    SImperv, SPerv, PctZero; int routeTo1, routeTo2, routeTo3; double fOutlet1, fOutlet2, fOutlet3,
    MaxRate, MinRate, decay, MaxInfil, Suction, Ksat, IMD, curveNum, dryTime;
    int GW, nPervPattern, dStorePattern, infilPattern;
} Subcatch;
typedef struct { char *sub, *aquifer, *node; double v[11]; } Groundwater;
typedef struct { char *sd, *st, *ed, *et; } Event;
typedef struct { char *ID; int type, subIndex; double invertElev, initDepth, fullDepth, surDepth, pondedArea;
                 int inflow, constit, TS, Itype; double cF, sF, baseline; int basepat, rdii; char *UH;
                 double sewerA; } SWMMNode;
typedef struct { int link, type, flowCurve; double qMin, dhMax, cWeir; } Divider;
typedef struct { int type; char hasFlapGate; double fixedStage; int tideCurve, stageSeries, routeTo; } Outfall;
typedef struct { double fEvap, aConst, aCoeff, aExpon; int aCurve; } Storage;
typedef struct { char *tseries; int dryonly; char *recoverypat; } Evaporation;
typedef struct { int index, section; } Description;
typedef struct { double X1, Y1, X2, Y2; int Units; } Map;
typedef struct { char *fname; double MinX, MinY, MaxX, MaxY; } Backdrop;
typedef struct { char *dataType, *typeID, *Name; } Tag;
typedef struct { char *ID; int type; double v[28]; } LID_Control;
typedef struct { char *subcatch, *LIDC; int num; double area, width, initSat, fromImp, toPerv;
                 char *rptFile, *drainTo; double fromPerv; } LID_Usage;
typedef struct { char *subcatch; int type; char *expr; } GWF;
typedef struct { char *Subcatch, *Pollut; double Bu; } Loading;
typedef struct { char *Raingage; double x, y; } Symbol;
typedef struct { double x, y; char *label, *anchor, *font; double f1, f2, f3; } Labels;
typedef struct { char *name; int nLinks; char *link[5]; } Profile;
typedef struct { char *ID, *subcatch; double v[27]; } Snowpack;
typedef struct { char *ID; double v[12]; } Aquifer;
typedef struct { int modeRF, modeHS, modeRO, modeRD, modeIF, modeOF; } FileData;
typedef struct { char *RuleLine; } Controls;
typedef struct { char *tseries, *tfile; int windtype; double snotmp, tipm, rnm, elev, anglat, dtlong; } Temperature;
typedef struct { char *ID, *filename; int nsteps; double lastDate; } TimeSeries;
typedef struct { char *ID; double nleft, nright, nchannel; int nstat; double xleftbank, xrightbank, xfactor, yfactor; } Transect;
typedef struct { int type, transect, culvertCode; double yFull, wMax, yBot, rBot, sBot, aBot; } XSection;
typedef struct { char *node, *pollut, *expr; } Treatment;
typedef struct { char *ID, *raingage; } UnitHydNames;
typedef struct { char *LU, *Poll, *func; double c1, c2, sweep, bmp; } WashOff;
typedef struct { int type; double cDisch1, cDisch2, endCon; int canSurcharge; double roadWidth;
                 int roadSurface, cdCurve; } Weir;
typedef struct { int links, C, P, Or, W, O; } numLinks;
typedef struct { int nodes, J, O, D, S; } numNodes;

/* ---------- sections ---------- */

enum { S_TITLE, S_OPTIONS, S_FILES, S_RAINGAGES, S_TEMPERATURE, S_EVAPORATION, S_SUBCATCHMENTS, S_SUBAREAS,
       S_INFILTRATION, S_AQUIFERS, S_GROUNDWATER, S_SNOWPACKS, S_JUNCTIONS, S_OUTFALLS, S_STORAGE, S_DIVIDERS,
       S_CONDUITS, S_PUMPS, S_ORIFICES, S_WEIRS, S_OUTLETS, S_XSECTIONS, S_TRANSECTS, S_LOSSES, S_CONTROLS,
       S_POLLUTANTS, S_LANDUSES, S_BUILDUP, S_WASHOFF, S_COVERAGES, S_INFLOWS, S_DWF, S_PATTERNS, S_RDII,
       S_HYDROGRAPHS, S_LOADINGS, S_TREATMENT, S_CURVES, S_TIMESERIES, S_REPORT, S_COORDINATES, S_VERTICES,
       S_POLYGONS, S_LABELS, S_SYMBOLS, S_BACKDROP, S_TAGS, S_PROFILES, S_MAP, S_LID_CONTROLS, S_LID_USAGE,
       S_GWF, S_ADJUSTMENTS, S_EVENTS, NSECT };

static const char *SECTNAME[] = { "TITLE", "OPTIONS", "FILES", "RAINGAGES", "TEMPERATURE", "EVAPORATION",
    "SUBCATCHMENTS", "SUBAREAS", "INFILTRATION", "AQUIFERS", "GROUNDWATER", "SNOWPACKS", "JUNCTIONS", "OUTFALLS",
    "STORAGE", "DIVIDERS", "CONDUITS", "PUMPS", "ORIFICES", "WEIRS", "OUTLETS", "XSECTIONS", "TRANSECTS", "LOSSES",
    "CONTROLS", "POLLUTANTS", "LANDUSES", "BUILDUP", "WASHOFF", "COVERAGES", "INFLOWS", "DWF", "PATTERNS", "RDII",
    "HYDROGRAPHS", "LOADINGS", "TREATMENT", "CURVES", "TIMESERIES", "REPORT", "COORDINATES", "VERTICES",
    "POLYGONS", "LABELS", "SYMBOLS", "BACKDROP", "TAGS", "PROFILES", "MAP", "LID_CONTROLS", "LID_USAGE", "GWF",
    "ADJUSTMENTS", "EVENTS", NULL };

typedef struct { int n; char **t; char *raw; char *desc; } Line;   /* one data line: tokens, text, comment above */
typedef struct { int n, cap; Line *v; } Sect;

#define PUSH(a, n, cap, val) do { if ((n) == (cap)) { (cap) = (cap) ? 2 * (cap) : 16; \
    (a) = realloc((a), (size_t)(cap) * sizeof *(a)); } (a)[(n)++] = (val); } while (0)

/* name index: case-insensitive hash over a list of names, first one wins */
typedef struct { int n, cap, hcap; char **key; int *h; } Index;

/* an object spread over several lines: curve, time series, pattern, transect, ... */
typedef struct { char *name, *s; Line *first; int type, n, cap; double *a, *b; int *d; double p[8]; } Grp;
typedef struct { Index ix; Grp *v; } GrpSet;

typedef struct { char *name; int type, sub; Line *L, *inflow, *rdii; double x, y; int hasxy; } Node;
typedef struct { char *name; int type, sub; Line *L, *xs, *loss; } Link;
typedef struct { Line *L, *sa, *inf, *gw; int pat[3]; } Sub;   /* pat: N-PERV, DSTORE, INFIL */
typedef struct { Line *L; int k; } Pair;                      /* a name/value pair inside a line */
typedef struct { char *name; int n; char **link; } Prof;
typedef struct { int section, index; char *text; } Desc;

static Sect sec[NSECT];
static Index ixNode, ixLink, ixSub, ixPoll;
static GrpSet curves, series, pats, trans, uhs, lids, snows;
static Node *nodes; static int nNode, nType[4];
static Link *links; static int nLink, lType[5];
static Sub *subs; static int nSub;
static Line **infl; static int nInfl, capInfl;
static Pair *covs, *loads; static int nCov, capCov, nLoad, capLoad;
static Prof *profs; static int nProf, capProf;
static Desc *descs; static int nDesc, capDesc;
static Line *optL[43], *evapL[7], *tempL[6], *adjL[4], *fileL[6];
static int fileMode[6];
static int repFlag[9];
static char **repIDs[3]; static int nRep[3], capRep[3];
static char *msgs; static size_t nMsg, capMsg;
static FILE *rptFile;
static char sbuf[4096];

/* ---------- small helpers ---------- */

static void note(const char *fmt, ...)
{
    char b[1024]; va_list ap; va_start(ap, fmt); int k = vsnprintf(b, sizeof b - 2, fmt, ap); va_end(ap);
    if (k < 0) return;
    if (k > (int)sizeof b - 3) k = sizeof b - 3;
    b[k++] = '\n'; b[k] = 0;
    if (nMsg + k + 1 > capMsg) { capMsg = 2 * (nMsg + k + 1); msgs = realloc(msgs, capMsg); }
    memcpy(msgs + nMsg, b, k + 1); nMsg += k;
}

static char *dup(const char *s) { s = s ? s : ""; char *p = malloc(strlen(s) + 1); strcpy(p, s); return p; }

static char *quoted(const char *s)   /* "s", or "" when s is empty */
{
    s = s ? s : ""; char *p = malloc(strlen(s) + 3); sprintf(p, "\"%s\"", s); return p;
}

static void copyOut(char *buf, int cap, const char *s)   /* at most cap-1 chars plus NUL */
{
    if (!buf || cap <= 0) return;
    s = s ? s : ""; size_t k = strlen(s); if (k > (size_t)cap - 1) k = cap - 1;
    memcpy(buf, s, k); buf[k] = 0;
}

static const char *tk(const Line *L, int k) { return (L && k >= 0 && k < L->n) ? L->t[k] : ""; }

static double num(const Line *L, int k, double def)
{
    const char *s = tk(L, k); char *e; double v = strtod(s, &e);
    return (e == s) ? def : v;
}

static int kwd(const char *s, const char *const *list, int def)   /* exact keyword, case-insensitive */
{
    if (!s || !*s) return def;
    for (int i = 0; list[i]; i++) if (!strcasecmp(s, list[i])) return i;
    note("WARNING: unknown keyword %s", s);
    return def;
}

static int yes(const char *s) { return !strcasecmp(s, "YES") || !strcasecmp(s, "ON") || !strcmp(s, "1"); }

static double hours(const char *s)   /* H:M[:S] or decimal hours */
{
    if (strchr(s, ':')) { int h = 0, m = 0; double x = 0; sscanf(s, "%d:%d:%lf", &h, &m, &x); return h + m / 60.0 + x / 3600.0; }
    return atof(s);
}

static int secs(const char *s, int plainIsSeconds)
{
    if (!strchr(s, ':') && plainIsSeconds) return (int)floor(atof(s) + 0.5);
    return (int)floor(hours(s) * 3600.0 + 0.5);
}

static unsigned hs(const char *s) { unsigned h = 2166136261u; for (; *s; s++) h = (h ^ (unsigned)toupper((unsigned char)*s)) * 16777619u; return h; }

static int ix_find(const Index *x, const char *s)
{
    if (!s || !x->hcap) return -1;
    for (unsigned i = hs(s) & (x->hcap - 1); x->h[i] >= 0; i = (i + 1) & (x->hcap - 1))
        if (!strcasecmp(x->key[x->h[i]], s)) return x->h[i];
    return -1;
}

static void ix_put(Index *x, int k)
{
    if (ix_find(x, x->key[k]) >= 0) return;
    unsigned i = hs(x->key[k]) & (x->hcap - 1);
    while (x->h[i] >= 0) i = (i + 1) & (x->hcap - 1);
    x->h[i] = k;
}

static int ix_add(Index *x, char *s, const char *what)   /* append a name; returns its index */
{
    if (x->n == x->cap) { x->cap = x->cap ? 2 * x->cap : 64; x->key = realloc(x->key, x->cap * sizeof(char *)); }
    x->key[x->n] = s;
    if (2 * (x->n + 1) > x->hcap) {
        x->hcap = x->hcap ? 2 * x->hcap : 128; free(x->h);
        x->h = malloc(x->hcap * sizeof(int)); memset(x->h, -1, x->hcap * sizeof(int));
        for (int i = 0; i < x->n; i++) ix_put(x, i);
    }
    if (what && ix_find(x, s) >= 0) note("WARNING: duplicate %s name %s", what, s);
    ix_put(x, x->n);
    return x->n++;
}

static void ix_free(Index *x) { free(x->key); free(x->h); memset(x, 0, sizeof *x); }

static Grp *grp(GrpSet *g, char *name, Line *L)   /* find or add the object called name */
{
    int k = ix_find(&g->ix, name);
    if (k >= 0) return &g->v[k];
    if (g->ix.n == g->ix.cap) g->v = realloc(g->v, (g->ix.cap ? 2 * g->ix.cap : 64) * sizeof(Grp));
    k = ix_add(&g->ix, name, NULL);
    Grp *p = &g->v[k]; memset(p, 0, sizeof *p); p->name = name; p->first = L; p->type = -1;
    return p;
}

static void gpush(Grp *p, double a, double b, int d)
{
    if (p->n == p->cap) {
        p->cap = p->cap ? 2 * p->cap : 16;
        p->a = realloc(p->a, p->cap * sizeof(double)); p->b = realloc(p->b, p->cap * sizeof(double));
        p->d = realloc(p->d, p->cap * sizeof(int));
    }
    p->a[p->n] = a; p->b[p->n] = b; p->d[p->n] = d; p->n++;
}

static void gfree(GrpSet *g)
{
    for (int i = 0; i < g->ix.n; i++) { free(g->v[i].a); free(g->v[i].b); free(g->v[i].d); }
    free(g->v); ix_free(&g->ix); g->v = NULL;
}

static int curveIx(const char *s) { return ix_find(&curves.ix, s); }
static int tsIx(const char *s) { return ix_find(&series.ix, s); }
static int patIx(const char *s) { return ix_find(&pats.ix, s); }

/* text of the line after its first k tokens (for expressions) */
static const char *rest(const Line *L, int k)
{
    const char *p = L->raw;
    for (int i = 0; i < k && *p; i++) {
        while (isspace((unsigned char)*p)) p++;
        if (*p == '"') { p++; while (*p && *p != '"') p++; if (*p) p++; }
        else while (*p && !isspace((unsigned char)*p)) p++;
    }
    while (isspace((unsigned char)*p)) p++;
    return p;
}

/* ---------- reading ---------- */

static Line mkline(const char *s)
{
    Line L; size_t len = strlen(s); int cap = 0;
    memset(&L, 0, sizeof L);
    L.raw = malloc(2 * len + 2); strcpy(L.raw, s);
    char *p = L.raw + len + 1, *out = p; strcpy(p, s);
    for (;;) {
        while (*p && isspace((unsigned char)*p)) p++;
        if (!*p) break;
        char *start = out;
        if (*p == '"') { p++; while (*p && *p != '"') *out++ = *p++; if (*p) p++; }
        else while (*p && !isspace((unsigned char)*p)) *out++ = *p++;
        if (*p) p++;
        *out++ = 0;
        PUSH(L.t, L.n, cap, start);
    }
    return L;
}

static void stripComment(char *s)
{
    int q = 0;
    for (char *p = s; *p; p++) {
        if (*p == '"') q = !q;
        else if (*p == ';' && !q) { *p = 0; break; }
    }
    size_t k = strlen(s);
    while (k && isspace((unsigned char)s[k - 1])) s[--k] = 0;
}

static int parse(FILE *fp)
{
    char *line = NULL, *pend = NULL; size_t lcap = 0, npend = 0; int cur = -1, found = 0;
    while (getline(&line, &lcap, fp) != -1) {
        char *p = line;
        if (!strncmp(p, "\xEF\xBB\xBF", 3)) p += 3;
        while (isspace((unsigned char)*p)) p++;
        size_t k = strlen(p);
        while (k && isspace((unsigned char)p[k - 1])) p[--k] = 0;
        if (!*p) continue;
        if (*p == ';') {                         /* ";;" is a column header, ";" a description */
            if (p[1] != ';' && cur >= 0) {
                pend = realloc(pend, npend + k + 2);
                memcpy(pend + npend, p, k); npend += k; pend[npend++] = '\n'; pend[npend] = 0;
            }
            continue;
        }
        if (*p == '[') {
            char *e = strchr(p, ']'); if (e) *e = 0;
            cur = -1;
            for (int i = 0; SECTNAME[i]; i++) if (!strcasecmp(p + 1, SECTNAME[i])) cur = i;
            if (cur < 0) note("WARNING: section [%s] not read", p + 1); else found++;
            free(pend); pend = NULL; npend = 0;
            continue;
        }
        if (cur < 0) continue;
        if (cur != S_TITLE) stripComment(p);
        Line L = mkline(p);
        if (L.n == 0) { free(L.raw); free(L.t); continue; }
        L.desc = pend; pend = NULL; npend = 0;
        PUSH(sec[cur].v, sec[cur].n, sec[cur].cap, L);
    }
    free(line); free(pend);
    return found;
}

static int isDate(const char *s) { return strchr(s, '/') || (s[0] && strchr(s + 1, '-')); }

static int parseDate(const char *s, int *y, int *m, int *d)   /* M/D/Y, Y-M-D or MON/D/Y */
{
    static const char *MON[] = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC", NULL };
    int a = 0, b = 0, c = 0; char w[4] = "";
    if (isalpha((unsigned char)s[0])) {
        memcpy(w, s, 3); w[3] = 0; a = 0;
        for (int i = 0; MON[i]; i++) if (!strcasecmp(w, MON[i])) a = i + 1;
        if (sscanf(s + 3, "%*[-/]%d%*[-/]%d", &b, &c) != 2) return 0;
        *m = a; *d = b; *y = c;
    } else {
        if (sscanf(s, "%d%*[-/]%d%*[-/]%d", &a, &b, &c) != 3) return 0;
        if (a > 31) { *y = a; *m = b; *d = c; } else { *m = a; *d = b; *y = c; }
    }
    return 1;
}

static long civil(int y, int m, int d)   /* day count from 1899-12-30 */
{
    long Y = y - (m <= 2), era = (Y >= 0 ? Y : Y - 399) / 400, yoe = Y - era * 400;
    long doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1, doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
    return era * 146097 + doe - 719468 + 25569;
}

static void build(void)
{
    static const int NS[4] = { S_JUNCTIONS, S_OUTFALLS, S_DIVIDERS, S_STORAGE }, NT[4] = { 0, 1, 3, 2 };
    static const int LS[5] = { S_CONDUITS, S_PUMPS, S_ORIFICES, S_WEIRS, S_OUTLETS };
    int i, j, k;

    /* nodes and links, in index order */
    nodes = calloc(sec[S_JUNCTIONS].n + sec[S_OUTFALLS].n + sec[S_DIVIDERS].n + sec[S_STORAGE].n + 1, sizeof(Node));
    for (k = 0; k < 4; k++)
        for (i = 0; i < sec[NS[k]].n; i++) {
            Node *n = &nodes[nNode]; n->L = &sec[NS[k]].v[i]; n->name = n->L->t[0];
            n->type = NT[k]; n->sub = nType[NT[k]]++;
            ix_add(&ixNode, n->name, "node"); nNode++;
        }
    k = 0; for (j = 0; j < 5; j++) k += sec[LS[j]].n;
    links = calloc(k + 1, sizeof(Link));
    for (j = 0; j < 5; j++)
        for (i = 0; i < sec[LS[j]].n; i++) {
            Link *l = &links[nLink]; l->L = &sec[LS[j]].v[i]; l->name = l->L->t[0];
            l->type = j; l->sub = lType[j]++;
            ix_add(&ixLink, l->name, "link"); nLink++;
            if (ix_find(&ixNode, tk(l->L, 1)) < 0 || ix_find(&ixNode, tk(l->L, 2)) < 0)
                note("WARNING: link %s has an undefined end node", l->name);
        }
    subs = calloc(sec[S_SUBCATCHMENTS].n + 1, sizeof(Sub));
    for (i = 0; i < sec[S_SUBCATCHMENTS].n; i++) {
        subs[i].L = &sec[S_SUBCATCHMENTS].v[i]; subs[i].pat[0] = subs[i].pat[1] = subs[i].pat[2] = -1;
        ix_add(&ixSub, subs[i].L->t[0], "subcatchment"); nSub++;
    }
    for (i = 0; i < sec[S_POLLUTANTS].n; i++) ix_add(&ixPoll, sec[S_POLLUTANTS].v[i].t[0], "pollutant");

    /* lines that belong to a node, link or subcatchment */
    struct { int s; } att[] = { {S_SUBAREAS}, {S_INFILTRATION}, {S_GROUNDWATER}, {S_COORDINATES}, {S_INFLOWS},
                                {S_RDII}, {S_XSECTIONS}, {S_LOSSES} };
    for (j = 0; j < 8; j++) {
        int s = att[j].s;
        for (i = 0; i < sec[s].n; i++) {
            Line *L = &sec[s].v[i]; const char *nm = L->t[0];
            int is = ix_find(&ixSub, nm), in = ix_find(&ixNode, nm), il = ix_find(&ixLink, nm);
            int bySub = s == S_SUBAREAS || s == S_INFILTRATION || s == S_GROUNDWATER;
            int byLink = s == S_XSECTIONS || s == S_LOSSES;
            if (bySub ? is < 0 : byLink ? il < 0 : in < 0) { note("WARNING: [%s] names unknown object %s", SECTNAME[s], nm); continue; }
            if (s == S_SUBAREAS) subs[is].sa = L;
            else if (s == S_INFILTRATION) subs[is].inf = L;
            else if (s == S_GROUNDWATER) subs[is].gw = L;
            else if (s == S_COORDINATES) { nodes[in].x = num(L, 1, 0); nodes[in].y = num(L, 2, 0); nodes[in].hasxy = 1; }
            else if (s == S_INFLOWS) {
                if (nodes[in].inflow) note("WARNING: only the first inflow of node %s is kept (%s dropped)", nm, tk(L, 1));
                else nodes[in].inflow = L;
            }
            else if (s == S_RDII) nodes[in].rdii = L;
            else if (s == S_XSECTIONS) links[il].xs = L;
            else links[il].loss = L;
        }
    }
    for (i = 0; i < nNode; i++) {
        if (!nodes[i].hasxy) note("WARNING: node %s has no coordinates", nodes[i].name);
        if (nodes[i].inflow) PUSH(infl, nInfl, capInfl, nodes[i].inflow);
    }
    for (i = 0; i < nSub; i++) if (!subs[i].sa || !subs[i].inf)
        note("WARNING: subcatchment %s lacks a [SUBAREAS] or [INFILTRATION] line", subs[i].L->t[0]);

    /* multi-line objects */
    static const char *CT[] = { "STORAGE", "DIVERSION", "TIDAL", "RATING", "CONTROL", "SHAPE", "WEIR",
                                "PUMP1", "PUMP2", "PUMP3", "PUMP4", NULL };
    for (i = 0; i < sec[S_CURVES].n; i++) {
        Line *L = &sec[S_CURVES].v[i]; Grp *g = grp(&curves, L->t[0], L); k = 1;
        if (L->n > 1 && isalpha((unsigned char)L->t[1][0])) {
            for (j = 0; CT[j]; j++) if (!strncasecmp(L->t[1], CT[j], strlen(CT[j]))) g->type = j;
            if (g->type < 0) note("WARNING: unknown curve type %s", L->t[1]);
            k = 2;
        }
        for (; k + 1 < L->n; k += 2) gpush(g, num(L, k, 0), num(L, k + 1, 0), 0);
    }
    for (i = 0; i < curves.ix.n; i++) if (curves.v[i].type < 0) curves.v[i].type = 0;

    for (i = 0; i < sec[S_TIMESERIES].n; i++) {
        Line *L = &sec[S_TIMESERIES].v[i]; Grp *g = grp(&series, L->t[0], L);
        if (L->n > 2 && !strcasecmp(L->t[1], "FILE")) { g->s = L->t[2]; continue; }
        for (k = 1; k < L->n;) {
            if (isDate(L->t[k])) {
                int y, m, d;
                if (parseDate(L->t[k], &y, &m, &d)) g->type = y * 10000 + m * 100 + d;
                else note("WARNING: bad date %s in time series %s", L->t[k], g->name);
                k++; continue;
            }
            if (k + 1 >= L->n) break;
            gpush(g, hours(L->t[k]), num(L, k + 1, 0), g->type > 0 ? g->type : 0);
            k += 2;
        }
    }

    static const char *PT[] = { "MONTHLY", "DAILY", "HOURLY", "WEEKEND", NULL };
    for (i = 0; i < sec[S_PATTERNS].n; i++) {
        Line *L = &sec[S_PATTERNS].v[i]; Grp *g = grp(&pats, L->t[0], L); k = 1;
        if (L->n > 1 && isalpha((unsigned char)L->t[1][0])) { g->type = kwd(L->t[1], PT, 0); k = 2; }
        for (; k < L->n; k++) gpush(g, num(L, k, 0), 0, 0);
    }
    for (i = 0; i < pats.ix.n; i++) if (pats.v[i].type < 0) pats.v[i].type = 0;

    {   /* transects: NC sets roughness, X1 starts a transect, GR adds points */
        double nc[3] = { 0, 0, 0 }; Grp *g = NULL; Line *prev = NULL;
        for (i = 0; i < sec[S_TRANSECTS].n; prev = &sec[S_TRANSECTS].v[i], i++) {
            Line *L = &sec[S_TRANSECTS].v[i];
            if (!strcasecmp(L->t[0], "NC")) { for (j = 0; j < 3; j++) nc[j] = num(L, j + 1, 0); }
            else if (!strcasecmp(L->t[0], "X1") && L->n > 1) {
                g = grp(&trans, L->t[1], L);
                if (!L->desc && prev && !strcasecmp(prev->t[0], "NC")) g->first = prev;
                g->p[0] = nc[0]; g->p[1] = nc[1]; g->p[2] = nc[2];
                g->p[3] = num(L, 3, 0); g->p[4] = num(L, 4, 0); g->p[5] = num(L, 8, 0); g->p[6] = num(L, 9, 0);
                if (num(L, 10, 0) != 0) note("WARNING: elevation offset of transect %s not kept", L->t[1]);
            }
            else if (!strcasecmp(L->t[0], "GR") && g) { for (k = 1; k + 1 < L->n; k += 2) gpush(g, num(L, k, 0), num(L, k + 1, 0), 0); }
            else note("WARNING: [TRANSECTS] line %s not read", L->t[0]);
        }
    }

    static const char *MONTH[] = { "ALL", "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC", NULL };
    static const char *RESP[] = { "SHORT", "MEDIUM", "LONG", NULL };
    for (i = 0; i < sec[S_HYDROGRAPHS].n; i++) {
        Line *L = &sec[S_HYDROGRAPHS].v[i]; Grp *g = grp(&uhs, L->t[0], L);
        if (!g->a) { g->a = malloc(13 * 3 * 6 * sizeof(double)); for (j = 0; j < 13 * 3 * 6; j++) g->a[j] = -1; }
        if (L->n == 2) { g->s = L->t[1]; continue; }
        int m = kwd(tk(L, 1), MONTH, -1), r = kwd(tk(L, 2), RESP, -1);
        if (m < 0 || r < 0) continue;
        for (j = 0; j < 6 && j + 3 < L->n; j++) g->a[(m * 3 + r) * 6 + j] = num(L, j + 3, 0);
    }

    static const char *LT[] = { "BC", "RG", "GR", "IT", "PP", "RB", "VS", "RD", NULL };
    static const char *LAYER[] = { "SURFACE", "SOIL", "STORAGE", "PAVEMENT", "DRAIN", "DRAINMAT", NULL };
    static const int LOFF[] = { 0, 5, 12, 16, 21, 25 }, LCNT[] = { 5, 7, 4, 5, 4, 3 };
    for (i = 0; i < sec[S_LID_CONTROLS].n; i++) {
        Line *L = &sec[S_LID_CONTROLS].v[i]; Grp *g = grp(&lids, L->t[0], L);
        if (!g->a) g->a = calloc(28, sizeof(double));
        if (L->n == 2) { g->type = kwd(L->t[1], LT, 0); continue; }
        int y = kwd(tk(L, 1), LAYER, -1);
        if (y < 0) continue;
        for (j = 0; j < LCNT[y]; j++) g->a[LOFF[y] + j] = num(L, j + 2, 0);
    }
    for (i = 0; i < lids.ix.n; i++) if (lids.v[i].type < 0) lids.v[i].type = 0;

    static const char *SP[] = { "PLOWABLE", "IMPERVIOUS", "PERVIOUS", "REMOVAL", NULL };
    for (i = 0; i < sec[S_SNOWPACKS].n; i++) {
        Line *L = &sec[S_SNOWPACKS].v[i]; Grp *g = grp(&snows, L->t[0], L);
        if (!g->a) g->a = calloc(27, sizeof(double));
        int s = kwd(tk(L, 1), SP, -1);
        if (s < 0) continue;
        if (s < 3) for (j = 0; j < 7; j++) g->a[j * 3 + s] = num(L, j + 2, 0);
        else { for (j = 0; j < 6; j++) g->a[21 + j] = num(L, j + 2, 0); if (L->n > 8) g->s = L->t[8]; }
    }

    /* name/value pairs */
    for (i = 0; i < sec[S_COVERAGES].n; i++)
        for (k = 1; k + 1 < sec[S_COVERAGES].v[i].n; k += 2) { Pair p = { &sec[S_COVERAGES].v[i], k }; PUSH(covs, nCov, capCov, p); }
    for (i = 0; i < sec[S_LOADINGS].n; i++)
        for (k = 1; k + 1 < sec[S_LOADINGS].v[i].n; k += 2) { Pair p = { &sec[S_LOADINGS].v[i], k }; PUSH(loads, nLoad, capLoad, p); }

    /* profiles: one record per line, at most 5 links each */
    for (i = 0; i < sec[S_PROFILES].n; i++) {
        Line *L = &sec[S_PROFILES].v[i];
        for (k = 1; k < L->n || k == 1; k += 5) {
            Prof p = { L->t[0], L->n - k < 5 ? L->n - k : 5, L->t + k };
            if (p.n < 0) p.n = 0;
            PUSH(profs, nProf, capProf, p);
        }
    }

    /* options and other keyword sections */
    static const char *OPT[] = { "FLOW_UNITS", "INFILTRATION", "FLOW_ROUTING", "START_DATE", "START_TIME", "END_DATE",
        "END_TIME", "REPORT_START_DATE", "REPORT_START_TIME", "SWEEP_START", "SWEEP_END", "DRY_DAYS", "WET_STEP",
        "DRY_STEP", "ROUTING_STEP", "RULE_STEP", "REPORT_STEP", "ALLOW_PONDING", "INERTIAL_DAMPING", "SLOPE_WEIGHTING",
        "VARIABLE_STEP", "NORMAL_FLOW_LIMITED", "LENGTHENING_STEP", "MIN_SURFAREA", "COMPATIBILITY",
        "SKIP_STEADY_STATE", "TEMPDIR", "IGNORE_RAINFALL", "FORCE_MAIN_EQUATION", "LINK_OFFSETS", "MIN_SLOPE",
        "IGNORE_SNOWMELT", "IGNORE_GROUNDWATER", "IGNORE_ROUTING", "IGNORE_QUALITY", "MAX_TRIALS", "HEAD_TOLERANCE",
        "SYS_FLOW_TOL", "LAT_FLOW_TOL", "IGNORE_RDII", "MINIMUM_STEP", "THREADS", "SURCHARGE_METHOD", NULL };
    for (i = 0; i < sec[S_OPTIONS].n; i++) {
        Line *L = &sec[S_OPTIONS].v[i]; k = kwd(L->t[0], OPT, -1);
        if (k >= 0) optL[k] = L;
    }
    static const char *EV[] = { "CONSTANT", "MONTHLY", "TIMESERIES", "TEMPERATURE", "FILE", "RECOVERY", "DRY_ONLY", NULL };
    for (i = 0; i < sec[S_EVAPORATION].n; i++) {
        Line *L = &sec[S_EVAPORATION].v[i]; k = kwd(L->t[0], EV, -1);
        if (k >= 0) evapL[k] = L;
    }
    static const char *TE[] = { "TIMESERIES", "FILE", "WINDSPEED", "SNOWMELT", "ADC", NULL };
    for (i = 0; i < sec[S_TEMPERATURE].n; i++) {
        Line *L = &sec[S_TEMPERATURE].v[i]; k = kwd(L->t[0], TE, -1);
        if (k == 4) k = strcasecmp(tk(L, 1), "PERVIOUS") ? 4 : 5;
        if (k >= 0) tempL[k] = L;
    }
    static const char *AD[] = { "TEMPERATURE", "EVAPORATION", "RAINFALL", "CONDUCTIVITY", "N-PERV", "DSTORE", "INFIL", NULL };
    for (i = 0; i < sec[S_ADJUSTMENTS].n; i++) {
        Line *L = &sec[S_ADJUSTMENTS].v[i]; k = kwd(L->t[0], AD, -1);
        if (k >= 0 && k < 4) adjL[k] = L;
        else if (k >= 4) {
            int s = ix_find(&ixSub, tk(L, 1)), p = patIx(tk(L, 2));
            if (s < 0 || p < 0) note("WARNING: adjustment %s %s %s not resolved", L->t[0], tk(L, 1), tk(L, 2));
            else subs[s].pat[k - 4] = p;
        }
    }
    static const char *FK[] = { "RAINFALL", "RUNOFF", "HOTSTART", "RDII", "INFLOWS", "OUTFLOWS", NULL };
    static const char *FM[] = { "NO", "SCRATCH", "USE", "SAVE", NULL };
    for (i = 0; i < 6; i++) fileMode[i] = -1;
    for (i = 0; i < sec[S_FILES].n; i++) {
        Line *L = &sec[S_FILES].v[i]; k = kwd(tk(L, 1), FK, -1);
        if (k < 0) continue;
        if (fileL[k]) { note("WARNING: second %s file line not kept", L->t[1]); continue; }
        fileL[k] = L; fileMode[k] = kwd(L->t[0], FM, 2);
    }
    static const char *RP[] = { "INPUT", "CONTINUITY", "FLOWSTATS", "CONTROLS", "SUBCATCHMENTS", "NODES", "LINKS",
                                "NODESTATS", "AVERAGES", NULL };
    for (i = 0; i < 9; i++) repFlag[i] = -2;
    for (i = 0; i < sec[S_REPORT].n; i++) {
        Line *L = &sec[S_REPORT].v[i]; k = kwd(L->t[0], RP, -1);
        if (k < 0) continue;
        if (k < 4 || k > 6) { repFlag[k] = yes(tk(L, 1)) ? 0 : 1; continue; }
        for (j = 1; j < L->n; j++) {
            if (!strcasecmp(L->t[j], "ALL")) repFlag[k] = 0;
            else if (!strcasecmp(L->t[j], "NONE")) repFlag[k] = -1;
            else { PUSH(repIDs[k - 4], nRep[k - 4], capRep[k - 4], L->t[j]); repFlag[k] = nRep[k - 4]; }
        }
    }
    if (sec[S_TITLE].n > 3) note("WARNING: only the first 3 [TITLE] lines are kept");

    /* descriptions: the ";" comment lines just above an object, with the row the C# table gives it */
    static const int DS[] = { S_RAINGAGES, S_SUBCATCHMENTS, S_AQUIFERS, S_POLLUTANTS, S_LANDUSES, -1 };
    for (j = 0; DS[j] >= 0; j++)
        for (i = 0; i < sec[DS[j]].n; i++)
            if (sec[DS[j]].v[i].desc) { Desc d = { DS[j], i, sec[DS[j]].v[i].desc }; PUSH(descs, nDesc, capDesc, d); }
    static const int NSEC[4] = { S_JUNCTIONS, S_OUTFALLS, S_STORAGE, S_DIVIDERS };
    for (i = 0; i < nNode; i++)
        if (nodes[i].L->desc) { Desc d = { NSEC[nodes[i].type], nodes[i].sub, nodes[i].L->desc }; PUSH(descs, nDesc, capDesc, d); }
    for (i = 0; i < nLink; i++)
        if (links[i].L->desc) { Desc d = { LS[links[i].type], links[i].sub, links[i].L->desc }; PUSH(descs, nDesc, capDesc, d); }
    struct { GrpSet *g; int s; } GD[] = { { &curves, S_CURVES }, { &series, S_TIMESERIES }, { &pats, S_PATTERNS }, { &trans, S_TRANSECTS } };
    for (j = 0; j < 4; j++) {
        int row = 0;
        for (i = 0; i < GD[j].g->ix.n; i++) {
            Grp *g = &GD[j].g->v[i]; int rows;
            if (j == 0) rows = g->n;
            else if (j == 1) rows = g->s ? 1 : g->n;
            else if (j == 2) rows = g->type == 0 ? 2 : g->type == 1 ? 1 : 4;
            else rows = 2 + (g->n > 0 ? 1 + (g->n - 1) / 5 : 1);
            if (g->first->desc && rows > 0) { Desc d = { GD[j].s, row, g->first->desc }; PUSH(descs, nDesc, capDesc, d); }
            row += rows;
        }
    }
}

static void writeErrorFile(const char *path)
{
    const char *b = path, *s;
    for (s = path; *s; s++) if (*s == '/' || *s == '\\') b = s + 1;
    const char *dot = strrchr(b, '.');
    size_t nb = dot ? (size_t)(dot - path) : strlen(path);
    char *f = malloc(nb + 16);
    memcpy(f, path, nb); strcpy(f + nb, "_Error.rpt");
    FILE *fp = fopen(f, "w");
    if (fp) { if (msgs) fputs(msgs, fp); fclose(fp); }
    if (rptFile && msgs) fputs(msgs, rptFile);
    free(f);
}

/* ---------- open / close ---------- */

void close_InputFile(void)
{
    for (int s = 0; s < NSECT; s++) {
        for (int i = 0; i < sec[s].n; i++) { free(sec[s].v[i].raw); free(sec[s].v[i].t); free(sec[s].v[i].desc); }
        free(sec[s].v);
    }
    memset(sec, 0, sizeof sec);
    ix_free(&ixNode); ix_free(&ixLink); ix_free(&ixSub); ix_free(&ixPoll);
    gfree(&curves); gfree(&series); gfree(&pats); gfree(&trans); gfree(&uhs); gfree(&lids); gfree(&snows);
    free(nodes); free(links); free(subs); free(infl); free(covs); free(loads); free(profs); free(descs);
    nodes = NULL; links = NULL; subs = NULL; infl = NULL; covs = loads = NULL; profs = NULL; descs = NULL;
    nNode = nLink = nSub = nInfl = nCov = nLoad = nProf = nDesc = 0;
    capInfl = capCov = capLoad = capProf = capDesc = 0;
    memset(nType, 0, sizeof nType); memset(lType, 0, sizeof lType);
    memset(optL, 0, sizeof optL); memset(evapL, 0, sizeof evapL); memset(tempL, 0, sizeof tempL);
    memset(adjL, 0, sizeof adjL); memset(fileL, 0, sizeof fileL);
    for (int k = 0; k < 3; k++) { free(repIDs[k]); repIDs[k] = NULL; nRep[k] = capRep[k] = 0; }
    free(msgs); msgs = NULL; nMsg = capMsg = 0;
}

int read_ReportFile(char *name)
{
    if (rptFile) fclose(rptFile);
    rptFile = fopen(name, "w");
    return rptFile ? 0 : 302;
}

void close_ReportFile(void) { if (rptFile) fclose(rptFile); rptFile = NULL; }

int read_InputFile(char *name)
{
    close_InputFile();
    FILE *fp = fopen(name, "r");
    if (!fp) { note("ERROR: cannot open input file %s", name); writeErrorFile(name); return 303; }
    int found = parse(fp);
    fclose(fp);
    if (!found) { note("ERROR: %s has no SWMM5 input section", name); writeErrorFile(name); return 200; }
    build();
    writeErrorFile(name);
    return 0;
}

int swmm_getVersion(void) { return 51013; }

char *pullErrorMsg(int code)
{
    switch (code) {
    case 0: return "no error";
    case 200: return "ERROR 200: file is not a SWMM5 input file.";
    case 302: return "ERROR 302: cannot open report file.";
    case 303: return "ERROR 303: cannot open input file.";
    }
    return "unknown error";
}

/* ---------- counts ---------- */

int NumOfNodes(numNodes *n) { n->nodes = nNode; n->J = nType[0]; n->O = nType[1]; n->S = nType[2]; n->D = nType[3]; return nNode; }
void NumberOfLinks(numLinks *n) { n->links = nLink; n->C = lType[0]; n->P = lType[1]; n->Or = lType[2]; n->W = lType[3]; n->O = lType[4]; }
int NumberOfSubcatch(void) { return nSub; }
int NumVertices(void) { return sec[S_VERTICES].n; }
int NumPolygons(void) { return sec[S_POLYGONS].n; }
int NumTransects(void) { return trans.ix.n; }
int NumTags(void) { return sec[S_TAGS].n; }
int NumRaingages(void) { return sec[S_RAINGAGES].n; }
int NumPollutes(void) { return sec[S_POLLUTANTS].n; }
int NumCurves(void) { return curves.ix.n; }
int NumTSeries(void) { return series.ix.n; }
int NumAquifer(void) { return sec[S_AQUIFERS].n; }
int NumLanduse(void) { return sec[S_LANDUSES].n; }
int NumBuildUp(void) { return sec[S_BUILDUP].n; }
int NumWashOff(void) { return sec[S_WASHOFF].n; }
int NumCoverage(void) { return nCov; }
int NumLoading(void) { return nLoad; }
int NumTreatment(void) { return sec[S_TREATMENT].n; }
int NumGWF(void) { return sec[S_GWF].n; }
int NumDWF(void) { return sec[S_DWF].n; }
int NumUnitHydro(void) { return uhs.ix.n; }
int NumUH(void)
{
    int n = uhs.ix.n;
    for (int i = 0; i < uhs.ix.n; i++) for (int j = 0; j < 39; j++) if (uhs.v[i].a[j * 6] >= 0) n++;
    return n;
}
int NumPattern(void) { return pats.ix.n; }
int NumSnowpacks(void) { return snows.ix.n; }
int NumLIDControl(void) { return lids.ix.n; }
int NumLIDUsage(void) { return sec[S_LID_USAGE].n; }
int NumEvent(void) { return sec[S_EVENTS].n; }
int NumLabel(void) { return sec[S_LABELS].n; }
int NumSymbols(void) { return sec[S_SYMBOLS].n; }
int NumProfiles(void) { return nProf; }
int NumControls(void) { return sec[S_CONTROLS].n; }
int NumDescripts(void) { return nDesc; }

/* ---------- names ---------- */

static char *nameAt(const Index *x, int i) { return (i >= 0 && i < x->n) ? x->key[i] : ""; }
char *pullNodeID(int i) { return nameAt(&ixNode, i); }
char *pullLinkID(int i) { return nameAt(&ixLink, i); }
char *pullSubID(int i) { return nameAt(&ixSub, i); }
char *pullPolluteID(int i) { return nameAt(&ixPoll, i); }
char *pullPatternID(int i) { return nameAt(&pats.ix, i); }
char *pullTransectID(int i) { return nameAt(&trans.ix, i); }
char *pullCurveID(int i) { return (i >= 0 && i < curves.ix.n) ? curves.ix.key[i] : "*"; }          /* "*" = no curve (ideal pump) */
char *pullTimeID(int i) { return (i >= 0 && i < series.ix.n) ? series.ix.key[i] : "\"\""; }        /* "" = no series */
char *pullReportObjectID(int i, int type) { return (type >= 0 && type < 3 && i >= 0 && i < nRep[type]) ? repIDs[type][i] : ""; }
char *pullGageFName(int i)
{
    snprintf(sbuf, sizeof sbuf, "\"%s\"", tk(i >= 0 && i < sec[S_RAINGAGES].n ? &sec[S_RAINGAGES].v[i] : NULL, 5));
    return sbuf;
}
char *pullProfileID(int i) { snprintf(sbuf, sizeof sbuf, "\"%s\"", (i >= 0 && i < nProf) ? profs[i].name : ""); return sbuf; }
char *pullProfileLinks(int i, int j) { return (i >= 0 && i < nProf && j >= 0 && j < profs[i].n) ? profs[i].link[j] : ""; }

char *pullTitle(char *buf, int len)
{
    size_t k = 0; buf[0] = 0;
    for (int i = 0; i < 3; i++) {
        const char *s = i < sec[S_TITLE].n ? sec[S_TITLE].v[i].raw : "";
        size_t n = strlen(s), room = (size_t)len - 1 - k;
        if (room < (size_t)(3 * (3 - i))) break;
        if (n > room - (size_t)(3 * (3 - i))) n = room - (size_t)(3 * (3 - i));
        memcpy(buf + k, s, n); memcpy(buf + k + n, "/!/", 3); k += n + 3; buf[k] = 0;
    }
    return buf;
}

/* ---------- coordinates ---------- */

double xCoordNode(int i) { return (i >= 0 && i < nNode) ? nodes[i].x : 0; }
double yCoordNode(int i) { return (i >= 0 && i < nNode) ? nodes[i].y : 0; }
static Line *lineAt(int s, int i) { return (i >= 0 && i < sec[s].n) ? &sec[s].v[i] : NULL; }
char *IDVertNode(int i) { return (char *)tk(lineAt(S_VERTICES, i), 0); }
double xVertNode(int i) { return num(lineAt(S_VERTICES, i), 1, 0); }
double yVertNode(int i) { return num(lineAt(S_VERTICES, i), 2, 0); }
char *IDPoly(int i) { return (char *)tk(lineAt(S_POLYGONS, i), 0); }
double xPoly(int i) { return num(lineAt(S_POLYGONS, i), 1, 0); }
double yPoly(int i) { return num(lineAt(S_POLYGONS, i), 2, 0); }

/* ---------- nodes ---------- */

static const char *DIVT[] = { "TABULAR", "OVERFLOW", "CUTOFF", "WEIR", NULL };

void pull_Node(SWMMNode *p, int i)
{
    if (i < 0 || i >= nNode) return;
    Node *n = &nodes[i]; Line *L = n->L; int k = 2;
    p->ID = dup(n->name); p->type = n->type; p->subIndex = n->sub;
    p->invertElev = num(L, 1, 0);
    p->initDepth = p->fullDepth = p->surDepth = p->pondedArea = 0;
    if (n->type == 0) k = 2;                                            /* junction: Ymax Y0 Ysur Apond */
    else if (n->type == 3) { int t = kwd(tk(L, 3), DIVT, 1); k = t == 1 ? 4 : t == 3 ? 7 : 5; }
    if (n->type == 0 || n->type == 3) {
        p->fullDepth = num(L, k, 0); p->initDepth = num(L, k + 1, 0); p->surDepth = num(L, k + 2, 0); p->pondedArea = num(L, k + 3, 0);
    } else if (n->type == 2) {                                          /* storage */
        p->fullDepth = num(L, 2, 0); p->initDepth = num(L, 3, 0);
        p->pondedArea = num(L, strcasecmp(tk(L, 4), "TABULAR") ? 8 : 6, 0);
    }
    Line *f = n->inflow;
    p->inflow = f != NULL; p->constit = -1; p->TS = -1; p->Itype = 0; p->cF = p->sF = 1; p->baseline = 0; p->basepat = -1;
    if (f) {
        int flow = !strcasecmp(tk(f, 1), "FLOW");
        static const char *IT[] = { "FLOW", "CONCEN", "MASS", NULL };
        p->constit = flow ? -1 : ix_find(&ixPoll, tk(f, 1));
        p->TS = tsIx(tk(f, 2));
        p->Itype = 5 + (f->n > 3 ? kwd(tk(f, 3), IT, flow ? 0 : 1) : (flow ? 0 : 1));
        p->cF = num(f, 4, 1); p->sF = num(f, 5, 1); p->baseline = num(f, 6, 0);
        p->basepat = f->n > 7 ? patIx(tk(f, 7)) : -1;
    }
    p->rdii = n->rdii != NULL;
    p->UH = dup(n->rdii ? tk(n->rdii, 1) : "");
    p->sewerA = n->rdii ? num(n->rdii, 2, 0) : 0;
}

int findInflowBaseline(int i)
{
    if (i < 0 || i >= nInfl) return 0;
    return infl[i]->n > 6 && strcmp(infl[i]->t[6], "*") && infl[i]->t[6][0];
}

int pull_Outfall(Outfall *p, int i)
{
    static const char *OT[] = { "FREE", "NORMAL", "FIXED", "TIDAL", "TIMESERIES", NULL };
    Line *L = lineAt(S_OUTFALLS, i); if (!L) return 1;
    int k = 3;
    p->type = kwd(tk(L, 2), OT, 0); p->fixedStage = 0; p->tideCurve = -1; p->stageSeries = -1;
    if (p->type == 2) { p->fixedStage = num(L, 3, 0); k = 4; }
    if (p->type == 3) { p->tideCurve = curveIx(tk(L, 3)); k = 4; }
    if (p->type == 4) { p->stageSeries = tsIx(tk(L, 3)); k = 4; }
    p->hasFlapGate = yes(tk(L, k)) ? 1 : 0;
    p->routeTo = ix_find(&ixSub, tk(L, k + 1));
    return 0;
}

int pull_Storage(Storage *p, int i)
{
    Line *L = lineAt(S_STORAGE, i); if (!L) return 1;
    p->aConst = p->aCoeff = p->aExpon = 0; p->aCurve = -1;
    if (!strcasecmp(tk(L, 4), "TABULAR")) { p->aCurve = curveIx(tk(L, 5)); p->fEvap = num(L, 7, 0); }
    else { p->aCoeff = num(L, 5, 0); p->aExpon = num(L, 6, 0); p->aConst = num(L, 7, 0); p->fEvap = num(L, 9, 0); }
    return 0;
}

int pull_Divider(Divider *p, int i)
{
    Line *L = lineAt(S_DIVIDERS, i); if (!L) return 1;
    p->link = ix_find(&ixLink, tk(L, 2)); p->type = kwd(tk(L, 3), DIVT, 1);
    p->flowCurve = p->type == 0 ? curveIx(tk(L, 4)) : -1;
    p->qMin = (p->type >= 2) ? num(L, 4, 0) : 0;
    p->dhMax = p->type == 3 ? num(L, 5, 0) : 0; p->cWeir = p->type == 3 ? num(L, 6, 0) : 0;
    return 0;
}

/* ---------- links ---------- */

static const char *OUTT[] = { "FUNCTIONAL/DEPTH", "FUNCTIONAL/HEAD", "TABULAR/DEPTH", "TABULAR/HEAD", NULL };

void pull_Link(LinkS *p, int i)
{
    if (i < 0 || i >= nLink) return;
    Link *l = &links[i]; Line *L = l->L, *x = l->loss;
    p->ID = dup(l->name); p->type = l->type; p->subIndex = l->sub;
    p->node1 = dup(tk(L, 1)); p->node2 = dup(tk(L, 2));
    p->offset1 = p->offset2 = p->q0 = p->qLimit = 0;
    p->cLossInlet = p->cLossOutlet = p->cLossAvg = p->seepRate = 0; p->hasFlapGate = 0;
    switch (l->type) {
    case 0:
        p->offset1 = num(L, 5, 0); p->offset2 = num(L, 6, 0); p->q0 = num(L, 7, 0); p->qLimit = num(L, 8, 0);
        if (x) { p->cLossInlet = num(x, 1, 0); p->cLossOutlet = num(x, 2, 0); p->cLossAvg = num(x, 3, 0);
                 p->hasFlapGate = yes(tk(x, 4)); p->seepRate = num(x, 5, 0); }
        break;
    case 2: case 3: p->offset1 = num(L, 4, 0); p->hasFlapGate = yes(tk(L, 6)); break;
    case 4: p->offset1 = num(L, 3, 0); p->hasFlapGate = yes(tk(L, kwd(tk(L, 4), OUTT, 0) < 2 ? 7 : 6)); break;
    }
}

int pull_Conduit(Conduit *p, int i)
{
    Line *L = lineAt(S_CONDUITS, i); if (!L) return 1;
    p->length = num(L, 3, 0); p->roughness = num(L, 4, 0);
    p->barrels = links[i].xs ? (int)num(links[i].xs, 6, 1) : 1;
    p->n1check = dup(tk(L, 1)); p->n2check = dup(tk(L, 2));
    return 0;
}

int pull_Pump(Pump *p, int i)
{
    Line *L = lineAt(S_PUMPS, i); if (!L) return 1;
    p->pumpCurve = curveIx(tk(L, 3));
    p->initSetting = (strcasecmp(tk(L, 4), "OFF") && strcasecmp(tk(L, 4), "NO")) ? 1 : 0;
    p->yOn = num(L, 5, 0); p->yOff = num(L, 6, 0);
    return 0;
}

int pull_Orifice(Orifice *p, int i)
{
    static const char *T[] = { "SIDE", "BOTTOM", NULL };
    Line *L = lineAt(S_ORIFICES, i); if (!L) return 1;
    p->type = kwd(tk(L, 3), T, 0); p->cDisch = num(L, 5, 0); p->orate = num(L, 7, 0);
    return 0;
}

int pull_Weir(Weir *p, int i)
{
    static const char *T[] = { "TRANSVERSE", "SIDEFLOW", "V-NOTCH", "TRAPEZOIDAL", "ROADWAY", NULL };
    Line *L = lineAt(S_WEIRS, i); if (!L) return 1;
    p->type = kwd(tk(L, 3), T, 0); p->cDisch1 = num(L, 5, 0);
    p->endCon = num(L, 7, 0); p->cDisch2 = num(L, 8, 0);
    p->canSurcharge = strcasecmp(tk(L, 9), "NO") ? 1 : 0;
    p->roadWidth = num(L, 10, 0); p->roadSurface = strcasecmp(tk(L, 11), "GRAVEL") ? 1 : 2;
    p->cdCurve = L->n > 12 ? curveIx(tk(L, 12)) : -1;
    return 0;
}

int pull_Outlet(Outlet *p, int i)
{
    Line *L = lineAt(S_OUTLETS, i); if (!L) return 1;
    int t = kwd(tk(L, 4), OUTT, 0);
    p->curveType = t & 1; p->qCoeff = p->qExpon = 0; p->qCurve = -1;
    if (t < 2) { p->qCoeff = num(L, 5, 0); p->qExpon = num(L, 6, 0); }
    else p->qCurve = curveIx(tk(L, 5));
    return 0;
}

int pull_XS(XSection *p, int i)
{
    static const char *SH[] = { "DUMMY", "CIRCULAR", "FILLED_CIRCULAR", "RECT_CLOSED", "RECT_OPEN", "TRAPEZOIDAL",
        "TRIANGULAR", "PARABOLIC", "POWER", "RECT_TRIANGULAR", "RECT_ROUND", "MODBASKETHANDLE", "HORIZ_ELLIPSE",
        "VERT_ELLIPSE", "ARCH", "EGG", "HORSESHOE", "GOTHIC", "CATENARY", "SEMIELLIPTICAL", "BASKETHANDLE",
        "SEMICIRCULAR", "IRREGULAR", "CUSTOM", "FORCE_MAIN", NULL };
    memset(p, 0, sizeof *p);
    Line *L = (i >= 0 && i < nLink) ? links[i].xs : NULL;
    if (!L) return 1;
    double g1 = num(L, 2, 0), g2 = num(L, 3, 0), g3 = num(L, 4, 0), g4 = num(L, 5, 0);
    p->type = kwd(tk(L, 1), SH, 0); p->culvertCode = (int)num(L, 7, 0);
    p->yFull = g1; p->wMax = g2;
    switch (p->type) {
    case 2: p->yBot = g2; break;                                     /* sediment depth */
    case 5: p->yBot = g2; p->aBot = g3; p->sBot = (g3 + g4) / 2; break;  /* base width, side slopes */
    case 8: p->sBot = g3 != 0 ? 1.0 / g3 : 0; break;                 /* power exponent */
    case 9: p->yBot = g3; break;                                     /* triangle height */
    case 10: case 11: p->rBot = g3; break;                           /* radius */
    case 22: p->transect = ix_find(&trans.ix, tk(L, 2)); p->yFull = 0; break;
    case 23: p->transect = curveIx(tk(L, 3)); break;                 /* shape curve */
    case 24: p->rBot = g2; break;                                    /* roughness */
    }
    return 0;
}

int findIndex(int i, int type)   /* size code (Geom3) of an ellipse or arch section of link i */
{
    (void)type;
    return (i >= 0 && i < nLink && links[i].xs) ? (int)num(links[i].xs, 4, 0) : 0;
}

/* ---------- subcatchments and related ---------- */

int pull_Subcatch(Subcatch *p, int i)
{
    if (i < 0 || i >= nSub) return 1;
    Sub *s = &subs[i]; Line *L = s->L, *a = s->sa, *f = s->inf;
    p->ID = dup(L->t[0]); p->gage = dup(tk(L, 1)); p->outletName = dup(tk(L, 2));
    p->area = num(L, 3, 0); p->fracImperv = num(L, 4, 0); p->width = num(L, 5, 0);
    p->slope = num(L, 6, 0); p->curbLength = num(L, 7, 0);
    p->NImperv = num(a, 1, 0); p->NPerv = num(a, 2, 0); p->SImperv = num(a, 3, 0); p->SPerv = num(a, 4, 0);
    p->PctZero = num(a, 5, 0);
    p->routeTo1 = p->routeTo2 = p->routeTo3 = 0; p->fOutlet1 = p->fOutlet2 = p->fOutlet3 = 0;
    double pct = num(a, 7, 100) / 100.0;
    if (!strcasecmp(tk(a, 6), "IMPERVIOUS")) { p->routeTo3 = 1; p->fOutlet1 = pct; }
    else if (!strcasecmp(tk(a, 6), "PERVIOUS")) { p->routeTo1 = 1; p->fOutlet1 = 1 - pct; }
    int m = optL[1] ? kwd(tk(optL[1], 1), (const char *const[]){ "HORTON", "MODIFIED_HORTON", "GREEN_AMPT",
                                                   "MODIFIED_GREEN_AMPT", "CURVE_NUMBER", NULL }, 0) : 0;
    p->MaxRate = p->MinRate = p->decay = p->MaxInfil = p->Suction = p->Ksat = p->IMD = p->curveNum = p->dryTime = 0;
    if (m < 2) { p->MaxRate = num(f, 1, 0); p->MinRate = num(f, 2, 0); p->decay = num(f, 3, 0);
                 p->dryTime = num(f, 4, 0); p->MaxInfil = num(f, 5, 0); }
    else if (m < 4) { p->Suction = num(f, 1, 0); p->Ksat = num(f, 2, 0); p->IMD = num(f, 3, 0); }
    else { p->curveNum = num(f, 1, 0); p->Ksat = num(f, 2, 0); p->dryTime = num(f, 3, 0); }
    p->GW = s->gw != NULL;
    p->nPervPattern = s->pat[0]; p->dStorePattern = s->pat[1]; p->infilPattern = s->pat[2];
    return 0;
}

void exportSubSnowID(int i, char *buf) { copyOut(buf, 1024, (i >= 0 && i < nSub) ? tk(subs[i].L, 8) : ""); }

int pull_GW(Groundwater *p, int i)
{
    Line *L = (i >= 0 && i < nSub) ? subs[i].gw : NULL; if (!L) return 1;
    p->sub = dup(L->t[0]); p->aquifer = dup(tk(L, 1)); p->node = dup(tk(L, 2));
    for (int k = 0; k < 11; k++) p->v[k] = num(L, k + 3, k < 7 ? 0 : -99999);
    return 0;
}

int pull_Aquifer(Aquifer *p, int i)
{
    Line *L = lineAt(S_AQUIFERS, i); if (!L) return 1;
    p->ID = dup(L->t[0]);
    for (int k = 0; k < 12; k++) p->v[k] = num(L, k + 1, 0);
    return 0;
}

void exportEvapPat(int i, char *buf) { copyOut(buf, 1024, tk(lineAt(S_AQUIFERS, i), 13)); }

int pull_Snowpack(Snowpack *p, int i)
{
    if (i < 0 || i >= snows.ix.n) return 1;
    Grp *g = &snows.v[i];
    p->ID = dup(g->name); p->subcatch = dup(g->s);
    memcpy(p->v, g->a, sizeof p->v);
    return 0;
}

int pull_LIDControl(LID_Control *p, int i)
{
    if (i < 0 || i >= lids.ix.n) return 1;
    Grp *g = &lids.v[i];
    p->ID = dup(g->name); p->type = g->type; memcpy(p->v, g->a, sizeof p->v);
    return 0;
}

int pull_LIDUsage(LID_Usage *p, int i)
{
    Line *L = lineAt(S_LID_USAGE, i); if (!L) return 1;
    const char *r = tk(L, 8);
    p->subcatch = dup(L->t[0]); p->LIDC = dup(tk(L, 1)); p->num = (int)num(L, 2, 1);
    p->area = num(L, 3, 0); p->width = num(L, 4, 0); p->initSat = num(L, 5, 0);
    p->fromImp = num(L, 6, 0); p->toPerv = num(L, 7, 0);
    p->rptFile = (!*r || !strcmp(r, "*")) ? dup("*") : quoted(r);
    p->drainTo = dup(*tk(L, 9) ? tk(L, 9) : "*");
    p->fromPerv = num(L, 10, 0);
    return 0;
}

/* ---------- options, climate, report, files ---------- */

static const char *ov(int k) { return optL[k] ? tk(optL[k], 1) : ""; }

int findOption(int i)   /* codes present in the file, ascending; FLOW_UNITS and INFILTRATION always */
{
    for (int k = 0; k < 43; k++) if ((k < 2 || optL[k]) && i-- == 0) return k;
    return -1;
}

int pull_Options(Options *p)
{
    static const char *FU[] = { "CFS", "GPM", "MGD", "CMS", "LPS", "MLD", NULL };
    static const char *IM[] = { "HORTON", "MODIFIED_HORTON", "GREEN_AMPT", "MODIFIED_GREEN_AMPT", "CURVE_NUMBER", NULL };
    static const char *DE[] = { "DEPTH", "ELEVATION", NULL }, *DA[] = { "NONE", "PARTIAL", "FULL", NULL };
    static const char *NF[] = { "SLOPE", "FROUDE", "BOTH", NULL }, *FM[] = { "H-W", "D-W", NULL };
    static const char *CO[] = { "5", "3", "4", NULL }, *SM[] = { "EXTRAN", "SLOT", NULL };
    p->FlowUnits = kwd(ov(0), FU, 0); p->Infiltration = kwd(ov(1), IM, 0);
    p->FlowRouting = dup(ov(2)); p->LinkOffsets = kwd(ov(29), DE, 0); p->MinSlope = atof(ov(30));
    p->AllowPonding = dup(ov(17)); p->SkipSteadyState = dup(ov(25));
    p->SweepStartMonth = p->SweepStartDay = p->SweepEndMonth = p->SweepEndDay = 0;
    sscanf(ov(9), "%d/%d", &p->SweepStartMonth, &p->SweepStartDay);
    sscanf(ov(10), "%d/%d", &p->SweepEndMonth, &p->SweepEndDay);
    p->DryDays = atof(ov(11));
    p->Wet_Step = secs(ov(12), 0); p->Dry_Step = secs(ov(13), 0); p->Route_Step = secs(ov(14), 1);
    p->Rule_Step = secs(ov(15), 0); p->Report_Step = secs(ov(16), 0);
    p->InerDamp = kwd(ov(18), DA, 0); p->NormFlowLim = kwd(ov(21), NF, 0); p->ForceMainEq = kwd(ov(28), FM, 0);
    p->VariStep = atof(ov(20)); p->LenStep = atof(ov(22)); p->MinSurfArea = atof(ov(23));
    p->Max_Trials = atoi(ov(35)); p->HeadTol = atof(ov(36)); p->SysFlow = atof(ov(37)); p->LatFlow = atof(ov(38));
    p->MinStep = atof(ov(40)); p->Threads = atoi(ov(41)); p->Compat = kwd(ov(24), CO, 0);
    p->slopeWeight = dup(ov(19)); p->ignoreRainfall = dup(ov(27)); p->ignoreSnowmelt = dup(ov(31));
    p->ignoreGwater = dup(ov(32)); p->ignoreRouting = dup(ov(33)); p->ignoreQuality = dup(ov(34));
    p->ignoreRdii = dup(ov(39));
    p->tempdir = strchr(ov(26), ' ') ? quoted(ov(26)) : dup(ov(26));
    p->SurchrgMthd = kwd(ov(42), SM, 0);
    return 0;
}

void exportOptionDateTimes(int i, char *buf)   /* 0,2,4 dates (12 chars room), 1,3,5 times (9) */
{
    if (i < 0 || i > 5) { copyOut(buf, 1, ""); return; }
    copyOut(buf, i % 2 ? 9 : 12, ov(3 + i));
}

int pull_Raingage(Raingage *p, int i)
{
    static const char *RT[] = { "INTENSITY", "VOLUME", "CUMULATIVE", NULL };
    Line *L = lineAt(S_RAINGAGES, i); if (!L) return 1;
    int file = !strcasecmp(tk(L, 4), "FILE");
    p->ID = dup(L->t[0]); p->rainType = kwd(tk(L, 1), RT, 0); p->rainInterval = secs(tk(L, 2), 0);
    p->snowFactor = num(L, 3, 1.0);
    p->dataSource = dup(file ? "FILE" : "TIMESERIES");
    p->tSeries = file ? -1 : tsIx(tk(L, 5));
    p->fname = file ? quoted(tk(L, 5)) : dup("");
    p->staID = dup(file ? tk(L, 6) : "");
    p->rainUnits = !strcasecmp(tk(L, 7), "MM");
    p->startFileDate = dup(file ? tk(L, 8) : "");
    return 0;
}

int findEvap(int i) { for (int k = 0; k < 7; k++) if (evapL[k] && i-- == 0) return k; return -1; }
int findEvapMonthly(int i)
{
    if (i < 0 || i > 11) return 0;
    if (evapL[1]) return (int)floor(num(evapL[1], i + 1, 0) + 0.5);
    return (evapL[0] && i == 0) ? (int)floor(num(evapL[0], 1, 0) + 0.5) : 0;
}
int findEvapFile(int i) { return (i >= 0 && i < 12 && evapL[4]) ? (int)floor(num(evapL[4], i + 1, 0) + 0.5) : 0; }
int pull_Evap(Evaporation *p)
{
    p->tseries = dup(tk(evapL[2], 1)); p->recoverypat = dup(tk(evapL[5], 1));
    p->dryonly = evapL[6] ? yes(tk(evapL[6], 1)) : 0;
    return 0;
}

int findTemp(int i) { for (int k = 0; k < 6; k++) if (tempL[k] && i-- == 0) return k; return -1; }
int pull_Temp(Temperature *p)
{
    p->tseries = dup(tk(tempL[0], 1));
    if (tempL[1]) { snprintf(sbuf, sizeof sbuf, "\"%s\"%s%s", tk(tempL[1], 1), tempL[1]->n > 2 ? " " : "", tk(tempL[1], 2)); p->tfile = dup(sbuf); }
    else p->tfile = dup("");
    p->windtype = tempL[2] && !strcasecmp(tk(tempL[2], 1), "FILE");
    Line *s = tempL[3];
    p->snotmp = num(s, 1, 0); p->tipm = num(s, 2, 0); p->rnm = num(s, 3, 0);
    p->elev = num(s, 4, 0); p->anglat = num(s, 5, 0); p->dtlong = num(s, 6, 0);
    return 0;
}
double pull_TempAws(int i) { return num(tempL[2], i + 2, 0); }
double pull_TempAdc(int i, int j) { return (i == 0 || i == 1) ? num(tempL[4 + i], j + 2, 0) : 0; }   /* i: 0 imperv, 1 perv; j: 0..9 */

int findAdjust(int i) { for (int k = 0; k < 4; k++) if (adjL[k] && i-- == 0) return k; return -1; }
double pullAdjustValue(int i, int type) { return (type >= 0 && type < 4) ? num(adjL[type], i + 1, 0) : 0; }

int findReport(int i) { return (i >= 0 && i < 9) ? repFlag[i] : -2; }

int pull_Files(FileData *p)
{
    p->modeRF = fileMode[0]; p->modeRO = fileMode[1]; p->modeHS = fileMode[2];
    p->modeRD = fileMode[3]; p->modeIF = fileMode[4]; p->modeOF = fileMode[5];
    return 0;
}

void exportFileNames(int i, char *buf)   /* 0 rainfall, 1 runoff, 2 hotstart, 3 rdii, 4 inflows, 5 outflows */
{
    snprintf(sbuf, sizeof sbuf, "\"%s\"", (i >= 0 && i < 6) ? tk(fileL[i], 2) : "");
    copyOut(buf, 260, sbuf);
}

/* ---------- quality ---------- */

int pull_Pollute(Pollute *p, int i)
{
    static const char *U[] = { "MG/L", "UG/L", "#/L", NULL };
    Line *L = lineAt(S_POLLUTANTS, i); if (!L) return 1;
    p->ID = dup(L->t[0]); p->units = kwd(tk(L, 1), U, 0);
    p->pptConcen = num(L, 2, 0); p->gwConcen = num(L, 3, 0); p->rdiiConcen = num(L, 4, 0); p->kDecay = num(L, 5, 0);
    p->snowOnly = yes(tk(L, 6)); p->coPollut = ix_find(&ixPoll, tk(L, 7)); p->coFraction = num(L, 8, 0);
    p->dwfConcen = num(L, 9, 0); p->initConcen = num(L, 10, 0);
    p->Ntoks = L->n < 11 ? L->n : 11;
    return 0;
}

int pull_LandUse(LandUse *p, int i)
{
    Line *L = lineAt(S_LANDUSES, i); if (!L) return 1;
    p->ID = dup(L->t[0]); p->sweepInt = num(L, 1, 0); p->sweepRem = num(L, 2, 0); p->lastSweep = num(L, 3, 0);
    return 0;
}

int pull_BuildUp(BuildUp *p, int i)
{
    Line *L = lineAt(S_BUILDUP, i); if (!L) return 1;
    p->LU = dup(L->t[0]); p->Poll = dup(tk(L, 1)); p->func = dup(tk(L, 2));
    p->c1 = num(L, 3, 0); p->c2 = num(L, 4, 0); p->c3 = num(L, 5, 0); p->PerUn = dup(tk(L, 6));
    return 0;
}

int pull_WashOff(WashOff *p, int i)
{
    Line *L = lineAt(S_WASHOFF, i); if (!L) return 1;
    p->LU = dup(L->t[0]); p->Poll = dup(tk(L, 1)); p->func = dup(tk(L, 2));
    p->c1 = num(L, 3, 0); p->c2 = num(L, 4, 0); p->sweep = num(L, 5, 0); p->bmp = num(L, 6, 0);
    return 0;
}

int pull_Coverage(Coverage *p, int i)
{
    if (i < 0 || i >= nCov) return 1;
    Pair c = covs[i];
    p->Subcatch = dup(c.L->t[0]); p->LandUse = dup(tk(c.L, c.k)); p->pct = num(c.L, c.k + 1, 0);
    return 0;
}

int pull_Loading(Loading *p, int i)
{
    if (i < 0 || i >= nLoad) return 1;
    Pair c = loads[i];
    p->Subcatch = dup(c.L->t[0]); p->Pollut = dup(tk(c.L, c.k)); p->Bu = num(c.L, c.k + 1, 0);
    return 0;
}

int pull_Treatment(Treatment *p, int i)
{
    Line *L = lineAt(S_TREATMENT, i); if (!L) return 1;
    p->node = dup(L->t[0]); p->pollut = dup(tk(L, 1)); p->expr = dup(rest(L, 2));
    return 0;
}

int pull_GWF(GWF *p, int i)
{
    Line *L = lineAt(S_GWF, i); if (!L) return 1;
    p->subcatch = dup(L->t[0]); p->type = !strcasecmp(tk(L, 1), "DEEP"); p->expr = dup(rest(L, 2));
    return 0;
}

int pull_DWF(DWF *p, int i)
{
    Line *L = lineAt(S_DWF, i); if (!L) return 1;
    p->node = dup(L->t[0]); p->pollut = dup(tk(L, 1)); p->avg = num(L, 2, 0);
    p->p1 = dup(tk(L, 3)); p->p2 = dup(tk(L, 4)); p->p3 = dup(tk(L, 5)); p->p4 = dup(tk(L, 6));
    return 0;
}

/* ---------- tables: curves, time series, patterns, transects, unit hydrographs ---------- */

int pull_Curve(Curve *p, int i)
{
    if (i < 0 || i >= curves.ix.n) return 1;
    p->ID = dup(curves.v[i].name); p->type = curves.v[i].type; p->nsteps = curves.v[i].n;
    return 0;
}

int pull_TS(TimeSeries *p, int i)
{
    if (i < 0 || i >= series.ix.n) return 1;
    Grp *g = &series.v[i];
    p->ID = dup(g->name); p->filename = g->s ? quoted(g->s) : dup("");
    p->nsteps = g->s ? 1 : g->n; p->lastDate = 0;
    return 0;
}

int pull_TableData(TableData *p, int i, int j, int k, int type)   /* type 0 curve point, 1 time series entry */
{
    (void)k;
    GrpSet *gs = type == 0 ? &curves : &series;
    memset(p, 0, sizeof *p);
    if (i < 0 || i >= gs->ix.n || j < 0 || j >= gs->v[i].n) return 1;
    Grp *g = &gs->v[i];
    p->Y = g->b[j];
    if (type == 0) { p->X = g->a[j]; return 0; }
    int d = g->d[j], sec = (int)floor(g->a[j] * 3600 + 0.5);
    p->type = d ? 0 : 1;
    if (d) {
        p->year = d / 10000; p->month = d / 100 % 100; p->day = d % 100;
        p->hour = sec / 3600; p->minute = sec / 60 % 60; p->seconds = sec % 60;
        p->date = civil(p->year, p->month, p->day) + g->a[j] / 24.0;
    }
    p->X = (d ? civil(d / 10000, d / 100 % 100, d % 100) : 0) + g->a[j] / 24.0;
    return 0;
}

int pull_Pattern(Pattern *p, int i)
{
    if (i < 0 || i >= pats.ix.n) return 1;
    p->ID = dup(pats.v[i].name); p->type = pats.v[i].type;
    return 0;
}

double pull_PatternVals(int i, int j) { return (i >= 0 && i < pats.ix.n && j >= 0 && j < pats.v[i].n) ? pats.v[i].a[j] : 0; }

int pull_Transect(Transect *p, int i)
{
    if (i < 0 || i >= trans.ix.n) return 1;
    Grp *g = &trans.v[i];
    p->ID = dup(g->name); p->nleft = g->p[0]; p->nright = g->p[1]; p->nchannel = g->p[2]; p->nstat = g->n;
    p->xleftbank = g->p[3]; p->xrightbank = g->p[4]; p->xfactor = g->p[5]; p->yfactor = g->p[6];
    return 0;
}

double transElevationStation(int i, int j, int type)   /* type 0 elevation, 1 station */
{
    if (i < 0 || i >= trans.ix.n || j < 0 || j >= trans.v[i].n) return 0;
    return type == 0 ? trans.v[i].a[j] : trans.v[i].b[j];
}

int pull_UnitHydro(UnitHydNames *p, int i)
{
    if (i < 0 || i >= uhs.ix.n) return 1;
    p->ID = dup(uhs.v[i].name); p->raingage = dup(uhs.v[i].s);
    return 0;
}

double pullUnitHydroValues(int i, int m, int r, int type)   /* m 0 all,1..12 months; r short/medium/long; type R,T,K,Dmax,Drec,D0 */
{
    if (i < 0 || i >= uhs.ix.n || m < 0 || m > 12 || r < 0 || r > 2 || type < 0 || type > 5) return -1;
    return uhs.v[i].a[(m * 3 + r) * 6 + type];
}

/* ---------- map and other per-line sections ---------- */

int pull_Tag(Tag *p, int i)
{
    Line *L = lineAt(S_TAGS, i); if (!L) return 1;
    p->dataType = dup(L->t[0]); p->typeID = dup(tk(L, 1)); p->Name = dup(tk(L, 2));
    return 0;
}

int pull_Map(Map *p)
{
    static const char *U[] = { "FEET", "METERS", "DEGREES", "NONE", NULL };
    p->X1 = p->Y1 = p->X2 = p->Y2 = 0; p->Units = 3;
    for (int i = 0; i < sec[S_MAP].n; i++) {
        Line *L = &sec[S_MAP].v[i];
        if (!strcasecmp(L->t[0], "DIMENSIONS")) { p->X1 = num(L, 1, 0); p->Y1 = num(L, 2, 0); p->X2 = num(L, 3, 0); p->Y2 = num(L, 4, 0); }
        else if (!strcasecmp(L->t[0], "UNITS")) p->Units = kwd(tk(L, 1), U, 3);
    }
    return 0;
}

int pull_BackDrop(Backdrop *p)
{
    const char *f = "";
    p->MinX = p->MinY = p->MaxX = p->MaxY = 0;
    for (int i = 0; i < sec[S_BACKDROP].n; i++) {
        Line *L = &sec[S_BACKDROP].v[i];
        if (!strcasecmp(L->t[0], "FILE")) f = tk(L, 1);
        else if (!strcasecmp(L->t[0], "DIMENSIONS")) { p->MinX = num(L, 1, 0); p->MinY = num(L, 2, 0); p->MaxX = num(L, 3, 0); p->MaxY = num(L, 4, 0); }
    }
    p->fname = dup(f);
    return 0;
}

int pull_Label(Labels *p, int i)
{
    Line *L = lineAt(S_LABELS, i); if (!L) return 1;
    p->x = num(L, 0, 0); p->y = num(L, 1, 0); p->label = dup(tk(L, 2));
    p->anchor = *tk(L, 3) ? dup(tk(L, 3)) : dup("\"\"");
    p->font = dup(tk(L, 4));
    p->f1 = num(L, 5, 0);
    p->f2 = yes(tk(L, 6)) ? 1 : num(L, 6, 0); p->f3 = yes(tk(L, 7)) ? 1 : num(L, 7, 0);
    return 0;
}

int pull_Symbol(Symbol *p, int i)
{
    Line *L = lineAt(S_SYMBOLS, i); if (!L) return 1;
    p->Raingage = dup(L->t[0]); p->x = num(L, 1, 0); p->y = num(L, 2, 0);
    return 0;
}

int pull_Profile(Profile *p, int i)
{
    if (i < 0 || i >= nProf) return 1;
    p->name = dup(profs[i].name); p->nLinks = profs[i].n;
    for (int k = 0; k < 5; k++) p->link[k] = dup(k < profs[i].n ? profs[i].link[k] : "");
    return 0;
}

int pull_Control(Controls *p, int i)
{
    Line *L = lineAt(S_CONTROLS, i); if (!L) return 1;
    p->RuleLine = dup(L->raw);
    return 0;
}

int pull_Event(Event *p, int i)
{
    Line *L = lineAt(S_EVENTS, i); if (!L) return 1;
    int s1 = secs(tk(L, 1), 0), s2 = secs(tk(L, 3), 0);
    p->sd = dup(L->t[0]); p->ed = dup(tk(L, 2));
    snprintf(sbuf, sizeof sbuf, "%02d:%02d:%02d", s1 / 3600, s1 / 60 % 60, s1 % 60); p->st = dup(sbuf);
    snprintf(sbuf, sizeof sbuf, "%02d:%02d:%02d", s2 / 3600, s2 / 60 % 60, s2 % 60); p->et = dup(sbuf);
    return 0;
}

int pull_Description(Description *p, int i)
{
    if (i < 0 || i >= nDesc) return 1;
    p->section = descs[i].section; p->index = descs[i].index;
    return 0;
}

void exportDescriptionText(int i, char *buf)   /* ";" lines, each ended by "\n" */
{
    copyOut(buf, 10240, (i >= 0 && i < nDesc) ? descs[i].text : "");
    char *e = strrchr(buf, '\n');
    if (e) e[1] = 0; else buf[0] = 0;
}
