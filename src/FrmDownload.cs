/*
 * Replaces the rows of the local ldsout1 table with the matched member rows that GetResults
 * returns for the session and upload ID held by Program, then records the download. The Download
 * handler fetches first and returns before touching the database when nothing comes back.
 * Otherwise it deletes every ldsout1 row, inserts each result row through one reused parameterized
 * command built from Columns, sets ClientDownloaded, calls SetAppSettings and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    /// <summary>
    /// Downloads the matched results of the saved upload (GetResults) and puts them in place of
    /// the rows of ldsout1.
    /// </summary>
    public class FrmDownload : Form
    {
        /// <summary>
        /// The same name is used both for the ldsout1 column written and for the result column
        /// read, and the array order sets the INSERT's column and placeholder order.
        /// </summary>
        private static readonly string[] Columns =
        {
            "ID", "FNAME", "MNAME", "LNAME", "PHONE", "ADDR1", "ADDR2", "CITY", "STATE", "ZIP5", "ZIP4",
            "COUNTYNAME", "censuscode", "FedSenCode", "FedHoucode", "StaSenCode", "StaHouCode"
        };

        private IContainer components;
        public Label lblStatus;
        public Button CmdDownload;
        public Button CmdClose;

        public FrmDownload()
        {
            InitializeComponent();
        }

        private void CmdDownload_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            lblStatus.Text = "Downloading results from PZC Online ...";
            // GetResults runs on this UI thread, so Refresh paints the wait cursor and status text
            // before the call blocks.
            Refresh();
            DataSet ds = Program.ClsXml.GetResults(Program.ClsXml.Session, Program.PoMapping.UploadID);
            // An empty answer has no table; the current rows are then kept.
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                Cursor = Cursors.Default;
                lblStatus.Text = "No results to download.";
                MessageBox.Show("No matched members are available to download yet.");
                return;
            }
            DataTable results = ds.Tables[0];

            SqlCeCommand cmd = Program.PZCDatabaseConnection.CreateCommand();
            // This runs only after the results are known to hold rows, and before any insert, so
            // ldsout1 ends up holding just the downloaded rows.
            cmd.CommandText = "DELETE FROM ldsout1";
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            cmd = Program.PZCDatabaseConnection.CreateCommand();
            // With the first two names alone this would read "INSERT INTO ldsout1 (ID, FNAME)
            // VALUES (@ID, @FNAME)"; the full array gives seventeen columns and seventeen
            // placeholders.
            cmd.CommandText = "INSERT INTO ldsout1 (" + string.Join(", ", Columns) + ") VALUES (@" + string.Join(", @", Columns) + ")";
            var parameters = new SqlCeParameter[Columns.Length];
            for (int i = 0; i < Columns.Length; i++)
            {
                // All parameters are NVarChar and are created once, kept at the same index as
                // Columns, so each row only sets their values before running the command.
                parameters[i] = cmd.Parameters.Add("@" + Columns[i], SqlDbType.NVarChar);
            }
            foreach (DataRow row in results.Rows)
            {
                for (int i = 0; i < Columns.Length; i++)
                {
                    // A column the answer does not hold is stored as NULL.
                    parameters[i].Value = results.Columns.Contains(Columns[i]) ? row[Columns[i]] : DBNull.Value;
                }
                cmd.ExecuteNonQuery();
            }
            cmd.Dispose();

            // The flag is set only after every insert has run, and SetAppSettings is called after
            // it changes.
            Program.PoMapping.ClientDownloaded = true;
            Program.PoMapping.SetAppSettings();
            Cursor = Cursors.Default;
            lblStatus.Text = "Download complete.";
            MessageBox.Show(results.Rows.Count + " members downloaded.");
            Close();
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// InitializeComponent here never assigns components, so only base.Dispose does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblStatus = new Label();
            CmdDownload = new Button();
            CmdClose = new Button();
            SuspendLayout();
            lblStatus.BackColor = SystemColors.Control;
            lblStatus.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.ForeColor = SystemColors.ControlText;
            lblStatus.Location = new Point(12, 12);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(300, 45);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Click Download to replace the working dataset with the matched results from PZC Online.";
            CmdDownload.BackColor = SystemColors.Control;
            CmdDownload.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdDownload.ForeColor = SystemColors.ControlText;
            CmdDownload.Location = new Point(138, 64);
            CmdDownload.Name = "CmdDownload";
            CmdDownload.Size = new Size(84, 28);
            CmdDownload.TabIndex = 1;
            CmdDownload.Text = "Download";
            CmdDownload.UseVisualStyleBackColor = false;
            CmdDownload.Click += CmdDownload_Click;
            CmdClose.BackColor = SystemColors.Control;
            CmdClose.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdClose.ForeColor = SystemColors.ControlText;
            CmdClose.Location = new Point(228, 64);
            CmdClose.Name = "CmdClose";
            CmdClose.Size = new Size(84, 28);
            CmdClose.TabIndex = 2;
            CmdClose.Text = "Close";
            CmdClose.UseVisualStyleBackColor = false;
            CmdClose.Click += CmdClose_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CmdClose;
            ClientSize = new Size(324, 104);
            Controls.Add(lblStatus);
            Controls.Add(CmdDownload);
            Controls.Add(CmdClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmDownload";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Download Results";
            ResumeLayout(false);
        }
    }
}
