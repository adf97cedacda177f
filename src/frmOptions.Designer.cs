using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
	public class frmOptions : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		private bool bLoading;

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.TextBox txtDataGen;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.TextBox txtClientConnectionString;
		public System.Windows.Forms.TextBox txtMapped;
		public System.Windows.Forms.GroupBox Frame3;
		public System.Windows.Forms.GroupBox Frame2;
		public System.Windows.Forms.TextBox Txtlocked;
		public System.Windows.Forms.Label Label4;
		public System.Windows.Forms.Label Label3;
		public System.Windows.Forms.TextBox txtLocalOutputTableName;
		public System.Windows.Forms.Button cmdApply;
		public System.Windows.Forms.GroupBox Frame7;
		public System.Windows.Forms.TextBox txtURL;
		public System.Windows.Forms.GroupBox Frame6;
		public System.Windows.Forms.ListBox lstFieldMappings;
		public System.Windows.Forms.GroupBox Frame5;
		public System.Windows.Forms.TextBox txtLocalTableName;
		public System.Windows.Forms.GroupBox Frame4;
		public System.Windows.Forms.Label Label2;

		public frmOptions()
		{
			InitializeComponent();
		}

		private void cmdApply_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor.Current = Cursors.WaitCursor;

			Program.PoMapping.PZCURL = txtURL.Text.Trim();

			Program.PoMapping.SetAppSettings();

			Cursor.Current = Cursors.Default;
			this.Close();
		}

		private void frmOptions_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			bLoading = true;
			string strLine = null;
			this.Text = Application.ProductName + " - Options";

			if (Program.PoMapping.DataFieldsMapped)
			{
				txtMapped.Text = "True";
			}
			else
			{
				txtMapped.Text = "False";
			}

			if (Program.PoMapping.ClientImported)
			{
				txtDataGen.Text = "True";
			}
			else
			{
				txtDataGen.Text = "False";
			}

			//GET CLIENT CONNECTIONSTRING
			txtClientConnectionString.Text = Program.PoMapping.ClientConnectionString;

			txtLocalTableName.Text = Program.PoMapping.ClientTableName;

			if (Program.PoMapping.ApplicationLocked)
			{
				Txtlocked.Text = "True";
			}
			else
			{
				Txtlocked.Text = "False";
			}

			lstFieldMappings.Items.Clear();
			foreach (var mapping in Program.PoMapping.FieldMapping)
			{
				strLine = mapping.Key + " = " + mapping.Value;

				if (!strLine.Contains("LDSLogInURL"))
				{
					lstFieldMappings.Items.Add(strLine);
				}
			}

			txtURL.Text = Program.PoMapping.PZCURL;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtDataGen = new System.Windows.Forms.TextBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txtClientConnectionString = new System.Windows.Forms.TextBox();
			this.txtMapped = new System.Windows.Forms.TextBox();
			this.Frame3 = new System.Windows.Forms.GroupBox();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.Txtlocked = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtLocalOutputTableName = new System.Windows.Forms.TextBox();
			this.cmdApply = new System.Windows.Forms.Button();
			this.Frame7 = new System.Windows.Forms.GroupBox();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.Frame6 = new System.Windows.Forms.GroupBox();
			this.lstFieldMappings = new System.Windows.Forms.ListBox();
			this.Frame5 = new System.Windows.Forms.GroupBox();
			this.txtLocalTableName = new System.Windows.Forms.TextBox();
			this.Frame4 = new System.Windows.Forms.GroupBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Frame3.SuspendLayout();
			this.Frame2.SuspendLayout();
			this.Frame7.SuspendLayout();
			this.Frame6.SuspendLayout();
			this.Frame5.SuspendLayout();
			this.Frame4.SuspendLayout();
			this.SuspendLayout();
			//
			//txtDataGen
			//
			this.txtDataGen.AcceptsReturn = true;
			this.txtDataGen.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.txtDataGen.Cursor = Cursors.IBeam;
			this.txtDataGen.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDataGen.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDataGen.Location = new System.Drawing.Point(129, 271);
			this.txtDataGen.MaxLength = 0;
			this.txtDataGen.Name = "txtDataGen";
			this.txtDataGen.ReadOnly = true;
			this.txtDataGen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDataGen.Size = new System.Drawing.Size(83, 20);
			this.txtDataGen.TabIndex = 21;
			//
			//txtClientConnectionString
			//
			this.txtClientConnectionString.AcceptsReturn = true;
			this.txtClientConnectionString.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.txtClientConnectionString.Cursor = Cursors.IBeam;
			this.txtClientConnectionString.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtClientConnectionString.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtClientConnectionString.Location = new System.Drawing.Point(20, 16);
			this.txtClientConnectionString.MaxLength = 0;
			this.txtClientConnectionString.Multiline = true;
			this.txtClientConnectionString.Name = "txtClientConnectionString";
			this.txtClientConnectionString.ReadOnly = true;
			this.txtClientConnectionString.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtClientConnectionString.Size = new System.Drawing.Size(283, 57);
			this.txtClientConnectionString.TabIndex = 2;
			//
			//txtMapped
			//
			this.txtMapped.AcceptsReturn = true;
			this.txtMapped.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.txtMapped.Cursor = Cursors.IBeam;
			this.txtMapped.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtMapped.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtMapped.Location = new System.Drawing.Point(128, 247);
			this.txtMapped.MaxLength = 0;
			this.txtMapped.Name = "txtMapped";
			this.txtMapped.ReadOnly = true;
			this.txtMapped.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtMapped.Size = new System.Drawing.Size(83, 20);
			this.txtMapped.TabIndex = 19;
			//
			//Frame3
			//
			this.Frame3.BackColor = System.Drawing.SystemColors.Control;
			this.Frame3.Controls.Add(this.txtClientConnectionString);
			this.Frame3.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame3.Location = new System.Drawing.Point(12, 9);
			this.Frame3.Name = "Frame3";
			this.Frame3.Padding = new System.Windows.Forms.Padding(0);
			this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame3.Size = new System.Drawing.Size(315, 83);
			this.Frame3.TabIndex = 17;
			this.Frame3.TabStop = false;
			this.Frame3.Text = "Client Database Connectionstring:";
			//
			//Frame2
			//
			this.Frame2.BackColor = System.Drawing.SystemColors.Control;
			this.Frame2.Controls.Add(this.Txtlocked);
			this.Frame2.Controls.Add(this.Label4);
			this.Frame2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(338, 247);
			this.Frame2.Name = "Frame2";
			this.Frame2.Padding = new System.Windows.Forms.Padding(0);
			this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame2.Size = new System.Drawing.Size(245, 59);
			this.Frame2.TabIndex = 16;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "Application Lock";
			//
			//Txtlocked
			//
			this.Txtlocked.AcceptsReturn = true;
			this.Txtlocked.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.Txtlocked.Cursor = Cursors.IBeam;
			this.Txtlocked.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Txtlocked.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Txtlocked.Location = new System.Drawing.Point(134, 21);
			this.Txtlocked.MaxLength = 0;
			this.Txtlocked.Name = "Txtlocked";
			this.Txtlocked.ReadOnly = true;
			this.Txtlocked.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Txtlocked.Size = new System.Drawing.Size(81, 20);
			this.Txtlocked.TabIndex = 17;
			//
			//Label4
			//
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Cursor = Cursors.Default;
			this.Label4.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(28, 24);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(137, 17);
			this.Label4.TabIndex = 16;
			this.Label4.Text = "Application Locked =";
			//
			//Label3
			//
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.Cursor = Cursors.Default;
			this.Label3.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new System.Drawing.Point(18, 273);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(115, 21);
			this.Label3.TabIndex = 20;
			this.Label3.Text = "Dataset Generated = ";
			//
			//txtLocalOutputTableName
			//
			this.txtLocalOutputTableName.AcceptsReturn = true;
			this.txtLocalOutputTableName.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.txtLocalOutputTableName.Cursor = Cursors.IBeam;
			this.txtLocalOutputTableName.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtLocalOutputTableName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLocalOutputTableName.Location = new System.Drawing.Point(26, 24);
			this.txtLocalOutputTableName.MaxLength = 0;
			this.txtLocalOutputTableName.Name = "txtLocalOutputTableName";
			this.txtLocalOutputTableName.ReadOnly = true;
			this.txtLocalOutputTableName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLocalOutputTableName.Size = new System.Drawing.Size(281, 20);
			this.txtLocalOutputTableName.TabIndex = 8;
			//
			//cmdApply
			//
			this.cmdApply.BackColor = System.Drawing.SystemColors.Control;
			this.cmdApply.Cursor = Cursors.Default;
			this.cmdApply.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdApply.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdApply.Location = new System.Drawing.Point(518, 393);
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdApply.Size = new System.Drawing.Size(67, 25);
			this.cmdApply.TabIndex = 26;
			this.cmdApply.Text = "&Apply";
			this.cmdApply.UseVisualStyleBackColor = false;
			this.cmdApply.Click += this.cmdApply_Click;
			//
			//Frame7
			//
			this.Frame7.BackColor = System.Drawing.SystemColors.Control;
			this.Frame7.Controls.Add(this.txtURL);
			this.Frame7.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Frame7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame7.Location = new System.Drawing.Point(8, 321);
			this.Frame7.Name = "Frame7";
			this.Frame7.Padding = new System.Windows.Forms.Padding(0);
			this.Frame7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame7.Size = new System.Drawing.Size(577, 59);
			this.Frame7.TabIndex = 25;
			this.Frame7.TabStop = false;
			this.Frame7.Text = "Project Zip Code Startup URL:";
			//
			//txtURL
			//
			this.txtURL.AcceptsReturn = true;
			this.txtURL.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
			this.txtURL.Cursor = Cursors.IBeam;
			this.txtURL.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtURL.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtURL.Location = new System.Drawing.Point(26, 26);
			this.txtURL.MaxLength = 0;
			this.txtURL.Name = "txtURL";
			this.txtURL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtURL.Size = new System.Drawing.Size(551, 20);
			this.txtURL.TabIndex = 14;
			//
			//Frame6
			//
			this.Frame6.BackColor = System.Drawing.SystemColors.Control;
			this.Frame6.Controls.Add(this.lstFieldMappings);
			this.Frame6.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Frame6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame6.Location = new System.Drawing.Point(338, 7);
			this.Frame6.Name = "Frame6";
			this.Frame6.Padding = new System.Windows.Forms.Padding(0);
			this.Frame6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame6.Size = new System.Drawing.Size(245, 229);
			this.Frame6.TabIndex = 24;
			this.Frame6.TabStop = false;
			this.Frame6.Text = "Field Mappings:";
			//
			//lstFieldMappings
			//
			this.lstFieldMappings.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			this.lstFieldMappings.Cursor = Cursors.Default;
			this.lstFieldMappings.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lstFieldMappings.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstFieldMappings.ItemHeight = 14;
			this.lstFieldMappings.Location = new System.Drawing.Point(26, 18);
			this.lstFieldMappings.Name = "lstFieldMappings";
			this.lstFieldMappings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstFieldMappings.Size = new System.Drawing.Size(219, 200);
			this.lstFieldMappings.TabIndex = 12;
			//
			//Frame5
			//
			this.Frame5.BackColor = System.Drawing.SystemColors.Control;
			this.Frame5.Controls.Add(this.txtLocalTableName);
			this.Frame5.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Frame5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame5.Location = new System.Drawing.Point(12, 105);
			this.Frame5.Name = "Frame5";
			this.Frame5.Padding = new System.Windows.Forms.Padding(0);
			this.Frame5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame5.Size = new System.Drawing.Size(307, 59);
			this.Frame5.TabIndex = 23;
			this.Frame5.TabStop = false;
			this.Frame5.Text = "Client Membership Table Name:";
			//
			//txtLocalTableName
			//
			this.txtLocalTableName.AcceptsReturn = true;
			this.txtLocalTableName.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.txtLocalTableName.Cursor = Cursors.IBeam;
			this.txtLocalTableName.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtLocalTableName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLocalTableName.Location = new System.Drawing.Point(26, 24);
			this.txtLocalTableName.MaxLength = 0;
			this.txtLocalTableName.Name = "txtLocalTableName";
			this.txtLocalTableName.ReadOnly = true;
			this.txtLocalTableName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLocalTableName.Size = new System.Drawing.Size(281, 20);
			this.txtLocalTableName.TabIndex = 10;
			//
			//Frame4
			//
			this.Frame4.BackColor = System.Drawing.SystemColors.Control;
			this.Frame4.Controls.Add(this.txtLocalOutputTableName);
			this.Frame4.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Frame4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame4.Location = new System.Drawing.Point(12, 177);
			this.Frame4.Name = "Frame4";
			this.Frame4.Padding = new System.Windows.Forms.Padding(0);
			this.Frame4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame4.Size = new System.Drawing.Size(307, 59);
			this.Frame4.TabIndex = 22;
			this.Frame4.TabStop = false;
			this.Frame4.Text = "Local Output Table Name:";
			//
			//Label2
			//
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = Cursors.Default;
			this.Label2.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(18, 249);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(89, 21);
			this.Label2.TabIndex = 18;
			this.Label2.Text = "Data Mapped = ";
			//
			//frmOptions
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(599, 433);
			this.Controls.Add(this.txtDataGen);
			this.Controls.Add(this.txtMapped);
			this.Controls.Add(this.Frame3);
			this.Controls.Add(this.Frame2);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.cmdApply);
			this.Controls.Add(this.Frame7);
			this.Controls.Add(this.Frame6);
			this.Controls.Add(this.Frame5);
			this.Controls.Add(this.Frame4);
			this.Controls.Add(this.Label2);
			this.Name = "frmOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += this.frmOptions_Load;
			this.Frame3.ResumeLayout(false);
			this.Frame3.PerformLayout();
			this.Frame2.ResumeLayout(false);
			this.Frame2.PerformLayout();
			this.Frame7.ResumeLayout(false);
			this.Frame7.PerformLayout();
			this.Frame6.ResumeLayout(false);
			this.Frame5.ResumeLayout(false);
			this.Frame5.PerformLayout();
			this.Frame4.ResumeLayout(false);
			this.Frame4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
