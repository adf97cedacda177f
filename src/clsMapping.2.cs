/*
 * Keeps the program's settings as plain fields behind get/set properties. Creating an instance
 * copies Program's connection string and loads the stored row at once, so a fresh object starts
 * from the database. Edits to properties stay in memory until SetAppSettings runs. Both database
 * methods report failures in a message box and return normally, so a caller cannot tell whether
 * the load or the save worked. FieldMapping is filled from outside, and clear empties it.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ProjectZipCode
{
	/// <summary>
	/// Holds the settings row of the AppSettings table in memory. GetAppSettings loads it and
	/// SetAppSettings writes it back, with no password; FieldMapping is stored by neither.
	/// </summary>
	class clsMapping
	{
		private bool mbRegistered;
		private string msClientDatabaseName;
		private string msEmail;
		private string msPassword;
		private string msAppConnectionString;
		private bool mbDataFieldsMapped;
		private bool mbApplicationLocked;
		private bool mbClientUploaded;
		private bool mbClientDownloaded;
		private bool mbClientImported;
		private string msUploadID;
		private string msClientTableName;
		private string msClientDBType;
		private string msClientConnectionString;
		private string msWebServiceFolder;
		private string msPZCWebsiteFolder;
		private string msPZCURL;

		public bool ClientImported
		{
			get
			{
				return mbClientImported;
			}
			set
			{
				mbClientImported = value;
			}
		}

		public string UploadID
		{
			get
			{
				return msUploadID;
			}
			set
			{
				msUploadID = value;
			}
		}

		public bool Registered
		{
			get
			{
				return mbRegistered;
			}
			set
			{
				mbRegistered = value;
			}
		}

		public bool DataFieldsMapped
		{
			get
			{
				return mbDataFieldsMapped;
			}
			set
			{
				mbDataFieldsMapped = value;
			}
		}

		public bool ApplicationLocked
		{
			get
			{
				return mbApplicationLocked;
			}
			set
			{
				mbApplicationLocked = value;
			}
		}

		public bool ClientUploaded
		{
			get
			{
				return mbClientUploaded;
			}
			set
			{
				mbClientUploaded = value;
			}
		}

		public bool ClientDownloaded
		{
			get
			{
				return mbClientDownloaded;
			}
			set
			{
				mbClientDownloaded = value;
			}
		}

		public string ClientTableName
		{
			get
			{
				return msClientTableName;
			}
			set
			{
				msClientTableName = value;
			}
		}

		public string ClientDBType
		{
			get
			{
				return msClientDBType;
			}
			set
			{
				msClientDBType = value;
			}
		}

		public string password
		{
			get
			{
				return msPassword;
			}
			set
			{
				msPassword = value;
			}
		}

		public string email
		{
			get
			{
				return msEmail;
			}
			set
			{
				msEmail = value;
			}
		}


		/// <summary>
		/// Pairs of field names and their mapped targets. Nothing in this class fills or saves it,
		/// so its contents last only while the instance does.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> FieldMapping = new System.Collections.Generic.Dictionary<string, string>();

		public string ClientConnectionString
		{
			get
			{
				return msClientConnectionString;
			}
			set
			{
				msClientConnectionString = value;
			}
		}

		public string WebServiceFolder
		{
			get
			{
				return msWebServiceFolder;
			}
			set
			{
				msWebServiceFolder = value;
			}
		}

		public string PZCWebsiteFolder
		{
			get
			{
				return msPZCWebsiteFolder;
			}
			set
			{
				msPZCWebsiteFolder = value;
			}
		}

		public string PZCURL
		{
			get
			{
				return msPZCURL;
			}
			set
			{
				msPZCURL = value;
			}
		}

		public string AppConnectionString
		{
			get
			{
				return msAppConnectionString;
			}
			set
			{
				msAppConnectionString = value;
			}
		}


		/// <summary>
		/// Loading from the constructor means any failure shows its message box during
		/// construction. The object is still created, with its bools false and its strings null.
		/// </summary>
		public clsMapping()
		{
			msAppConnectionString = Program.PZCDatabaseConnectionString;
			GetAppSettings();
		}

		/// <summary>
		/// The UPDATE has no WHERE clause, so every row of AppSettings gets the same values. All
		/// fields except the password are written from memory. ExecuteNonQuery needs
		/// Program.PZCDatabaseConnection to be open. If it is closed, the exception lands in the
		/// catch below.
		/// </summary>
		public void SetAppSettings()
		{
			try
			{
				
				using SqlCeCommand dcmd = Program.PZCDatabaseConnection.CreateCommand();

				dcmd.CommandText = "update AppSettings set ClientImported = @ClientImported,"
				+ "\r\n                UploadID = @UploadID,"
				+ "\r\n                DataFieldsMapped = @DataFieldsMapped,"
				+ "\r\n                Registered = @Registered,"
				+ "\r\n                ApplicationLocked = @ApplicationLocked,"
				+ "\r\n                ClientUploaded = @ClientUploaded,"
				+ "\r\n                ClientDownloaded = @ClientDownloaded,"
				+ "\r\n                ClientTableName = @ClientTableName,"
				+ "\r\n                ClientConnectionString = @ClientConnectionString,"
				+ "\r\n                Email = @Email,"
				+ "\r\n                Password = @Password,"
				+ "\r\n                WebServiceFolder = @WebServiceFolder,"
				+ "\r\n                PZCWebsiteFolder = @PZCWebsiteFolder,"
				+ "\r\n                PZCURL = @PZCURL";

				dcmd.Parameters.Add("@ClientImported", SqlDbType.Bit).Value = mbClientImported;
				// The sizes set the maximum length of each parameter: ClientTableName takes 500
				// characters and every other text column 200.
				dcmd.Parameters.Add("@UploadID", SqlDbType.NVarChar, 200).Value = msUploadID;
				dcmd.Parameters.Add("@DataFieldsMapped", SqlDbType.Bit).Value = mbDataFieldsMapped;
				dcmd.Parameters.Add("@Registered", SqlDbType.Bit).Value = mbRegistered;
				dcmd.Parameters.Add("@ApplicationLocked", SqlDbType.Bit).Value = mbApplicationLocked;
				dcmd.Parameters.Add("@ClientUploaded", SqlDbType.Bit).Value = mbClientUploaded;
				dcmd.Parameters.Add("@ClientDownloaded", SqlDbType.Bit).Value = mbClientDownloaded;
				dcmd.Parameters.Add("@ClientTableName", SqlDbType.NVarChar, 500).Value = msClientTableName;
				dcmd.Parameters.Add("@ClientConnectionString", SqlDbType.NVarChar, 200).Value = msClientConnectionString;
				dcmd.Parameters.Add("@Email", SqlDbType.NVarChar, 200).Value = msEmail;
				// The password is kept in memory only: the file gets none.
				dcmd.Parameters.Add("@Password", SqlDbType.NVarChar, 200).Value = "";
				dcmd.Parameters.Add("@WebServiceFolder", SqlDbType.NVarChar, 200).Value = msWebServiceFolder;
				dcmd.Parameters.Add("@PZCWebsiteFolder", SqlDbType.NVarChar, 200).Value = msPZCWebsiteFolder;
				dcmd.Parameters.Add("@PZCURL", SqlDbType.NVarChar, 200).Value = msPZCURL;

				// Prepare runs after all parameters are added, because a prepared SQL Server CE
				// command needs every parameter's type and size.
				dcmd.Prepare();

				dcmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// Nothing is rethrown: the message tells the user that the save failed.
				MessageBox.Show("Failed to save the settings: " + ex.Message);
			}


		}

		/// <summary>
		/// Reads only the first row of AppSettings. The adapter opens and closes the connection
		/// itself if it is not already open.
		/// </summary>
		public void GetAppSettings()
		{
			DataTable tb = new DataTable();

			try
			{
				SqlCeDataAdapter DataAdapter = new SqlCeDataAdapter("Select * From AppSettings", Program.PZCDatabaseConnection);
				DataAdapter.Fill(tb);

				// An empty table makes Rows[0] throw, which goes to the catch, so every field
				// keeps its earlier value.
				DataRow dr = tb.Rows[0];

				if (dr != null)
				{
					// Bit columns convert to "True" or "False". A NULL gives an empty string,
					// which reads as false.
					bool.TryParse(dr["DataFieldsMapped"].ToString(), out mbDataFieldsMapped);

					// A NULL column holds DBNull rather than null, so this test always passes, and
					// DBNull.ToString gives an empty UploadID.
					if (dr["UploadID"] != null)
					{
						msUploadID = dr["UploadID"].ToString();
					}

					bool.TryParse(dr["Registered"].ToString(), out mbRegistered);
					bool.TryParse(dr["ApplicationLocked"].ToString(), out mbApplicationLocked);
					bool.TryParse(dr["ClientUploaded"].ToString(), out mbClientUploaded);
					bool.TryParse(dr["ClientDownloaded"].ToString(), out mbClientDownloaded);
					bool.TryParse(dr["ClientImported"].ToString(), out mbClientImported);
					// A NULL text column becomes an empty string through DBNull.ToString.
					msClientTableName = dr["ClientTableName"].ToString() ?? "";
					msClientConnectionString = dr["ClientConnectionString"].ToString() ?? "";
					msEmail = dr["Email"].ToString() ?? "";
					// Takes whatever the column holds. After a save from this class, that is an
					// empty string.
					msPassword = dr["Password"].ToString() ?? "";
					msWebServiceFolder = dr["WebServiceFolder"].ToString() ?? "";
					msPZCWebsiteFolder = dr["PZCWebsiteFolder"].ToString() ?? "";
					msPZCURL = dr["PZCURL"].ToString() ?? "";
				}
			}
			catch (Exception)
			{
				// Covers every failure in the block, including an empty table or a missing column.
				// The message does not say which one happened.
				MessageBox.Show("Failed to connect to data source");
			}



		}

		/// <summary>
		/// Only the mappings are removed. The settings fields and the database row stay as they
		/// are.
		/// </summary>
		public void clear()
		{
			FieldMapping.Clear();
		}
	}
}
