/*
 * Recent folders shared by the form's path combos, the latest first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvnoMex
{
    public class FilePathList
    {
        List<string> _paths = new List<string>();
        /// <summary>Drop-down width in pixels that shows the longest folder.</summary>
        public int maxWidth;

        /// <summary>
        /// Puts filePath first (moving it when already listed) and returns the list.
        /// </summary>
        public string[] updatePathList(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                _paths.Remove(filePath);
                _paths.Insert(0, filePath);
            }
            maxWidth = 0;
            foreach (string s in _paths)
                maxWidth = System.Math.Max(maxWidth, TextRenderer.MeasureText(s, SystemFonts.DefaultFont).Width);
            return _paths.ToArray();
        }

        /// <summary>
        /// Index of filePath in the list, or -1.
        /// </summary>
        public int GetIndex(string filePath)
        {
            return _paths.IndexOf(filePath);
        }
    }
}
