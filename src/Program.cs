/*
 * Start of the program: opens the main window, handing it the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace EvnoMex
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new FormSWMM5toSHP(args));
        }
    }
}
