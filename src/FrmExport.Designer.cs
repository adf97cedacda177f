using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    public partial class FrmExport : System.Windows.Forms.Form
    {
        private string msFileLocation;
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        public System.Windows.Forms.TextBox Txtfileloc;
        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.ProgressBar ProgressBar1;
        public System.Windows.Forms.SaveFileDialog CommonDialog1Save;
        public System.Windows.Forms.Label lblProssing;
        public System.Windows.Forms.Label lblstart;
        public System.Windows.Forms.Button CmdFile;
        public System.Windows.Forms.Label lblstep3;
        public System.Windows.Forms.Label lblmid;
        public System.Windows.Forms.Label lblstep2;
        public System.Windows.Forms.ComboBox CmbQuery;
        public System.Windows.Forms.GroupBox Frame1;
        public System.Windows.Forms.Label lblend;
        public System.Windows.Forms.Button CmdExport;
        public System.Windows.Forms.Button CmdCancel;
        public System.Windows.Forms.Label lblStep1;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Txtfileloc = new System.Windows.Forms.TextBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.CommonDialog1Save = new System.Windows.Forms.SaveFileDialog();
            this.lblProssing = new System.Windows.Forms.Label();
            this.lblstart = new System.Windows.Forms.Label();
            this.CmdFile = new System.Windows.Forms.Button();
            this.lblstep3 = new System.Windows.Forms.Label();
            this.lblmid = new System.Windows.Forms.Label();
            this.lblstep2 = new System.Windows.Forms.Label();
            this.CmbQuery = new System.Windows.Forms.ComboBox();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.lblend = new System.Windows.Forms.Label();
            this.CmdExport = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.Frame1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Txtfileloc
            // 
            this.Txtfileloc.AcceptsReturn = true;
            this.Txtfileloc.BackColor = System.Drawing.SystemColors.Window;
            this.Txtfileloc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.Txtfileloc.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txtfileloc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Txtfileloc.Location = new System.Drawing.Point(21, 142);
            this.Txtfileloc.MaxLength = 0;
            this.Txtfileloc.Name = "Txtfileloc";
            this.Txtfileloc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Txtfileloc.Size = new System.Drawing.Size(233, 20);
            this.Txtfileloc.TabIndex = 2;
            this.Txtfileloc.TextChanged += new System.EventHandler(this.TxtFileLocation_TextChanged);
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(8, 40);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(313, 23);
            this.ProgressBar1.TabIndex = 5;
            this.ProgressBar1.Visible = false;
            // 
            // lblProssing
            // 
            this.lblProssing.BackColor = System.Drawing.SystemColors.Control;
            this.lblProssing.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProssing.Font = new System.Drawing.Font("Arial", 13.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProssing.ForeColor = System.Drawing.Color.Red;
            this.lblProssing.Location = new System.Drawing.Point(16, 24);
            this.lblProssing.Name = "lblProssing";
            this.lblProssing.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProssing.Size = new System.Drawing.Size(233, 33);
            this.lblProssing.TabIndex = 13;
            this.lblProssing.Text = "Processing...";
            this.lblProssing.Visible = false;
            // 
            // lblstart
            // 
            this.lblstart.BackColor = System.Drawing.SystemColors.Control;
            this.lblstart.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblstart.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblstart.Location = new System.Drawing.Point(8, 24);
            this.lblstart.Name = "lblstart";
            this.lblstart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblstart.Size = new System.Drawing.Size(233, 17);
            this.lblstart.TabIndex = 8;
            // 
            // CmdFile
            // 
            this.CmdFile.BackColor = System.Drawing.SystemColors.Control;
            this.CmdFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.CmdFile.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CmdFile.Location = new System.Drawing.Point(261, 142);
            this.CmdFile.Name = "CmdFile";
            this.CmdFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CmdFile.Size = new System.Drawing.Size(81, 25);
            this.CmdFile.TabIndex = 3;
            this.CmdFile.Text = "Create File";
            this.CmdFile.UseVisualStyleBackColor = false;
            this.CmdFile.Click += new System.EventHandler(this.CmdFile_Click);
            // 
            // lblstep3
            // 
            this.lblstep3.BackColor = System.Drawing.SystemColors.Control;
            this.lblstep3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblstep3.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstep3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblstep3.Location = new System.Drawing.Point(13, 190);
            this.lblstep3.Name = "lblstep3";
            this.lblstep3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblstep3.Size = new System.Drawing.Size(241, 25);
            this.lblstep3.TabIndex = 21;
            this.lblstep3.Text = "Step 3 - Export Data";
            // 
            // lblmid
            // 
            this.lblmid.BackColor = System.Drawing.SystemColors.Control;
            this.lblmid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblmid.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblmid.Location = new System.Drawing.Point(112, 24);
            this.lblmid.Name = "lblmid";
            this.lblmid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblmid.Size = new System.Drawing.Size(97, 17);
            this.lblmid.TabIndex = 7;
            this.lblmid.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblstep2
            // 
            this.lblstep2.BackColor = System.Drawing.SystemColors.Control;
            this.lblstep2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblstep2.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstep2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblstep2.Location = new System.Drawing.Point(13, 118);
            this.lblstep2.Name = "lblstep2";
            this.lblstep2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblstep2.Size = new System.Drawing.Size(241, 25);
            this.lblstep2.TabIndex = 20;
            this.lblstep2.Text = "Step 2 - Create Output File";
            // 
            // CmbQuery
            // 
            this.CmbQuery.BackColor = System.Drawing.SystemColors.Window;
            this.CmbQuery.Cursor = System.Windows.Forms.Cursors.Default;
            this.CmbQuery.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbQuery.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CmbQuery.Location = new System.Drawing.Point(21, 46);
            this.CmbQuery.Name = "CmbQuery";
            this.CmbQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CmbQuery.Size = new System.Drawing.Size(281, 22);
            this.CmbQuery.TabIndex = 1;
            this.CmbQuery.Text = "Select Export Data";
            this.CmbQuery.SelectedIndexChanged += new System.EventHandler(this.CmbQuery_SelectedIndexChanged);
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.Controls.Add(this.ProgressBar1);
            this.Frame1.Controls.Add(this.lblProssing);
            this.Frame1.Controls.Add(this.lblstart);
            this.Frame1.Controls.Add(this.lblmid);
            this.Frame1.Controls.Add(this.lblend);
            this.Frame1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Frame1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.Frame1.Location = new System.Drawing.Point(21, 214);
            this.Frame1.Name = "Frame1";
            this.Frame1.Padding = new System.Windows.Forms.Padding(0);
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(329, 81);
            this.Frame1.TabIndex = 17;
            this.Frame1.TabStop = false;
            this.Frame1.Text = "Output Progress";
            // 
            // lblend
            // 
            this.lblend.BackColor = System.Drawing.SystemColors.Control;
            this.lblend.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblend.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblend.Location = new System.Drawing.Point(216, 24);
            this.lblend.Name = "lblend";
            this.lblend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblend.Size = new System.Drawing.Size(97, 17);
            this.lblend.TabIndex = 6;
            this.lblend.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CmdExport
            // 
            this.CmdExport.BackColor = System.Drawing.SystemColors.Control;
            this.CmdExport.Cursor = System.Windows.Forms.Cursors.Default;
            this.CmdExport.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CmdExport.Location = new System.Drawing.Point(197, 302);
            this.CmdExport.Name = "CmdExport";
            this.CmdExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CmdExport.Size = new System.Drawing.Size(73, 25);
            this.CmdExport.TabIndex = 4;
            this.CmdExport.Text = "Export";
            this.CmdExport.UseVisualStyleBackColor = false;
            this.CmdExport.Click += new System.EventHandler(this.CmdExport_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.CmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CmdCancel.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CmdCancel.Location = new System.Drawing.Point(277, 302);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CmdCancel.Size = new System.Drawing.Size(73, 25);
            this.CmdCancel.TabIndex = 5;
            this.CmdCancel.Text = "Cancel";
            this.CmdCancel.UseVisualStyleBackColor = false;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.SystemColors.Control;
            this.lblStep1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStep1.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStep1.Location = new System.Drawing.Point(13, 22);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStep1.Size = new System.Drawing.Size(241, 25);
            this.lblStep1.TabIndex = 19;
            this.lblStep1.Text = "Step 1 - Select Output Data";
            // 
            // FrmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 348);
            this.Controls.Add(this.Txtfileloc);
            this.Controls.Add(this.CmdFile);
            this.Controls.Add(this.lblstep3);
            this.Controls.Add(this.lblstep2);
            this.Controls.Add(this.CmbQuery);
            this.Controls.Add(this.Frame1);
            this.Controls.Add(this.CmdExport);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.lblStep1);
            this.Name = "FrmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Data";
            this.Load += new System.EventHandler(this.FrmExport_Load);
            this.Frame1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
