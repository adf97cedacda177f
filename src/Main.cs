/*
 * Main window whose buttons open the other dialogs, plus the member import that builds the working
 * dataset. Import runs in a fixed order: the connection dialog (bExit ends it), the mapping dialog
 * (BContinue must be set), then CreateWorkingDataset. That method loads the whole client table
 * over ODBC, empties ldsout1, inserts one row per client row with columns chosen through
 * FieldMapping, and resets the import, upload and download flags. Every other button passes a new
 * form to Open, which shows it modally and disposes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    /// <summary>
    /// The main window: one button for each job, and the member import that creates the working
    /// dataset in ldsout1.
    /// </summary>
    public class Main : Form
    {
        /// <summary>
        /// The ldsout1 columns and, at the same positions, the FieldMapping keys FrmMapping saves.
        /// </summary>
        private static readonly string[] DatasetColumns = { "ID", "FNAME", "MNAME", "LNAME", "PHONE", "ADDR1", "ADDR2", "CITY", "STATE", "ZIP5" };
        /// <summary>
        /// The loop indexes this array with DatasetColumns.Length, so both arrays must keep the
        /// same length; for example, index 1 looks up key "FIRST" to find the client column stored
        /// in FNAME.
        /// </summary>
        private static readonly string[] MappingKeys = { "ID", "FIRST", "MIDDLE", "LAST", "PHONE", "ADDRESS1", "ADDRESS2", "CITY", "STATE", "ZIP" };

        private IContainer components;
        public Label lblTitle;
        public Button cmdImport;
        public Button cmdOnline;
        public Button cmdQueryCounty;
        public Button cmdQueryArea;
        public Button cmdExport;
        public Button cmdOfficial;
        public Button cmdStrength;
        public Button cmdOptions;
        public Button cmdExit;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title label gets the product name and version on two lines.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName;
            lblTitle.Text = Application.ProductName + Environment.NewLine + Program.Version;
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            // The connection dialog is disposed before the mapping dialog opens; when bExit is set
            // the import stops with ldsout1 untouched.
            using (var dbConnect = new frmDBConnect())
            {
                dbConnect.ShowDialog(this);
                if (dbConnect.bExit)
                {
                    return;
                }
            }
            using (var mapping = new FrmMapping())
            {
                mapping.ShowDialog(this);
                // BContinue is true only when Continue saved the mapping.
                if (!mapping.BContinue)
                {
                    return;
                }
            }
            Cursor.Current = Cursors.WaitCursor;
            int count = CreateWorkingDataset();
            Cursor.Current = Cursors.Default;
            MessageBox.Show(count + " members were imported into the working dataset.");
        }

        /// <summary>
        /// Replaces the rows of ldsout1 with the mapped columns of the client's table and marks the
        /// dataset as imported, not yet uploaded or downloaded.
        /// </summary>
        public int CreateWorkingDataset()
        {
            var members = new DataTable();
            // The whole client table is read into memory, and the using block closes the ODBC
            // connection before ldsout1 is changed.
            using (var connection = new OdbcConnection(Program.PoMapping.ClientConnectionString))
            {
                new OdbcDataAdapter("Select * From " + Program.PoMapping.ClientTableName, connection).Fill(members);
            }

            // Every ldsout1 row is removed first, so the dataset holds only this import.
            new SqlCeCommand("Delete From ldsout1", Program.PZCDatabaseConnection).ExecuteNonQuery();
            string insert = "Insert Into ldsout1 (" + string.Join(", ", DatasetColumns) + ") Values (@" + string.Join(", @", DatasetColumns) + ")";
            foreach (DataRow row in members.Rows)
            {
                // Each row gets its own command, with parameters added by AddWithValue from the
                // string values.
                var command = new SqlCeCommand(insert, Program.PZCDatabaseConnection);
                for (int i = 0; i < DatasetColumns.Length; i++)
                {
                    // An optional field left unmapped is stored empty.
                    Program.PoMapping.FieldMapping.TryGetValue(MappingKeys[i], out string column);
                    // A null or empty mapping gives "", while a mapped name the client table lacks
                    // makes row[column] throw; a database null becomes "" through ToString.
                    string value = string.IsNullOrEmpty(column) ? "" : row[column].ToString().Trim();
                    // ZIP5 holds five characters: a ZIP+4 value keeps its first five.
                    command.Parameters.AddWithValue("@" + DatasetColumns[i], DatasetColumns[i] == "ZIP5" && value.Length > 5 ? value.Substring(0, 5) : value);
                }
                command.ExecuteNonQuery();
                command.Dispose();
            }

            // A new dataset has not been sent or matched yet, so Uploaded and Downloaded are
            // cleared as Imported is set, and SetAppSettings is called after the flags change.
            Program.PoMapping.ClientImported = true;
            Program.PoMapping.ClientUploaded = false;
            Program.PoMapping.ClientDownloaded = false;
            Program.PoMapping.SetAppSettings();
            // Each client row got exactly one insert, so this count equals the rows written.
            return members.Rows.Count;
        }

        private void cmdOnline_Click(object sender, EventArgs e)
        {
            Open(new XMLFrmMain());
        }

        private void cmdQueryCounty_Click(object sender, EventArgs e)
        {
            Open(new FrmQueryCounty());
        }

        private void cmdQueryArea_Click(object sender, EventArgs e)
        {
            Open(new FrmDistrictReport());
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            Open(new FrmExport());
        }

        private void cmdOfficial_Click(object sender, EventArgs e)
        {
            Open(new ReportOfficial());
        }

        private void cmdStrength_Click(object sender, EventArgs e)
        {
            Open(new ReportStrength());
        }

        private void cmdOptions_Click(object sender, EventArgs e)
        {
            Open(new frmOptions());
        }

        /// <summary>
        /// Shows a dialog and disposes it after: under Mono a dialog left to the garbage collector
        /// with its owner can fail while it is cleaned up.
        /// </summary>
        private void Open(Form dialog)
        {
            using (dialog)
            {
                dialog.ShowDialog(this);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TabIndex takes the control count before the button is added, so tab order follows call
        /// order: lblTitle is control 0, cmdImport gets 1, cmdOnline 2, and so on to cmdExit at 9.
        /// </summary>
        private Button AddButton(string name, string text, int top, EventHandler click)
        {
            var button = new Button();
            button.BackColor = SystemColors.Control;
            button.Cursor = Cursors.Default;
            button.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button.ForeColor = SystemColors.ControlText;
            button.Location = new Point(24, top);
            button.Name = name;
            button.Size = new Size(240, 30);
            button.TabIndex = Controls.Count;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Buttons are 30 px tall and start 36 px apart from top 64; Exit sits at 360, leaving a
        /// wider gap after Options at 316.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label();
            SuspendLayout();
            lblTitle.BackColor = SystemColors.Control;
            lblTitle.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = SystemColors.ControlText;
            lblTitle.Location = new Point(24, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(240, 44);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblTitle);
            cmdImport = AddButton("cmdImport", "&Import Member Data", 64, cmdImport_Click);
            cmdOnline = AddButton("cmdOnline", "PZC &Online", 100, cmdOnline_Click);
            cmdQueryCounty = AddButton("cmdQueryCounty", "Query By &County", 136, cmdQueryCounty_Click);
            cmdQueryArea = AddButton("cmdQueryArea", "Query By &Geographic Area", 172, cmdQueryArea_Click);
            cmdExport = AddButton("cmdExport", "E&xport A Saved Query", 208, cmdExport_Click);
            cmdOfficial = AddButton("cmdOfficial", "Official &Report", 244, cmdOfficial_Click);
            cmdStrength = AddButton("cmdStrength", "District &Strength Report", 280, cmdStrength_Click);
            cmdOptions = AddButton("cmdOptions", "O&ptions", 316, cmdOptions_Click);
            cmdExit = AddButton("cmdExit", "&Exit", 360, cmdExit_Click);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(288, 406);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Load += Main_Load;
            ResumeLayout(false);
        }
    }
}
