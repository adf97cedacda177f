namespace ProjectZipCode
{
    partial class ReportOfficial
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.report_official_xsd = new ProjectZipCode.Report_official_xsd();
            this.totalsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.report_official_xsd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "totals";
            reportDataSource1.Value = this.totalsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DisplayName = "Official Report";
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "ProjectZipCode.Report_Official.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(693, 500);
            this.reportViewer1.TabIndex = 0;
            // 
            // report_official_xsd
            // 
            this.report_official_xsd.DataSetName = "Report_official_xsd";
            this.report_official_xsd.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // totalsBindingSource
            // 
            this.totalsBindingSource.DataMember = "Totals";
            this.totalsBindingSource.DataSource = this.report_official_xsd;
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
            ((System.ComponentModel.ISupportInitialize)(this.report_official_xsd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource totalsBindingSource;
        private Report_official_xsd report_official_xsd;
    }
}
