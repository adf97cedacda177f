/*
 * Holds the application's stored settings in memory, loading them from and saving them to the
 * AppSettings table through Program.PZCDatabaseConnection. The constructor calls GetAppSettings,
 * so each new instance starts with the values of the table's first row. Callers then change the
 * properties and call SetAppSettings to write them back. Both methods catch every exception and
 * show a message box instead of throwing, so a failed load leaves properties at their defaults or
 * earlier values. FieldMapping stays in memory only and is part of neither the load nor the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ProjectZipCode
{
    class ClsMapping
    {
        public Dictionary<string, string> FieldMapping = new Dictionary<string, string>();
        public bool ClientImported { get; set; }
        public string UploadID { get; set; }
        public bool Registered { get; set; }
        public bool DataFieldsMapped { get; set; }
        public bool ApplicationLocked { get; set; }
        public bool ClientUploaded { get; set; }
        public bool ClientDownloaded { get; set; }
        public string ClientTableName { get; set; }
        public string ClientDBType { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }

        public string ClientConnectionString { get; set; }

        public string PZCURL { get; set; }

        /// <summary>
        /// Read by GetAppSettings and written back by SetAppSettings; nothing in this class changes
        /// them in between, so their stored values round-trip unchanged.
        /// </summary>
        private string msWebServiceFolder;
        private string msPZCWebsiteFolder;

        public ClsMapping() //constructor
        {
            GetAppSettings();
        }
        public void SetAppSettings()
        {
            try
            {
                using SqlCeCommand cmd = Program.PZCDatabaseConnection.CreateCommand();

                // The update has no WHERE clause, so every row of AppSettings receives these
                // values; GetAppSettings reads back only the first row.
                cmd.CommandText = "update AppSettings set ClientImported = @ClientImported,\r\n" +      
                                                            "                UploadID = @UploadID,\r\n" +
                                                            "                DataFieldsMapped = @DataFieldsMapped,\r\n" +
                                                            "                Registered = @Registered,\r\n" +
                                                            "                ApplicationLocked = @ApplicationLocked,\r\n" +
                                                            "                ClientUploaded = @ClientUploaded,\r\n" +
                                                            "                ClientDownloaded = @ClientDownloaded,\r\n" +
                                                            "                ClientTableName = @ClientTableName,\r\n" +
                                                            "                ClientConnectionString = @ClientConnectionString,\r\n" +
                                                            "                Email = @Email,\r\n" +
                                                            "                Password = @Password,\r\n" +
                                                            "                WebServiceFolder = @WebServiceFolder,\r\n" +
                                                            "                PZCWebsiteFolder = @PZCWebsiteFolder,\r\n" +
                                                            "                PZCURL = @PZCURL";

                // Each value is bound as a typed parameter, so text such as an email or a
                // connection string is never spliced into the SQL.
                cmd.Parameters.Add("@ClientImported", SqlDbType.Bit).Value = ClientImported;
                cmd.Parameters.Add("@UploadID", SqlDbType.NVarChar, 200).Value = UploadID;
                cmd.Parameters.Add("@DataFieldsMapped", SqlDbType.Bit).Value = DataFieldsMapped;
                cmd.Parameters.Add("@Registered", SqlDbType.Bit).Value = Registered;
                cmd.Parameters.Add("@ApplicationLocked", SqlDbType.Bit).Value = ApplicationLocked;
                cmd.Parameters.Add("@ClientUploaded", SqlDbType.Bit).Value = ClientUploaded;
                cmd.Parameters.Add("@ClientDownloaded", SqlDbType.Bit).Value = ClientDownloaded;
                cmd.Parameters.Add("@ClientTableName", SqlDbType.NVarChar, 500).Value = ClientTableName;
                cmd.Parameters.Add("@ClientConnectionString", SqlDbType.NVarChar, 200).Value = ClientConnectionString;
                cmd.Parameters.Add("@Email", SqlDbType.NVarChar, 200).Value = Email;
                // The password is kept in memory only: the file gets none.
                cmd.Parameters.Add("@Password", SqlDbType.NVarChar, 200).Value = "";
                cmd.Parameters.Add("@WebServiceFolder", SqlDbType.NVarChar, 200).Value = msWebServiceFolder;
                cmd.Parameters.Add("@PZCWebsiteFolder", SqlDbType.NVarChar, 200).Value = msPZCWebsiteFolder;
                cmd.Parameters.Add("@PZCURL", SqlDbType.NVarChar, 200).Value = PZCURL;
                cmd.Prepare();
                cmd.ExecuteNonQuery();
                
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the caller gets no signal that the save
                // failed and carries on with the in-memory values.
                MessageBox.Show("Failed to save the settings: " + ex.Message);
            }
        }
        
        public void GetAppSettings()
        {
            //
            //Get AppSettings Table
            //
            DataTable dt = new DataTable();
            try
            {
                // The adapter fills dt with every AppSettings row, but only the first is used.
                SqlCeDataAdapter da = new SqlCeDataAdapter("Select * From AppSettings", Program.PZCDatabaseConnection);
                da.Fill(dt);
                // An empty table makes Rows[0] throw, which lands in the catch below with every
                // property left unchanged.
                DataRow dr = dt.Rows[0];
                if (dr != null)
                {
                    // Bit columns come back as booleans whose ToString is "True" or "False", which
                    // bool.Parse accepts; a NULL bit becomes an empty string, which bool.Parse
                    // rejects, sending control to the catch with the later fields unset.
                    DataFieldsMapped = bool.Parse(dr["DataFieldsMapped"].ToString());
                    if (dr["UploadID"] != null)
                        UploadID = dr["UploadID"].ToString();
                    Registered = bool.Parse(dr["Registered"].ToString());
                    ApplicationLocked = bool.Parse(dr["ApplicationLocked"].ToString());
                    ClientUploaded = bool.Parse(dr["ClientUploaded"].ToString());
                    ClientDownloaded = bool.Parse(dr["ClientDownloaded"].ToString());
                    ClientImported = bool.Parse(dr["ClientImported"].ToString());
                    // A NULL column is DBNull, whose ToString is the empty string, so each text
                    // field ends up "" rather than null in that case.
                    ClientTableName = dr["ClientTableName"]?.ToString() ?? "";
                    ClientConnectionString = dr["ClientConnectionString"]?.ToString() ?? "";
                    Email = dr["Email"]?.ToString() ?? "";
                    Password = dr["Password"]?.ToString() ?? "";
                    msWebServiceFolder = dr["WebServiceFolder"]?.ToString() ?? "";
                    msPZCWebsiteFolder = dr["PZCWebsiteFolder"]?.ToString() ?? "";
                    PZCURL = dr["PZCURL"]?.ToString() ?? "";
                }
            }
            catch (Exception)
            {
                // Reached on any exception in the block, not only a connection failure; properties
                // assigned before the failure keep their new values.
                MessageBox.Show("Failed to connect to data source");
            }
        }
        /// <summary>
        /// Empties only the in-memory field mapping; the flags and settings, loaded or saved, are
        /// untouched.
        /// </summary>
        public void Clear()
        {
            FieldMapping.Clear();
        }
    }
}
