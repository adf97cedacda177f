namespace ProjectZipCode
{
    partial class ReportStrength
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.TotalsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.strengthtotals = new Report_Strength_xsd();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.Report_Strength_xsd = new Report_Strength_xsd();
            ((System.ComponentModel.ISupportInitialize)(this.TotalsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strengthtotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_Strength_xsd)).BeginInit();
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
            this.strengthtotals.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "totals";
            reportDataSource1.Value = this.TotalsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DisplayName = "Strength Report";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "ProjectZipCode.Report_Strength.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(705, 459);
            this.reportViewer1.TabIndex = 1;
            // 
            // Report_Strength_xsd
            // 
            this.Report_Strength_xsd.DataSetName = "Report_Strength_xsd";
            this.Report_Strength_xsd.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ReportStrength
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 459);
            this.Controls.Add(this.reportViewer1);
            this.Name = "ReportStrength";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "District Strength Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportStrength_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TotalsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strengthtotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_Strength_xsd)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private Report_Strength_xsd strengthtotals;
        private System.Windows.Forms.BindingSource TotalsBindingSource;
        private Report_Strength_xsd Report_Strength_xsd;
    }
}
