/*
 * A Windows Forms dialog that walks the user from picking a data source type to picking a table,
 * then stores the resulting connection details on Program.PoMapping. On load it fills one list box
 * with the active type names read from the ODBCDrivers table over Program.PZCDatabaseConnection.
 * Picking a type either shows the server name box (SQLServer, Oracle) or opens a file dialog for
 * the database file. Continue builds an ODBC connection string, test-opens it, and reprompts for
 * credentials while it fails; it then refills the same list box with table names. The caption is
 * the mode switch: once it reads "Select Your Membership Table", list picks choose a table, and
 * the next Continue saves and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static System.Environment;
using System.Data.Odbc;
using static System.IO.Path;
using System.Data.SqlServerCe;

namespace ProjectZipCode
{
    /// <summary>
    /// The same list box, name text box and Continue button serve both steps. The form caption and
    /// mbConnected record which step is active.
    /// </summary>
    public class frmDBConnect : Form
    {
        private const int SQLSERVER_POSITION = 3775;
        private const int ORACLE_POSITION = 3775;
        private const int SINGLEDB_POSITION = 2900;

        private bool mbCanceled;
        private string msDatabaseName;
        /// <summary>
        /// Written by every AttemptConnection call, even one that fails. PopulateTableNames reopens
        /// it, and a finished Continue saves it.
        /// </summary>
        private string msCurrentConnectionString;
        private string msConnectionType;
        /// <summary>
        /// Cleared on load. Set only after a test open succeeds, and from then on Continue treats
        /// list picks as table choices.
        /// </summary>
        private bool mbConnected;
        private string msServerName;
        private string msSQL;
        private bool mbNeedsPassword;
        private string msPassword;
        private string msUserID;
        private bool mbAttemptingToConnect;
        private bool mbDone;
        /// <summary>
        /// The chosen list entry, or an empty string for names the selection switch does not know.
        /// Both the connection string switch and the table listing switch branch on it.
        /// </summary>
        private string msDBType;
        /// <summary>
        /// Set when a table is clicked in table mode. Copied to PoMapping.ClientTableName when
        /// Continue finishes.
        /// </summary>
        private string msTableName;
        private bool mbSingleDB;
        private bool mbOracle;
        private bool mbSQLServer;
        private bool mbDBNameLoaded;
        private string msdbext;
        private string msdbfile;
        private int backnum;
        /// <summary>
        /// Set true only by the Exit button, which closes the form without writing anything to
        /// PoMapping.
        /// </summary>
        public bool bExit;

        private IContainer components;
        public Button cmdback;
        public ToolTip ToolTip1;
        public TextBox txtServerName;
        public ListBox lstODBCDrivers;
        public Button cmdExit;
        public TextBox txtDatabaseName;
        public Button cmdContinue;
        public Label lblServerName;
        public Label lblDatabaseName;

        public bool bContinue = true;

        private string Password = "";
        private string UserID = "";

        public frmDBConnect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the form to the type-picking step. The Back button runs it again.
        /// </summary>
        private void frmDBConnect_Load(Object sender, EventArgs e)
        {
            mbConnected = false;
            mbNeedsPassword = false;
            mbCanceled = false;
            mbDBNameLoaded = false;
            mbDone = false;
            Text = "Select Your Database Type";

            msPassword = "";
            msDBType = "";

            PopulateODBCList();

            // When the text actually changes, the TextChanged handlers copy the empty text into
            // msDatabaseName and msServerName, so those fields are cleared too.
            txtDatabaseName.Text = "";
            txtServerName.Text = "";

            Password = "";
            UserID = "";                   
        }

        /// <summary>
        /// Lists the ListName of each row whose ActiveStatus is 1, in ListName order. The command
        /// is only given Program.PZCDatabaseConnection, so that connection must already be open.
        /// </summary>
        private void PopulateODBCList()
        {
            lstODBCDrivers.Items.Clear();

            try
            {
                using SqlCeCommand SQLCe = new SqlCeCommand();
                SQLCe.CommandText = "Select * From ODBCDrivers Where ActiveStatus = 1 Order By ListName";
                SQLCe.CommandType = CommandType.Text;
                SQLCe.Connection = Program.PZCDatabaseConnection;
                using SqlCeDataReader DR = SQLCe.ExecuteReader();
                while (DR.Read())
                {
                    lstODBCDrivers.Items.Add(DR["ListName"].ToString());
                }
            }  // Try
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Handles list picks in both steps, and cmdContinue calls it directly when no database
        /// name is set yet. In the type step it records the type, reveals the name box and buttons,
        /// and either shows the server box or opens a file dialog.
        /// </summary>
        private void lstODBCDrivers_SelectedIndexChanged(Object sender, EventArgs e)
        {
            backnum = 1;
            bool useurl = false;
            bool bIsOracle = false;
            bool dosql = false;
            // In table mode a click only records the table. Writing it to the name box also copies
            // it into msDatabaseName through that box's TextChanged handler.
            if (Text == "Select Your Membership Table")
            {
                txtDatabaseName.Text = lstODBCDrivers.Text;
                msTableName = lstODBCDrivers.Text;

                return;
            }
            lblDatabaseName.Visible = true;
            txtDatabaseName.Visible = true;
            cmdContinue.Visible = true;
            cmdback.Visible = true;
            cmdExit.Visible = true;

            Cursor.Current = Cursors.WaitCursor;
            var dlg1 = new OpenFileDialog();
            dlg1.FileName = msDatabaseName;
            // For file-based types the dialog filter limits the choice. For example, "Access"
            // offers *.mdb and *.accdb first, and AssembleConnectionString later picks the driver
            // from the extension.
            switch (lstODBCDrivers.Text)
            {
                case "Access":
                    msDBType = lstODBCDrivers.Text;
                    mbSingleDB = true;
                    dosql = false;
                    bIsOracle = false;
                    dlg1.DefaultExt = "mdb";
                    dlg1.Filter = "Access (*.mdb,*.accdb)|*.mdb;*.accdb|All (*.*)|*.*";
                    dlg1.FilterIndex = 1;
                    break;

                case "Excel":
                    mbSingleDB = true;
                    dosql = false;
                    bIsOracle = false;
                    msDBType = lstODBCDrivers.Text;
                    dlg1.Filter = "Excel (*.xls,*.xlsx) |*.xls; *.xlsx|All (*.*)|*.*";
                    dlg1.FilterIndex = 1;
                    break;

                // Oracle gets no file dialog. The user types the name in the database name box,
                // which AssembleConnectionString uses as Dbq.
                case "Oracle":
                    msDBType = lstODBCDrivers.Text;
                    dlg1.DefaultExt = "";
                    bIsOracle = true;
                    dosql = false;
                    mbSingleDB = false;
                    msDBType = lstODBCDrivers.Text;
                    break;

                case "Visual FoxPro (DBFile)":
                    mbSingleDB = true;
                    bIsOracle = false;
                    dosql = false;
                    msDBType = lstODBCDrivers.Text;
                    dlg1.DefaultExt = "dbf";
                    dlg1.Filter = "dBASE (*.dbf)|*.dbf;|All (*.*)|*.*";
                    dlg1.FilterIndex = 1;
                    break;

                case "CSV":
                    mbSingleDB = true;
                    dosql = false;
                    bIsOracle = false;
                    msDBType = lstODBCDrivers.Text;
                    dlg1.DefaultExt = "csv";
                    dlg1.Filter = "csv (*.csv)|*.csv;|All (*.*)|*.*";
                    dlg1.FilterIndex = 1;
                    break;

                // SQL Server also skips the file dialog. The typed server and database names reach
                // msServerName and msDatabaseName through the TextChanged handlers.
                case "SQLServer":
                    msDBType = lstODBCDrivers.Text;
                    dlg1.DefaultExt = "";
                    dosql = true;
                    bIsOracle = false;
                    mbSingleDB = false;
                    break;

                case "DSN Connection":
                    msDBType = lstODBCDrivers.Text;
                    dlg1.DefaultExt = "";
                    dosql = false;
                    bIsOracle = false;
                    mbSingleDB = false;
                    break;

                // Unknown names clear msDBType but still open a file dialog, with no filter.
                default:
                    msDBType = "";
                    mbSingleDB = true;
                    bIsOracle = false;
                    dosql = false;
                    dlg1.DefaultExt = "";
                    break;
            }

            // Both server-based types return here, before the cursor reset at the end.
            if (dosql)
            {
                lblServerName.Visible = true;
                txtServerName.Visible = true;
                return;
            }

            if (bIsOracle)
            {
                lblServerName.Visible = true;
                txtServerName.Visible = true;
                return;
            }

            if (mbSingleDB)
            {
                lblServerName.Visible = false;
                txtServerName.Visible = false;
            }

            // DSN Connection opens no dialog, so dlg1.FileName still holds the msDatabaseName it
            // was preset with and the name is kept.
            if (msDBType != "DSN Connection")
            {
                dlg1.Title = "Select Your Membership Database";
                dlg1.ShowDialog(this);
            }

            if (!useurl)
            {
                msDatabaseName = dlg1.FileName;
            }
            else
            {
                useurl = false;
            }

            // Echoes the chosen path into the visible box. Its TextChanged handler writes the same
            // value back to msDatabaseName.
            txtDatabaseName.Text = msDatabaseName;

            mbDBNameLoaded = true;
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Back reruns the load handler, which returns the caption, list contents and flags to the
        /// type-picking step.
        /// </summary>
        private void cmdback_Click(Object sender, EventArgs e)
        {
            frmDBConnect_Load(sender, e);

        }

        private void cmdExit_Click(Object sender, EventArgs e)
        {
            bExit = true;
            Close();
        }

        /// <summary>
        /// The first press test-connects and lists tables. A later press, once a table is selected,
        /// saves to PoMapping and closes. An empty name reruns the selection handler first so a
        /// file can still be chosen.
        /// </summary>
        private void cmdContinue_Click(Object sender, EventArgs e)
        {
            int piResponse = 0;

            // Clearing the name box after connecting empties msDatabaseName. In table mode this
            // call then copies the selected table name back into it.
            if (string.IsNullOrEmpty(msDatabaseName))
            {
                lstODBCDrivers_SelectedIndexChanged(lstODBCDrivers, new EventArgs());

                if (string.IsNullOrEmpty(msDatabaseName))
                {
                    return;
                }
            }

            // A successful first try lists the tables and waits for a table pick. CSV is the
            // exception.
            if (!mbConnected)
            {
                if (AttemptConnection())
                {
                    mbConnected = true;
                    mbAttemptingToConnect = false;
                    PopulateTableNames();
                    txtDatabaseName.Text = "";
                    // For CSV the table list holds only the file name. Selecting index 0 fires the
                    // selection handler in table mode, and execution falls through to the save
                    // below, so CSV finishes in one click.
                    switch (msDBType)
                    {
                        case "CSV":
                            lstODBCDrivers.SelectedIndex = 0;
                            break;

                        default:
                            return;
                    }
                }
                else
                {
                    mbAttemptingToConnect = true;

                    // GetPasswordAndReconnect returns 0 on cancel (ends the loop), 1 on success
                    // (lists tables and returns) or 2 on failure (prompts again). Each failure
                    // also shows AttemptConnection's error message.
                    while (mbAttemptingToConnect)
                    {
                        piResponse = GetPasswordAndReconnect();
                        switch (piResponse)
                        {
                            case 0:
                                mbAttemptingToConnect = false;
                                mbNeedsPassword = false;
                                break;

                            case 1:         // Connected
                                lblServerName.Visible = false;
                                txtServerName.Visible = false;
                                mbAttemptingToConnect = false;
                                mbConnected = true;
                                PopulateTableNames();
                                txtDatabaseName.Text = "";
                                
                                return;
                        }
                    }
                }
            }

            // Reached after a connection exists. A table must be selected before anything is
            // saved.
            if (mbConnected)
            {
                if (lstODBCDrivers.SelectedIndex != -1)
                {
                    mbDone = true;
                }
                else
                {
                    MessageBox.Show("You must select a tablename from the list above or click [Exit].");
                    return;
                }
            }

            if (mbDone)
            {
                Program.PoMapping.ClientConnectionString = msCurrentConnectionString;
                // For this type, msDatabaseName mirrors the name box, which the table pick filled
                // with the listed directory.
                if (msDBType == "Visual FoxPro (DBFile)")
                {
                    msTableName = msDatabaseName;
                }

                Program.PoMapping.ClientTableName = msTableName;
                Program.PoMapping.ClientDBType = msDBType;

                // Called only after the connection string, table name and type are all set on
                // PoMapping.
                Program.PoMapping.SetAppSettings();

                Close();
            }
        }

        /// <summary>
        /// Builds the ODBC string from msDBType, msDatabaseName and the credential fields. Callers
        /// must have a non-empty msDatabaseName, because its extension and directory are
        /// upper-cased. Any type not handled here leaves the result null.
        /// </summary>
        private string AssembleConnectionString()
        {
            string psConnectionString = null;

            //@out  Connection string
            string psExtension = GetExtension(msDatabaseName).ToUpper();
            // Example: "C:\Data\Members.xls" gives psExtension ".XLS" and psDir "C:\DATA".
            string psDir = GetDirectoryName(msDatabaseName).ToUpper();
            string psFilename = GetFileName(msDatabaseName).ToUpper();



            switch (msDBType)
            {
                case "Access":
                    // Only ".MDB" uses the older driver. ".ACCDB", or any other extension, takes
                    // the combined Access driver.
                    if (psExtension == ".MDB")
                    {
                        psConnectionString = "Provider=MSDASQL;Driver={Microsoft Access Driver (*.mdb)};Dbq=" + msDatabaseName + ";Uid=" + msUserID + ";Pwd=" + msPassword;
                    }
                    else
                    {
                        psConnectionString = "Driver={Microsoft Access Driver (*.mdb, *.accdb)};Dbq=" + msDatabaseName + ";Uid=" + msUserID + ";Pwd=" + msPassword;
                    }
                    break;

                case "Excel":
                    // ".XLS" selects the legacy Excel driver with driverid 790. Every other
                    // extension goes to the driver that also reads .xlsx, .xlsm and .xlsb.
                    if (psExtension == ".XLS")
                    {
                        msdbfile = ".XLS";
                        msdbext = ".XLS";

                        psConnectionString = "Provider=MSDASQL;Driver={Microsoft Excel Driver (*.xls)};Dbq=" + msDatabaseName + ";DefaultDir=" + psDir + ";driverid=790;Uid=" + msUserID + ";Pwd=" + msPassword;
                    }
                    else
                    {
                        msdbfile = ".XLSX";
                        msdbext = ".XLSX";
                        psConnectionString = "Driver={Microsoft Excel Driver (*.xls, *.xlsx, *.xlsm, *.xlsb)};Dbq=" + msDatabaseName + ";DefaultDir=" +
                           psDir + ";Uid=" + msUserID + ";Pwd=" + msPassword;
                    }
                    break;

                case "Visual FoxPro (DBFile)":
                  // No credentials are added for FoxPro. The chosen path becomes SourceDB.
                  psConnectionString = "Provider=MSDASQL;Driver={Microsoft Visual FoxPro Driver};SourceType=DBF;SourceDB=" + msDatabaseName + ";Exclusive=No;";
                    break;
                case "SQLServer":
                    // SQL Server reads the UserID and Password fields, while the other types read
                    // msUserID and msPassword; the credential prompt fills both pairs.
                    if (UserID.Length > 0)
                    {
                        psConnectionString = "Driver={SQL Server};Server=" + msServerName + ";Database=" + msDatabaseName + ";Uid=" + UserID + ";Pwd=" + Password + ";";
                    }
                    else
                    {
                        psConnectionString = "Driver={SQL Server};Server=" + msServerName + ";Database=" + msDatabaseName + ";Trusted_Connection=yes;";
                    }
                    break;

                // msServerName is not part of this string. Only the database name box supplies
                // Dbq.
                case "Oracle":
                    psConnectionString = "Provider=MSDASQL;Driver={Microsoft ODBC for Oracle};Dbq=" + msDatabaseName + ";Uid=" + msUserID + ";Pwd=" + msPassword + ";";
                    break;

                // The text driver takes the file's folder as Dbq, with a trailing backslash.
                // PopulateTableNames lists the file name itself as the only table.
                case "CSV":
                    msdbfile = ".CSV";

                    psConnectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + psDir + "\\;";
                    break;
            }

            return psConnectionString;
        }

        /// <summary>
        /// Returns true only if a connection with the freshly built string opens. The connection is
        /// closed again at once; PopulateTableNames opens its own.
        /// </summary>
        private bool AttemptConnection()
        {
            OdbcConnection pobjSourceConn;

            bool pbConnected = false;


            pobjSourceConn = new OdbcConnection();

            try
            {
                // Assigned before opening, so a failed attempt still replaces the stored string.
                msCurrentConnectionString = AssembleConnectionString();

                pobjSourceConn.ConnectionString = msCurrentConnectionString;

                pobjSourceConn.Open();
                pobjSourceConn.Close();

                pbConnected = true;
            }  // Try
            catch (Exception Ex)
            {


                // Every failure is shown to the user, including each failed retry from the
                // credential prompt.
                MessageBox.Show(Ex.Message + Ex.InnerException);


                pbConnected = false;
                // The test is a case-insensitive substring check on the whole path. Such a path
                // shows the help text and ends the process instead of returning false to the
                // credential loop.
                if ((msDatabaseName.ToUpper().Contains("XLSX")) || (msDatabaseName.ToUpper().Contains("ACCDB")))
                {
                    mbNeedsPassword = false;
                    MessageBox.Show(NewLine + NewLine +
                                    "You are using Microsoft Office 2007/2010 software. To complete the upload you may do either of the following:" + NewLine + NewLine +
                                    "1. Close Project Zip Code. Go back http://www.zip-support.example/support/ then download and install the Microsoft Office 2007/2010 Driver. After installation " +
                                    "click on the PZC Icon on your desktop to restart the import of your member data.  " + NewLine +
                                    "2. Close Project Zip Code. Open your Database and save as a .CSV file or as an Excel 97 - 2003 file. Click on the PZC Icon on your desktop to restart " +
                                    "the import of your member data.  ");
                    // Environment.Exit through the static import. It ends the whole process with
                    // code 0, so no credential prompt follows.
                    Exit(0);
                }
            }

            return pbConnected;
        }

        /// <summary>
        /// Replaces the type list with table names and switches the caption to table mode, which
        /// the selection handler checks. For types listed by schema, it must follow a successful
        /// AttemptConnection.
        /// </summary>
        private void PopulateTableNames()
        {
            string psExtension;
            string psDir;
            string psFilename;

            psExtension = GetExtension(msDatabaseName).ToUpper();
            psDir = GetDirectoryName(msDatabaseName).ToUpper();
            psFilename = GetFileName(msDatabaseName).ToUpper();

            lstODBCDrivers.Items.Clear();

            backnum = 1;

            // File-based types list a single entry built from the path instead of querying the
            // driver.
            switch (msDBType)
            {
                case "CSV":
                    msdbext = ".CSV";
                    lstODBCDrivers.Items.Add(psFilename);
                    break;

                case "Visual FoxPro (DBFile)":
                    msdbext = ".DBF";
                    lstODBCDrivers.Items.Add(psDir);
                    break;

                // Example: "C:\X\Members.db" gives "MEMBERS.DB", and removing ".DB" lists
                // "MEMBERS".
                case "Paradox 5.X (DBFile)":
                    msdbext = ".DB";
                    lstODBCDrivers.Items.Add(psFilename.ToUpper().Replace(".DB", ""));
                    break;

                case "dBASE":
                    msdbext = ".DBF";
                    lstODBCDrivers.Items.Add(psDir);
                    break;

                // Opens msCurrentConnectionString and reads the ODBC "Tables" schema collection.
                default:
                    OdbcConnection pobjSourceConn = new OdbcConnection();
                    pobjSourceConn.ConnectionString = msCurrentConnectionString;

                    pobjSourceConn.Open();

                    DataTable dTable = pobjSourceConn.GetSchema("Tables");


                    foreach( DataRow row in dTable.Rows )
                    {
                        // Excel keeps every row. Other drivers keep every row when there is no
                        // TABLE_TYPE column. Otherwise only rows whose type is not "SYSTEM TABLE"
                        // (in any case) are kept.
                        if (msDBType == "Excel" || !dTable.Columns.Contains("TABLE_TYPE") || ((row["TABLE_TYPE"]).ToString().ToUpper() != "SYSTEM TABLE"))
                        {
                            lstODBCDrivers.Items.Add(row["TABLE_NAME"].ToString());
                        }
                    }

                    pobjSourceConn.Close();

                    break;
            }

            // Setting the caption last makes later list clicks select tables.
            lblDatabaseName.Text = "Table Name:";
            Text = "Select Your Membership Table";
        }


        /// <summary>
        /// Shows frmUserID_PW modally and retries with the entered credentials, returning 1 on
        /// success or 2 on failure.
        /// </summary>
        private int GetPasswordAndReconnect()
        {
            int piCanceled = 0;
            var dlg1 = new frmUserID_PW();
            dlg1.ShowDialog(this);
            int piResponse = 0;
            // On cancel the method returns its initial value of 0, not piResponse.
            if (dlg1.Canceled)
            {
                return piCanceled;
            }
            // The SQL Server branch of AssembleConnectionString reads Password and UserID, the
            // other types msPassword and msUserID.
            msPassword = Password = dlg1.Password;
            msUserID = UserID = dlg1.UserID;
            // AttemptConnection rebuilds the string, so the new credentials take effect.
            if (AttemptConnection())
            {
                piResponse = 1;
            }
            else
            {
                piResponse = 2;
            }
            return piResponse;
        }
        /// <summary>
        /// Keeps msDatabaseName equal to the box's text. Clearing the box empties it, and a table
        /// pick fills it with the table name.
        /// </summary>
        private void txtDatabaseName_TextChanged(Object sender, EventArgs e)
        {
            msDatabaseName = txtDatabaseName.Text;
        }

        /// <summary>
        /// The only place msServerName is set. AssembleConnectionString reads it for SQL Server.
        /// </summary>
        private void txtServerName_TextChanged(Object sender, EventArgs e)
        {
            msServerName = txtServerName.Text;
        }

        /// <summary>
        /// Disposes the components container, which holds the tooltip, when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their event handlers. The name boxes, server
        /// box, Continue and Back start hidden until a type is picked. The caption set here is
        /// replaced on load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDBConnect));
            cmdback = new Button();
            ToolTip1 = new ToolTip(components);
            txtServerName = new TextBox();
            lstODBCDrivers = new ListBox();
            cmdExit = new Button();
            txtDatabaseName = new TextBox();
            cmdContinue = new Button();
            lblServerName = new Label();
            lblDatabaseName = new Label();
            SuspendLayout();

            // cmdback
            cmdback.BackColor = SystemColors.Control;
            cmdback.Cursor = Cursors.Default;
            cmdback.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdback.ForeColor = SystemColors.ControlText;
            cmdback.Location = new Point(95, 250);
            cmdback.Name = "cmdback";
            cmdback.RightToLeft = RightToLeft.No;
            cmdback.Size = new Size(57, 23);
            cmdback.TabIndex = 12;
            cmdback.Text = "&Back";
            cmdback.UseVisualStyleBackColor = false;
            cmdback.Visible = false;
            cmdback.Click += cmdback_Click;

            // txtServerName
            txtServerName.AcceptsReturn = true;
            txtServerName.BackColor = SystemColors.Window;
            txtServerName.Cursor = Cursors.IBeam;
            txtServerName.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtServerName.ForeColor = SystemColors.WindowText;
            txtServerName.Location = new Point(11, 214);
            txtServerName.MaxLength = 0;
            txtServerName.Name = "txtServerName";
            txtServerName.RightToLeft = RightToLeft.No;
            txtServerName.Size = new Size(205, 20);
            txtServerName.TabIndex = 10;
            txtServerName.Visible = false;
            txtServerName.TextChanged += txtServerName_TextChanged;

            // lstODBCDrivers
            lstODBCDrivers.BackColor = SystemColors.Window;
            lstODBCDrivers.Cursor = Cursors.Default;
            lstODBCDrivers.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstODBCDrivers.ForeColor = SystemColors.WindowText;
            lstODBCDrivers.ItemHeight = 14;
            lstODBCDrivers.Location = new Point(9, 22);
            lstODBCDrivers.Name = "lstODBCDrivers";
            lstODBCDrivers.RightToLeft = RightToLeft.No;
            lstODBCDrivers.Size = new Size(205, 116);
            lstODBCDrivers.TabIndex = 8;
            lstODBCDrivers.SelectedIndexChanged += lstODBCDrivers_SelectedIndexChanged;

            // cmdExit
            cmdExit.BackColor = SystemColors.Control;
            cmdExit.Cursor = Cursors.Default;
            cmdExit.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdExit.ForeColor = SystemColors.ControlText;
            cmdExit.Location = new Point(159, 250);
            cmdExit.Name = "cmdExit";
            cmdExit.RightToLeft = RightToLeft.No;
            cmdExit.Size = new Size(55, 23);
            cmdExit.TabIndex = 13;
            cmdExit.Text = "&Exit";
            cmdExit.UseVisualStyleBackColor = false;
            cmdExit.Click += cmdExit_Click;

            // txtDatabaseName
            txtDatabaseName.AcceptsReturn = true;
            txtDatabaseName.BackColor = SystemColors.Window;
            txtDatabaseName.Cursor = Cursors.IBeam;
            txtDatabaseName.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDatabaseName.ForeColor = SystemColors.WindowText;
            txtDatabaseName.Location = new Point(9, 168);
            txtDatabaseName.MaxLength = 0;
            txtDatabaseName.Name = "txtDatabaseName";
            txtDatabaseName.RightToLeft = RightToLeft.No;
            txtDatabaseName.Size = new Size(205, 20);
            txtDatabaseName.TabIndex = 9;
            txtDatabaseName.Text = "Text1";
            txtDatabaseName.Visible = false;
            txtDatabaseName.TextChanged += txtDatabaseName_TextChanged;

            // cmdContinue
            cmdContinue.BackColor = SystemColors.Control;
            cmdContinue.Cursor = Cursors.Default;
            cmdContinue.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdContinue.ForeColor = SystemColors.ControlText;
            cmdContinue.Location = new Point(31, 250);
            cmdContinue.Name = "cmdContinue";
            cmdContinue.RightToLeft = RightToLeft.No;
            cmdContinue.Size = new Size(57, 23);
            cmdContinue.TabIndex = 11;
            cmdContinue.Text = "&Continue";
            cmdContinue.UseVisualStyleBackColor = false;
            cmdContinue.Visible = false;
            cmdContinue.Click += cmdContinue_Click;

            // lblServerName
            lblServerName.BackColor = SystemColors.Control;
            lblServerName.Cursor = Cursors.Default;
            lblServerName.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblServerName.ForeColor = SystemColors.ControlText;
            lblServerName.Location = new Point(11, 198);
            lblServerName.Name = "lblServerName";
            lblServerName.RightToLeft = RightToLeft.No;
            lblServerName.Size = new Size(197, 13);
            lblServerName.TabIndex = 15;
            lblServerName.Text = "Database Server Name:";
            lblServerName.Visible = false;

            // lblDatabaseName
            lblDatabaseName.BackColor = SystemColors.Control;
            lblDatabaseName.Cursor = Cursors.Default;
            lblDatabaseName.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDatabaseName.ForeColor = SystemColors.ControlText;
            lblDatabaseName.Location = new Point(11, 152);
            lblDatabaseName.Name = "lblDatabaseName";
            lblDatabaseName.RightToLeft = RightToLeft.No;
            lblDatabaseName.Size = new Size(197, 13);
            lblDatabaseName.TabIndex = 14;
            lblDatabaseName.Text = "Database Name:";
            lblDatabaseName.Visible = false;

            // frmDBConnect
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(224, 294);
            Controls.Add(cmdback);
            Controls.Add(txtServerName);
            Controls.Add(lstODBCDrivers);
            Controls.Add(cmdExit);
            Controls.Add(txtDatabaseName);
            Controls.Add(cmdContinue);
            Controls.Add(lblServerName);
            Controls.Add(lblDatabaseName);
            Font = new Font("Arial", 8F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(3, 22);
            Name = "frmDBConnect";
            StartPosition = FormStartPosition.CenterParent;
            Text = "au";
            Load += frmDBConnect_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
