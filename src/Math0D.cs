/*
 * Scalar helpers used by the model and the import code.
 */
using System;
using System.Globalization;

namespace EvnoMex
{
    public static class Math0D
    {
        public static double Distance(double x0, double y0, double x1, double y1)
        {
            return Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));
        }

        /// <summary>
        /// A text that reads as a number is written back in its shortest form, so "2.5000000"
        /// gives "2.5" and "3.0000000" gives "3"; any other text is returned unchanged.
        /// </summary>
        public static string SimplifyStringAsNumber(string s)
        {
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d.ToString(CultureInfo.InvariantCulture);
            return s;
        }
    }
}
