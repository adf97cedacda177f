/*
 * Shows the results of an SQL query in a read-only grid, with labels describing the query type,
 * sort order and query list. The caller sets SQL, QueryType, SortBy and Querylist before the form
 * loads. Load copies the descriptions into labels and starts a background worker that fills a
 * DataTable through the program's shared SQL CE connection. When the fill ends, the completion
 * handler runs on the UI thread and either binds the table to the grid or reports the error. The
 * export button passes the same SQL text to the export dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ProjectZipCode
{
    public class frmView : Form
    {
        /// <summary>
        /// Query text used both by the background fill and by the export dialog; it must be set
        /// before Load, since Load starts the fill straight away.
        /// </summary>
        private string msSQL;
        private string msQueryType;
        private string msSortBy;
        private bool mbBreakQuery;
        private bool gridestop;
        private bool gridepause;
        private bool gridefinish;
        private string msQuerylist;
        public string Querylist
        {
            get
            {
                return msQuerylist;
            }

            set
            {
                msQuerylist = value;
            }
        }
        public string SQL
        {
            get
            {
                return msSQL;
            }

            set
            {
                msSQL = value;
            }
        }
        public string QueryType
        {
            get
            {
                return msQueryType;
            }

            set
            {
                msQueryType = value;
            }
        }
        public string SortBy
        {
            get
            {
                return msSortBy;
            }

            set
            {
                msSortBy = value;
            }
        }

        /// <summary>
        /// Written by the worker thread and read only after the worker completes, so the grid never
        /// binds to a table that is still filling.
        /// </summary>
        private DataTable dt = new DataTable();

        public frmView()
        {
            InitializeComponent();
        }

        private void frmView_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName + " - View Data";
            lblQuery.Text = msQueryType;
            lblSort.Text = msSortBy;
            Lblquerylist.Text = msQuerylist;
            // Running the fill off the UI thread lets the form paint its loading image while the
            // query runs.
            bwLoadData.RunWorkerAsync();
        }

        /// <summary>
        /// Called only after a successful fill; the grid and loading image share a location, so
        /// hiding one and showing the other swaps the view.
        /// </summary>
        private void Populatefromquery()
        {
            lblCount.Text = Convert.ToString(dt.Rows.Count);
            grdMembers.DataSource = dt;
            CmdExport.Visible = true;
            pbLoading.Visible = false;
            grdMembers.Visible = true;
        }

        private void CmdExit_Click(object eventSender, EventArgs eventArgs)
        {
            Close();
        }

        private void CmdExport_Click(object eventSender, EventArgs eventArgs)
        {
            using FrmExport export = new FrmExport();
            export.QuerySQL = msSQL;
            export.IsQuery = true;
            export.ShowDialog(this);
        }

        private void bwLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            using var sqlAdapter = new SqlCeDataAdapter(msSQL, Program.PZCDatabaseConnection);
            // Runs on the worker thread, so it must not touch any control; an exception thrown
            // here reaches the completion handler as e.Error.
            sqlAdapter.Fill(dt);
        }

        /// <summary>
        /// Back on the UI thread; it runs even if the fill threw, and then shows the error instead
        /// of the grid.
        /// </summary>
        private void bwLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("The query failed: " + e.Error.Message);
                // Leaves the grid and export button hidden and the loading image still showing.
                return;
            }
            Populatefromquery();
        }

        public Button CmdExport;
        public Button CmdExit;
        public Label lblCount;
        public Label lblSort;
        public Label lblQuery;
        public Label Label1;
        public Label Lblquerylist;
        public Label lblCount1;
        public ToolTip ToolTip1;
        public Label lblSort1;
        public Label lblQuery1;
        private DataGridView grdMembers;
        private BackgroundWorker bwLoadData;
        private PictureBox pbLoading;
        private IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            // The tooltip was created inside components, so disposing the container releases it as
            // well.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            CmdExport = new System.Windows.Forms.Button();
            CmdExport.Click += new System.EventHandler(CmdExport_Click);
            CmdExit = new System.Windows.Forms.Button();
            CmdExit.Click += new System.EventHandler(CmdExit_Click);
            lblCount = new System.Windows.Forms.Label();
            lblSort = new System.Windows.Forms.Label();
            lblQuery = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            Lblquerylist = new System.Windows.Forms.Label();
            lblCount1 = new System.Windows.Forms.Label();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            lblSort1 = new System.Windows.Forms.Label();
            lblQuery1 = new System.Windows.Forms.Label();
            grdMembers = new System.Windows.Forms.DataGridView();
            bwLoadData = new System.ComponentModel.BackgroundWorker();
            bwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(bwLoadData_DoWork);
            bwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwLoadData_RunWorkerCompleted);
            pbLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)grdMembers).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbLoading).BeginInit();
            SuspendLayout();
            // 
            // CmdExport
            // 
            CmdExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CmdExport.BackColor = System.Drawing.SystemColors.Control;
            CmdExport.Cursor = System.Windows.Forms.Cursors.Default;
            CmdExport.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            CmdExport.ForeColor = System.Drawing.SystemColors.ControlText;
            CmdExport.Location = new System.Drawing.Point(18, 414);
            CmdExport.Name = "CmdExport";
            CmdExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CmdExport.Size = new System.Drawing.Size(121, 25);
            CmdExport.TabIndex = 15;
            CmdExport.Text = "Export Query";
            CmdExport.UseVisualStyleBackColor = false;
            CmdExport.Visible = false;
            // 
            // CmdExit
            // 
            CmdExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdExit.BackColor = System.Drawing.SystemColors.Control;
            CmdExit.Cursor = System.Windows.Forms.Cursors.Default;
            CmdExit.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            CmdExit.ForeColor = System.Drawing.SystemColors.ControlText;
            CmdExit.Location = new System.Drawing.Point(655, 418);
            CmdExit.Name = "CmdExit";
            CmdExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            CmdExit.Size = new System.Drawing.Size(81, 25);
            CmdExit.TabIndex = 14;
            CmdExit.Text = "E&xit";
            CmdExit.UseVisualStyleBackColor = false;
            // 
            // lblCount
            // 
            lblCount.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            lblCount.Cursor = System.Windows.Forms.Cursors.Default;
            lblCount.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblCount.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCount.Location = new System.Drawing.Point(79, 51);
            lblCount.Name = "lblCount";
            lblCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCount.Size = new System.Drawing.Size(89, 17);
            lblCount.TabIndex = 20;
            // 
            // lblSort
            // 
            lblSort.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            lblSort.Cursor = System.Windows.Forms.Cursors.Default;
            lblSort.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblSort.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSort.Location = new System.Drawing.Point(79, 35);
            lblSort.Name = "lblSort";
            lblSort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSort.Size = new System.Drawing.Size(89, 17);
            lblSort.TabIndex = 19;
            // 
            // lblQuery
            // 
            lblQuery.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            lblQuery.Cursor = System.Windows.Forms.Cursors.Default;
            lblQuery.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            lblQuery.Location = new System.Drawing.Point(79, 19);
            lblQuery.Name = "lblQuery";
            lblQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblQuery.Size = new System.Drawing.Size(89, 17);
            lblQuery.TabIndex = 18;
            // 
            // Label1
            // 
            Label1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            Label1.Cursor = System.Windows.Forms.Cursors.Default;
            Label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label1.ForeColor = System.Drawing.SystemColors.Highlight;
            Label1.Location = new System.Drawing.Point(175, 19);
            Label1.Name = "Label1";
            Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label1.Size = new System.Drawing.Size(57, 17);
            Label1.TabIndex = 17;
            Label1.Text = "Query: ";
            // 
            // Lblquerylist
            // 
            Lblquerylist.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Lblquerylist.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            Lblquerylist.Cursor = System.Windows.Forms.Cursors.Default;
            Lblquerylist.Font = new System.Drawing.Font("Arial", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Lblquerylist.ForeColor = System.Drawing.SystemColors.ControlText;
            Lblquerylist.Location = new System.Drawing.Point(175, 35);
            Lblquerylist.Name = "Lblquerylist";
            Lblquerylist.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Lblquerylist.Size = new System.Drawing.Size(553, 37);
            Lblquerylist.TabIndex = 16;
            Lblquerylist.Text = "Query: ";
            // 
            // lblCount1
            // 
            lblCount1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            lblCount1.Cursor = System.Windows.Forms.Cursors.Default;
            lblCount1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblCount1.ForeColor = System.Drawing.SystemColors.Highlight;
            lblCount1.Location = new System.Drawing.Point(15, 51);
            lblCount1.Name = "lblCount1";
            lblCount1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCount1.Size = new System.Drawing.Size(65, 23);
            lblCount1.TabIndex = 13;
            lblCount1.Text = "Records:";
            // 
            // lblSort1
            // 
            lblSort1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            lblSort1.Cursor = System.Windows.Forms.Cursors.Default;
            lblSort1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblSort1.ForeColor = System.Drawing.SystemColors.Highlight;
            lblSort1.Location = new System.Drawing.Point(15, 35);
            lblSort1.Name = "lblSort1";
            lblSort1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSort1.Size = new System.Drawing.Size(69, 15);
            lblSort1.TabIndex = 12;
            lblSort1.Text = "Sort By:";
            // 
            // lblQuery1
            // 
            lblQuery1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            lblQuery1.Cursor = System.Windows.Forms.Cursors.Default;
            lblQuery1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblQuery1.ForeColor = System.Drawing.SystemColors.Highlight;
            lblQuery1.Location = new System.Drawing.Point(15, 19);
            lblQuery1.Name = "lblQuery1";
            lblQuery1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblQuery1.Size = new System.Drawing.Size(59, 15);
            lblQuery1.TabIndex = 11;
            lblQuery1.Text = "Query By: ";
            // 
            // grdMembers
            // 
            grdMembers.AllowUserToAddRows = false;
            grdMembers.AllowUserToDeleteRows = false;
            grdMembers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdMembers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdMembers.Location = new System.Drawing.Point(18, 75);
            grdMembers.Name = "grdMembers";
            grdMembers.ReadOnly = true;
            grdMembers.Size = new System.Drawing.Size(718, 333);
            grdMembers.TabIndex = 21;
            grdMembers.Visible = false;
            // 
            // pbLoading
            // 
            pbLoading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pbLoading.Image = ProjectZipCode.Properties.Resources.ajax_loader;
            pbLoading.InitialImage = null;
            pbLoading.Location = new System.Drawing.Point(18, 75);
            pbLoading.Name = "pbLoading";
            pbLoading.Size = new System.Drawing.Size(106, 107);
            pbLoading.TabIndex = 22;
            pbLoading.TabStop = false;
            // 
            // frmView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Silver;
            ClientSize = new System.Drawing.Size(750, 454);
            Controls.Add(pbLoading);
            Controls.Add(grdMembers);
            Controls.Add(CmdExport);
            Controls.Add(CmdExit);
            Controls.Add(lblCount);
            Controls.Add(lblSort);
            Controls.Add(lblQuery);
            Controls.Add(Label1);
            Controls.Add(Lblquerylist);
            Controls.Add(lblCount1);
            Controls.Add(lblSort1);
            Controls.Add(lblQuery1);
            Name = "frmView";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "View";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(frmView_Load);
            ((System.ComponentModel.ISupportInitialize)grdMembers).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbLoading).EndInit();
            ResumeLayout(false);
        }
    }
}
