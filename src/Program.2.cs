#region

using System;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Forms;

#endregion

namespace ProjectZipCode
{
    /// <summary>
    /// Process-wide state; the connection opened in Main is shared by forms such as the report.
    /// </summary>
    internal static class Program
    {
        public static bool PbContinue;
        public static ClsMapping PoMapping;
        public static XmlService XmlClient;
        public static SqlCeConnection PZCDatabaseConnection;

        public static string DataFolder = (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)) + "\\PZC";
        public static string PZCDatabaseConnectionString = "max database size=1000;Data Source=" + DataFolder + "\\ldsout23.sdf;Password='DATABASE_PASSWORD_PLACEHOLDER';";
        public static string Copyright = "";
        public static string Version = "";

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Copyright = string.Format("Copyright © 1996, {0} Selrivik, Inc.", DateTime.Now.Year);
                Version = string.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
                PbContinue = true;
                // Opened once and kept open for the whole run. A missing or unreadable database
                // file throws here and ends in the catch below.
                PZCDatabaseConnection = new SqlCeConnection(PZCDatabaseConnectionString);
                PZCDatabaseConnection.Open();
                PoMapping = new ClsMapping();
                XmlClient = new XmlService();

                // ShowDialog blocks, so the service check runs only after the splash closes and
                // before the main window.
                FrmSplash f = new FrmSplash();
                f.ShowDialog();

                XMLPatchCheck();
                Application.Run(new Main());
            }
            catch (Exception e)
            {
                // A null InnerException formats as empty text.
                MessageBox.Show(string.Format("Internal error."+Environment.NewLine+
                    "Please provide the below error message to Project Zip Code support.{0}{0}" +
                                              "{1}{0}{2}", Environment.NewLine, e.Message, e.InnerException));
                TerminateApplication();
            }
        }

        /// <summary>
        /// Environment.Exit ends the process with code 0 even after an error, so nothing after a
        /// call runs.
        /// </summary>
        public static void TerminateApplication()
        {
                PoMapping = null;
                Environment.Exit(0);
        }

        public static void XMLPatchCheck()
        {
            // Any exception from the test call counts as no connection, and the program exits
            // rather than run offline.
            try
            {                
                XmlClient.Test("test");
            }
            catch (Exception e)
            {
                MessageBox.Show("You are not connected to PZC Online.  Possible reasons for this are:" + 
                    Environment.NewLine + Environment.NewLine + "1. You are running the PZC software on Windows XP and the XP XML Update/Patch has not been installed.  " + Environment.NewLine + 
                    "Please insert the PZC installation disk, click on 'Prerequisites,' followed by 'Windows XP Update (msxml.msi).'  " + Environment.NewLine + Environment.NewLine + 
                    "2. This computer is not connected to the internet.  Please verify your connections and try again." + 
                    Environment.NewLine + Environment.NewLine + "Error Code: " + Convert.ToString(e.Source) + Environment.NewLine + "Error Description: " + e.Message);
                TerminateApplication();
            }            
        }

    }
}
