using System;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Forms;


namespace ProjectZipCode
{
    static class Program
    {
        /// <summary>
        /// The database file sits in a PZC subfolder of the user's roaming application data folder.
        /// </summary>
        public static string DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\PZC";
        /// <summary>
        /// Data Source points at a file inside DataFolder, and max database size is given in
        /// megabytes.
        /// </summary>
        public static string PZCDatabaseConnectionString = "max database size=1000;Data Source=" + DataFolder + "\\ldsout26.sdf;Password='DB_PASSWORD_PLACEHOLDER';";
        /// <summary>
        /// This connection is opened once in Main and left open, and forms such as ReportOfficial
        /// reuse it for their queries.
        /// </summary>
        public static SqlCeConnection PZCDatabaseConnection;

        public static bool PbContinue;
        public static string Copyright = "";
        public static string Version = "";
        public static ClsMapping PoMapping;
        public static ClsXML ClsXml;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Copyright = string.Format("Copyright © 1996, {0} Selrivik, Inc.", DateTime.Now.Year);
                Version = string.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
                PbContinue = true;
                PZCDatabaseConnection = new SqlCeConnection(PZCDatabaseConnectionString);
                PZCDatabaseConnection.Open();
                PoMapping = new ClsMapping();
                ClsXml = new ClsXML();
                var oFrmSplash = new FrmSplash();
                oFrmSplash.ShowDialog();
                // This runs after the splash dialog closes and before the main form, so a failed
                // check exits before Main is shown.
                XMLPatchCheck();
                Application.Run(new Main());
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Internal error.{0}Please provide the below error message to Project Zip Code support.{1}{2}{3}{4}{5}",
                    Environment.NewLine, Environment.NewLine, Environment.NewLine, ex.Message, Environment.NewLine, ex.InnerException));
                TerminateApplication();
            }
        }

        public static void TerminateApplication()
        {
            PoMapping = null;
            // The exit code is 0 on every path, including after an error.
            Environment.Exit(0);
        }

        /// <summary>
        /// Any exception from the test call shows a connection message and ends the process, so
        /// execution only continues when Test returns normally.
        /// </summary>
        public static void XMLPatchCheck()
        {
            try
            {
                ClsXml.Test("test");
            }
            catch (Exception ex)
            {
                MessageBox.Show("You can not connect to PZC Online. " + Environment.NewLine + Environment.NewLine +
                                " A possible reason is that this computer is not connected to the internet. Please verify your connection and try again." + Environment.NewLine + Environment.NewLine +
                                "Error Code: "  + Convert.ToString(ex.Source) + Environment.NewLine +
                                "Error Description: " + ex.Message);
                TerminateApplication();
            }
        }

    }
}
