namespace ImageParser
{
    using System;
    using System.Windows.Forms;
    using NES.Classes;

    static class Program
    {
        /// <summary>
        /// The one project that the main window and every panel work on.
        /// </summary>
        public static CPROJECT Project = new CPROJECT();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
