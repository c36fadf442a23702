/*
 * Array helpers used by the model and the import code.
 */
using System.Linq;

namespace EvnoMex
{
    public static class Math1D
    {
        /// <summary>Number of true flags.</summary>
        public static int Sum(bool[] a)
        {
            return a.Count(b => b);
        }

        /// <summary>Elements first to last, both included; last = first - 1 gives an empty array.</summary>
        public static T[] Copy<T>(T[] a, int first, int last)
        {
            T[] r = new T[last - first + 1];
            System.Array.Copy(a, first, r, 0, r.Length);
            return r;
        }

        /// <summary>The elements without repeats, in the order of their first appearance.</summary>
        public static string[] DeleteRepeated(string[] a)
        {
            return a.Distinct().ToArray();
        }

        /// <summary>An array of n elements all equal to value.</summary>
        public static int[] Uniform(int n, int value)
        {
            return Enumerable.Repeat(value, n).ToArray();
        }
    }
}
