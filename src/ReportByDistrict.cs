/*
 * Shows a local report of district totals, fed by the query in SQL run against
 * Program.PZCDatabaseConnection when the form loads. InitializeComponent connects the binding
 * source to the report as its "totals" data source and hooks the Load handler. SQL must therefore
 * be set before the form is shown. On load the fetched table replaces the designer dataset behind
 * the binding source, and the report is refreshed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Data.Common;
using System.ComponentModel;
using System.Resources;
using System.Data.SqlServerCe;

namespace ProjectZipCode
{
    /// <summary>
    /// ReportByDistrict.
    /// </summary>
    public class ReportByDistrict : Form
    {
        private System.ComponentModel.IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource TotalsBindingSource;
        /// <summary>
        /// Typed dataset that backs the binding source only until the load handler swaps it out.
        /// </summary>
        private Report_ByDistrict_xsd Report_ByDistrict_xsd;

        /// <summary>
        /// The SQL.
        /// </summary>
        public string SQL = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportByDistrict" /> class.
        /// </summary>
        public ReportByDistrict()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the ReportByDistrict control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ReportByDistrict_Load(object sender, System.EventArgs e)
        {
            DataTable table = new DataTable("Totals");
            this.reportViewer1.DocumentMapWidth = 150;
            try
            {
                // SQL is read only here, so changing it after the form has loaded does not rerun
                // the query.
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(this.SQL, Program.PZCDatabaseConnection);
                adapter.Fill(table);
                // Swapping the source lets the report's "totals" data source read the fetched
                // rows.
                this.TotalsBindingSource.DataSource = table;
                this.reportViewer1.RefreshReport();
            }
            catch (System.Exception)
            {
                // Any failure in the query or the refresh ends here, with a generic message and
                // the report left unfilled.
                MessageBox.Show("Failed to connect to data source");
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                // The container owns the binding source, so it is released here.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportByDistrict));
            ReportDataSource reportDataSource1 = new ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.Report_ByDistrict_xsd = new ProjectZipCode.Report_ByDistrict_xsd();
            this.TotalsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Report_ByDistrict_xsd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            reportDataSource1.Name = "totals";
            reportDataSource1.Value = this.TotalsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DisplayName = "District Report";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "ProjectZipCode.Report_ByDistrict.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            // 
            // Report_ByDistrict_xsd
            // 
            this.Report_ByDistrict_xsd.DataSetName = "Report_ByDistrict_xsd";
            this.Report_ByDistrict_xsd.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TotalsBindingSource
            // 
            this.TotalsBindingSource.DataMember = "Totals";
            this.TotalsBindingSource.DataSource = this.Report_ByDistrict_xsd;
            // 
            // ReportByDistrict
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportViewer1);
            this.Name = "ReportByDistrict";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportByDistrict_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Report_ByDistrict_xsd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
