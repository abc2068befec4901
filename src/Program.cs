using System;
using System.Windows.Forms;

namespace ElvaVex
{
    public static class Program
    {
        /// <summary>
        /// Takes the archives from the command line, or asks for them when none is named; cancelling
        /// that dialog ends the program.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length == 0)
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Title = "OLM Export - Select OLM File(s)";
                open.Filter = "OLM files (*.olm)|*.olm";
                open.Multiselect = true;
                if (open.ShowDialog() != DialogResult.OK)
                    return;
                args = open.FileNames;
            }
            global_var.olmFiles = args;
            // Shown as a dialog, the window ends the program once it is closed, or hidden by Convert
            // when the export is done.
            new Form_Export().ShowDialog();
        }
    }
}
