/*
 * Shows a district strength report in a maximised window through a ReportViewer that renders an
 * embedded RDLC report. The report reads its "totals" data source from TotalsBindingSource. On
 * load, a SQL CE query joins LDCODE rows with their state name and level text, ordered by district
 * code, and the resulting table replaces the binding source's data before the report refreshes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Data.SqlServerCe;
using Microsoft.Reporting.WinForms;

namespace ProjectZipCode
{
    public class Report_Strength : Form
    {
        private IContainer components;
        private ReportViewer reportViewer1;
        private Report_Strength_xsd strengthtotals;
        private BindingSource TotalsBindingSource;
        private Report_Strength_xsd Report_Strength_xsd;

        public Report_Strength()
        {
            InitializeComponent();
        }

        private void Report_Strength_Load(object sender, EventArgs e)
        {
            // Named "Totals", the same name the designer uses as the binding source's DataMember.
            DataTable table = new DataTable("Totals");

            reportViewer1.DocumentMapWidth = 150;

            try
            {
                SqlCeDataAdapter mySqlCeDataAdapter = new SqlCeDataAdapter("SELECT LDCODE.*, States.FullName, Type.Leveltext FROM Type INNER JOIN (States INNER JOIN LDCODE ON States.statenum = LDCODE.STATE) ON Type.Levelid = LDCODE.TYPE order by districtcode", Program.PZCDatabaseConnection);

                mySqlCeDataAdapter.Fill(table);
                // The report's data source points at this binding source, so swapping in the
                // filled table is how the queried rows reach the report.
                TotalsBindingSource.DataSource = table; //Assign DataTable to BindingSource

                reportViewer1.RefreshReport();
            }
            catch (Exception)
            {
                // Any exception, from the query or the refresh, ends up here, and the report is
                // not refreshed.
                MessageBox.Show("Failed to connect to data source");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the binding source created with it in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            this.TotalsBindingSource = new BindingSource(this.components);
            this.strengthtotals = new Report_Strength_xsd();
            this.reportViewer1 = new ReportViewer();
            this.Report_Strength_xsd = new Report_Strength_xsd();
            ((ISupportInitialize)(this.TotalsBindingSource)).BeginInit();
            ((ISupportInitialize)(this.strengthtotals)).BeginInit();
            ((ISupportInitialize)(this.Report_Strength_xsd)).BeginInit();
            this.SuspendLayout();
            // 
            // TotalsBindingSource
            // 
            this.TotalsBindingSource.DataMember = "Totals";
            this.TotalsBindingSource.DataSource = this.strengthtotals;
            // 
            // strengthtotals
            // 
            this.strengthtotals.DataSetName = "Report_Strength_xsd";
            this.strengthtotals.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            reportDataSource1.Name = "totals";
            reportDataSource1.Value = this.TotalsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DisplayName = "Strength Report";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "ProjectZipCode.Report_Strength.rdlc";
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(705, 459);
            this.reportViewer1.TabIndex = 1;
            // 
            // Report_Strength_xsd
            // 
            this.Report_Strength_xsd.DataSetName = "Report_Strength_xsd";
            this.Report_Strength_xsd.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // Report_Strength
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(705, 459);
            this.Controls.Add(this.reportViewer1);
            this.Name = "Report_Strength";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "District Strength Report";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Report_Strength_Load);
            ((ISupportInitialize)(this.TotalsBindingSource)).EndInit();
            ((ISupportInitialize)(this.strengthtotals)).EndInit();
            ((ISupportInitialize)(this.Report_Strength_xsd)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
