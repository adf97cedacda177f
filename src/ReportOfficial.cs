/*
 * Displays a local RDLC report that is embedded as a resource. On Load, it queries the shared
 * connection for leg rows joined with their state and level names. It fills a Totals table with
 * the result, then swaps that table into the binding source that feeds the report's "totals" data
 * source and refreshes the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;


namespace ProjectZipCode
{
    public class ReportOfficial : Form
    {
        private IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private BindingSource TotalsBindingSource;
        private Report_official_xsd Report_official_xsd;

        public ReportOfficial()
        {
            InitializeComponent();
        }

        private void Report_Official_Load(object sender, EventArgs e)
        {
            var table = new DataTable("Totals");
            reportViewer1.DocumentMapWidth = 150;
            try
            {
                // Rows are ordered by level id and then by full name, and the aliases legfull and
                // statefull become column names in the filled table.
                var adaptor    = new SqlCeDataAdapter("SELECT LEG.FULLNAME as legfull, LEG.MEMCOUNT, States.FullName as statefull, Type.Leveltext FROM Type INNER JOIN (States INNER JOIN leg ON States.statenum = leg.STATE) ON Type.Levelid = LEG.TYPE order by Type.levelid,LEG.FULLNAME  ", Program.PZCDatabaseConnection);
                adaptor.Fill(table);
                // This replaces the typed dataset set in InitializeComponent with the freshly
                // filled table.
                TotalsBindingSource.DataSource = table;
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with an unfilled report.
                MessageBox.Show("Failed to load the report: " + ex.Message);
            }
        }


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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.Report_official_xsd = new ProjectZipCode.Report_official_xsd();
            this.TotalsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Report_official_xsd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "totals";
            reportDataSource1.Value = this.TotalsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DisplayName = "Official Report";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "ProjectZipCode.Report_Official.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(693, 500);
            this.reportViewer1.TabIndex = 0;
            // 
            // Report_official_xsd
            // 
            this.Report_official_xsd.DataSetName = "Report_official_xsd";
            this.Report_official_xsd.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TotalsBindingSource
            // 
            this.TotalsBindingSource.DataMember = "Totals";
            this.TotalsBindingSource.DataSource = this.Report_official_xsd;
            // 
            // ReportOfficial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 500);
            this.Controls.Add(this.reportViewer1);
            this.Name = "ReportOfficial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Official Report ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Report_Official_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Report_official_xsd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
