using System;
using System.Windows.Forms;
using System.Drawing;

namespace ProjectZipCode
{
	partial class FrmMapping : Form
	{
		#region "Windows Form Designer generated code"
		///<summary>
		///Required designer variable.
		///</summary>

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
        public ComboBox cboID;
        public ComboBox cboFirst;
        public ComboBox cboMiddle;
        public ComboBox cboLast;
        public ComboBox cboAddress1;
        public ComboBox cboCity;
        public ToolTip ToolTip1;
        public ComboBox cboAddress2;
        public ComboBox cboState;
        public ComboBox cboZip;
        public ComboBox cboPhone;
        public System.Windows.Forms.TextBox txtTableName;
        public Label Label15;
        public Label Label3;
        public Label Label2;
        public Label Label1;
        public Label Label14;
        public Button cmdFindFields;
        public Button cmdback;
        public Button cmdExit;
        public Label Label13;
        public Button cmdContinue;
        public GroupBox Frame1;
        public Label _lblFieldName_0;
        public Label _lblFieldName_1;
        public Label _lblFieldName_2;
        public Label _lblFieldName_3;
        public Label _lblFieldName_4;
        public Label _lblFieldName_5;
        public Label _lblFieldName_6;
        public Label _lblFieldName_7;
        public Label _lblFieldName_8;
        public Label _lblFieldName_9;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMapping));
            cboID = new ComboBox();
            cboFirst = new ComboBox();
            cboMiddle = new ComboBox();
            cboLast = new ComboBox();
            cboAddress1 = new ComboBox();
            cboCity = new ComboBox();
            ToolTip1 = new ToolTip(components);
            cboAddress2 = new ComboBox();
            cboState = new ComboBox();
            cboZip = new ComboBox();
            cboPhone = new ComboBox();
            txtTableName = new TextBox();
            Label15 = new Label();
            Label3 = new Label();
            Label2 = new Label();
            Label1 = new Label();
            Label14 = new Label();
            cmdFindFields = new Button();
            cmdback = new Button();
            cmdExit = new Button();
            Label13 = new Label();
            cmdContinue = new Button();
            Frame1 = new GroupBox();
            _lblFieldName_0 = new Label();
            _lblFieldName_1 = new Label();
            _lblFieldName_2 = new Label();
            _lblFieldName_3 = new Label();
            _lblFieldName_4 = new Label();
            _lblFieldName_5 = new Label();
            _lblFieldName_6 = new Label();
            _lblFieldName_7 = new Label();
            _lblFieldName_8 = new Label();
            _lblFieldName_9 = new Label();
            Frame1.SuspendLayout();
            SuspendLayout();
            // 
            // cboID
            // 
            cboID.BackColor = SystemColors.Window;
            cboID.Cursor = Cursors.Default;
            cboID.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboID.ForeColor = SystemColors.WindowText;
            cboID.Location = new Point(96, 26);
            cboID.Name = "cboID";
            cboID.RightToLeft = RightToLeft.No;
            cboID.Size = new Size(147, 22);
            cboID.TabIndex = 12;
            // 
            // cboFirst
            // 
            cboFirst.BackColor = SystemColors.Window;
            cboFirst.Cursor = Cursors.Default;
            cboFirst.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboFirst.ForeColor = SystemColors.WindowText;
            cboFirst.Location = new Point(96, 54);
            cboFirst.Name = "cboFirst";
            cboFirst.RightToLeft = RightToLeft.No;
            cboFirst.Size = new Size(147, 22);
            cboFirst.TabIndex = 11;
            // 
            // cboMiddle
            // 
            cboMiddle.BackColor = SystemColors.Window;
            cboMiddle.Cursor = Cursors.Default;
            cboMiddle.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboMiddle.ForeColor = SystemColors.WindowText;
            cboMiddle.Location = new Point(96, 82);
            cboMiddle.Name = "cboMiddle";
            cboMiddle.RightToLeft = RightToLeft.No;
            cboMiddle.Size = new Size(147, 22);
            cboMiddle.TabIndex = 10;
            // 
            // cboLast
            // 
            cboLast.BackColor = SystemColors.Window;
            cboLast.Cursor = Cursors.Default;
            cboLast.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboLast.ForeColor = SystemColors.WindowText;
            cboLast.Location = new Point(96, 110);
            cboLast.Name = "cboLast";
            cboLast.RightToLeft = RightToLeft.No;
            cboLast.Size = new Size(147, 22);
            cboLast.TabIndex = 9;
            // 
            // cboAddress1
            // 
            cboAddress1.BackColor = Color.FromArgb(255, 192, 192);
            cboAddress1.Cursor = Cursors.Default;
            cboAddress1.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboAddress1.ForeColor = SystemColors.WindowText;
            cboAddress1.Location = new Point(352, 26);
            cboAddress1.Name = "cboAddress1";
            cboAddress1.RightToLeft = RightToLeft.No;
            cboAddress1.Size = new Size(147, 22);
            cboAddress1.TabIndex = 8;
            // 
            // cboCity
            // 
            cboCity.BackColor = Color.FromArgb(255, 192, 192);
            cboCity.Cursor = Cursors.Default;
            cboCity.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboCity.ForeColor = SystemColors.WindowText;
            cboCity.Location = new Point(352, 84);
            cboCity.Name = "cboCity";
            cboCity.RightToLeft = RightToLeft.No;
            cboCity.Size = new Size(147, 22);
            cboCity.TabIndex = 6;
            // 
            // cboAddress2
            // 
            cboAddress2.BackColor = SystemColors.Window;
            cboAddress2.Cursor = Cursors.Default;
            cboAddress2.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboAddress2.ForeColor = SystemColors.WindowText;
            cboAddress2.Location = new Point(352, 54);
            cboAddress2.Name = "cboAddress2";
            cboAddress2.RightToLeft = RightToLeft.No;
            cboAddress2.Size = new Size(147, 22);
            cboAddress2.TabIndex = 7;
            // 
            // cboState
            // 
            cboState.BackColor = Color.FromArgb(255, 192, 192);
            cboState.Cursor = Cursors.Default;
            cboState.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboState.ForeColor = SystemColors.WindowText;
            cboState.Location = new Point(352, 114);
            cboState.Name = "cboState";
            cboState.RightToLeft = RightToLeft.No;
            cboState.Size = new Size(147, 22);
            cboState.TabIndex = 5;
            // 
            // cboZip
            // 
            cboZip.BackColor = SystemColors.Window;
            cboZip.Cursor = Cursors.Default;
            cboZip.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboZip.ForeColor = SystemColors.WindowText;
            cboZip.Location = new Point(352, 144);
            cboZip.Name = "cboZip";
            cboZip.RightToLeft = RightToLeft.No;
            cboZip.Size = new Size(147, 22);
            cboZip.TabIndex = 4;
            // 
            // cboPhone
            // 
            cboPhone.BackColor = SystemColors.Window;
            cboPhone.Cursor = Cursors.Default;
            cboPhone.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboPhone.ForeColor = SystemColors.WindowText;
            cboPhone.Location = new Point(96, 140);
            cboPhone.Name = "cboPhone";
            cboPhone.RightToLeft = RightToLeft.No;
            cboPhone.Size = new Size(147, 22);
            cboPhone.TabIndex = 3;
            // 
            // txtTableName
            // 
            txtTableName.AcceptsReturn = true;
            txtTableName.BackColor = SystemColors.Control;
            txtTableName.BorderStyle = BorderStyle.None;
            txtTableName.Cursor = Cursors.IBeam;
            txtTableName.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTableName.ForeColor = SystemColors.WindowText;
            txtTableName.Location = new Point(58, 17);
            txtTableName.MaxLength = 0;
            txtTableName.Name = "txtTableName";
            txtTableName.ReadOnly = true;
            txtTableName.RightToLeft = RightToLeft.No;
            txtTableName.Size = new Size(235, 13);
            txtTableName.TabIndex = 33;
            // 
            // Label15
            // 
            Label15.BackColor = SystemColors.Control;
            Label15.Cursor = Cursors.Default;
            Label15.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label15.ForeColor = Color.Red;
            Label15.Location = new Point(502, 116);
            Label15.Name = "Label15";
            Label15.RightToLeft = RightToLeft.No;
            Label15.Size = new Size(75, 21);
            Label15.TabIndex = 26;
            Label15.Text = "Required Field";
            // 
            // Label3
            // 
            Label3.BackColor = SystemColors.Control;
            Label3.Cursor = Cursors.Default;
            Label3.Font = new Font("Times New Roman", 12.0f, FontStyle.Italic, GraphicsUnit.Point, 0);
            Label3.ForeColor = Color.Red;
            Label3.Location = new Point(42, 257);
            Label3.Name = "Label3";
            Label3.RightToLeft = RightToLeft.No;
            Label3.Size = new Size(161, 25);
            Label3.TabIndex = 38;
            Label3.Text = "SAFE AND SECURE";
            // 
            // Label2
            // 
            Label2.BackColor = SystemColors.Control;
            Label2.Cursor = Cursors.Default;
            Label2.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label2.ForeColor = SystemColors.ControlText;
            Label2.Location = new Point(42, 281);
            Label2.Name = "Label2";
            Label2.RightToLeft = RightToLeft.No;
            Label2.Size = new Size(537, 57);
            Label2.TabIndex = 37;
            Label2.Text = resources.GetString("Label2.Text");
            // 
            // Label1
            // 
            Label1.BackColor = SystemColors.Control;
            Label1.Cursor = Cursors.Default;
            Label1.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(14, 17);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(39, 19);
            Label1.TabIndex = 32;
            Label1.Text = "Table:";
            // 
            // Label14
            // 
            Label14.BackColor = SystemColors.Control;
            Label14.Cursor = Cursors.Default;
            Label14.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label14.ForeColor = Color.Red;
            Label14.Location = new Point(502, 86);
            Label14.Name = "Label14";
            Label14.RightToLeft = RightToLeft.No;
            Label14.Size = new Size(75, 21);
            Label14.TabIndex = 25;
            Label14.Text = "Required Field";
            // 
            // cmdFindFields
            // 
            cmdFindFields.BackColor = SystemColors.Control;
            cmdFindFields.Cursor = Cursors.Default;
            cmdFindFields.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdFindFields.ForeColor = SystemColors.ControlText;
            cmdFindFields.Location = new Point(474, 17);
            cmdFindFields.Name = "cmdFindFields";
            cmdFindFields.RightToLeft = RightToLeft.No;
            cmdFindFields.Size = new Size(113, 25);
            cmdFindFields.TabIndex = 40;
            cmdFindFields.Text = "Auto Find Fields";
            cmdFindFields.UseVisualStyleBackColor = false;
            cmdFindFields.Click += new EventHandler(CmdFindFields_Click);
            // 
            // cmdback
            // 
            cmdback.BackColor = SystemColors.Control;
            cmdback.Cursor = Cursors.Default;
            cmdback.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdback.ForeColor = SystemColors.ControlText;
            cmdback.Location = new Point(322, 241);
            cmdback.Name = "cmdback";
            cmdback.RightToLeft = RightToLeft.No;
            cmdback.Size = new Size(71, 23);
            cmdback.TabIndex = 39;
            cmdback.Text = "&Back";
            cmdback.UseVisualStyleBackColor = false;
            cmdback.Click += new EventHandler(CmdBack_Click);
            // 
            // cmdExit
            // 
            cmdExit.BackColor = SystemColors.Control;
            cmdExit.Cursor = Cursors.Default;
            cmdExit.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdExit.ForeColor = SystemColors.ControlText;
            cmdExit.Location = new Point(394, 241);
            cmdExit.Name = "cmdExit";
            cmdExit.RightToLeft = RightToLeft.No;
            cmdExit.Size = new Size(71, 23);
            cmdExit.TabIndex = 36;
            cmdExit.Text = "&Exit";
            cmdExit.UseVisualStyleBackColor = false;
            cmdExit.Click += new EventHandler(CmdExit_Click);
            // 
            // Label13
            // 
            Label13.BackColor = SystemColors.Control;
            Label13.Cursor = Cursors.Default;
            Label13.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label13.ForeColor = Color.Red;
            Label13.Location = new Point(502, 28);
            Label13.Name = "Label13";
            Label13.RightToLeft = RightToLeft.No;
            Label13.Size = new Size(75, 21);
            Label13.TabIndex = 24;
            Label13.Text = "Required Field";
            // 
            // cmdContinue
            // 
            cmdContinue.BackColor = SystemColors.Control;
            cmdContinue.Cursor = Cursors.Default;
            cmdContinue.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdContinue.ForeColor = SystemColors.ControlText;
            cmdContinue.Location = new Point(234, 241);
            cmdContinue.Name = "cmdContinue";
            cmdContinue.RightToLeft = RightToLeft.No;
            cmdContinue.Size = new Size(87, 23);
            cmdContinue.TabIndex = 35;
            cmdContinue.Text = "&Continue";
            cmdContinue.UseVisualStyleBackColor = false;
            cmdContinue.Click += new EventHandler(CmdContinue_Click);
            // 
            // Frame1
            // 
            Frame1.BackColor = SystemColors.Control;
            Frame1.Controls.Add(cboID);
            Frame1.Controls.Add(cboFirst);
            Frame1.Controls.Add(cboMiddle);
            Frame1.Controls.Add(cboLast);
            Frame1.Controls.Add(cboAddress1);
            Frame1.Controls.Add(cboAddress2);
            Frame1.Controls.Add(cboCity);
            Frame1.Controls.Add(cboState);
            Frame1.Controls.Add(cboZip);
            Frame1.Controls.Add(cboPhone);
            Frame1.Controls.Add(Label15);
            Frame1.Controls.Add(Label14);
            Frame1.Controls.Add(Label13);
            Frame1.Controls.Add(_lblFieldName_0);
            Frame1.Controls.Add(_lblFieldName_1);
            Frame1.Controls.Add(_lblFieldName_2);
            Frame1.Controls.Add(_lblFieldName_3);
            Frame1.Controls.Add(_lblFieldName_4);
            Frame1.Controls.Add(_lblFieldName_5);
            Frame1.Controls.Add(_lblFieldName_6);
            Frame1.Controls.Add(_lblFieldName_7);
            Frame1.Controls.Add(_lblFieldName_8);
            Frame1.Controls.Add(_lblFieldName_9);
            Frame1.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Frame1.ForeColor = SystemColors.ControlText;
            Frame1.Location = new Point(10, 43);
            Frame1.Name = "Frame1";
            Frame1.Padding = new Padding(0);
            Frame1.RightToLeft = RightToLeft.No;
            Frame1.Size = new Size(585, 187);
            Frame1.TabIndex = 34;
            Frame1.TabStop = false;
            Frame1.Text = "Data Mapping:";
            // 
            // _lblFieldName_0
            // 
            _lblFieldName_0.BackColor = SystemColors.Control;
            _lblFieldName_0.Cursor = Cursors.Default;
            _lblFieldName_0.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_0.ForeColor = SystemColors.ControlText;
            _lblFieldName_0.Location = new Point(16, 30);
            _lblFieldName_0.Name = "_lblFieldName_0";
            _lblFieldName_0.RightToLeft = RightToLeft.No;
            _lblFieldName_0.Size = new Size(21, 13);
            _lblFieldName_0.TabIndex = 22;
            _lblFieldName_0.Text = "ID:";
            // 
            // _lblFieldName_1
            // 
            _lblFieldName_1.BackColor = SystemColors.Control;
            _lblFieldName_1.Cursor = Cursors.Default;
            _lblFieldName_1.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_1.ForeColor = SystemColors.ControlText;
            _lblFieldName_1.Location = new Point(16, 56);
            _lblFieldName_1.Name = "_lblFieldName_1";
            _lblFieldName_1.RightToLeft = RightToLeft.No;
            _lblFieldName_1.Size = new Size(74, 17);
            _lblFieldName_1.TabIndex = 21;
            _lblFieldName_1.Text = "First Name:";
            // 
            // _lblFieldName_2
            // 
            _lblFieldName_2.BackColor = SystemColors.Control;
            _lblFieldName_2.Cursor = Cursors.Default;
            _lblFieldName_2.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_2.ForeColor = SystemColors.ControlText;
            _lblFieldName_2.Location = new Point(16, 84);
            _lblFieldName_2.Name = "_lblFieldName_2";
            _lblFieldName_2.RightToLeft = RightToLeft.No;
            _lblFieldName_2.Size = new Size(75, 19);
            _lblFieldName_2.TabIndex = 20;
            _lblFieldName_2.Text = "Middle Initial:";
            // 
            // _lblFieldName_3
            // 
            _lblFieldName_3.BackColor = SystemColors.Control;
            _lblFieldName_3.Cursor = Cursors.Default;
            _lblFieldName_3.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_3.ForeColor = SystemColors.ControlText;
            _lblFieldName_3.Location = new Point(16, 112);
            _lblFieldName_3.Name = "_lblFieldName_3";
            _lblFieldName_3.RightToLeft = RightToLeft.No;
            _lblFieldName_3.Size = new Size(67, 19);
            _lblFieldName_3.TabIndex = 19;
            _lblFieldName_3.Text = "Last Name:";
            // 
            // _lblFieldName_4
            // 
            _lblFieldName_4.BackColor = SystemColors.Control;
            _lblFieldName_4.Cursor = Cursors.Default;
            _lblFieldName_4.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_4.ForeColor = SystemColors.ControlText;
            _lblFieldName_4.Location = new Point(256, 28);
            _lblFieldName_4.Name = "_lblFieldName_4";
            _lblFieldName_4.RightToLeft = RightToLeft.No;
            _lblFieldName_4.Size = new Size(83, 19);
            _lblFieldName_4.TabIndex = 18;
            _lblFieldName_4.Text = "Street Address:";
            // 
            // _lblFieldName_5
            // 
            _lblFieldName_5.BackColor = SystemColors.Control;
            _lblFieldName_5.Cursor = Cursors.Default;
            _lblFieldName_5.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_5.ForeColor = SystemColors.ControlText;
            _lblFieldName_5.Location = new Point(256, 58);
            _lblFieldName_5.Name = "_lblFieldName_5";
            _lblFieldName_5.RightToLeft = RightToLeft.No;
            _lblFieldName_5.Size = new Size(97, 23);
            _lblFieldName_5.TabIndex = 17;
            _lblFieldName_5.Text = "Street Address 2:";
            // 
            // _lblFieldName_6
            // 
            _lblFieldName_6.BackColor = SystemColors.Control;
            _lblFieldName_6.Cursor = Cursors.Default;
            _lblFieldName_6.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_6.ForeColor = SystemColors.ControlText;
            _lblFieldName_6.Location = new Point(256, 88);
            _lblFieldName_6.Name = "_lblFieldName_6";
            _lblFieldName_6.RightToLeft = RightToLeft.No;
            _lblFieldName_6.Size = new Size(75, 19);
            _lblFieldName_6.TabIndex = 16;
            _lblFieldName_6.Text = "City:";
            // 
            // _lblFieldName_7
            // 
            _lblFieldName_7.BackColor = SystemColors.Control;
            _lblFieldName_7.Cursor = Cursors.Default;
            _lblFieldName_7.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_7.ForeColor = SystemColors.ControlText;
            _lblFieldName_7.Location = new Point(256, 118);
            _lblFieldName_7.Name = "_lblFieldName_7";
            _lblFieldName_7.RightToLeft = RightToLeft.No;
            _lblFieldName_7.Size = new Size(37, 19);
            _lblFieldName_7.TabIndex = 15;
            _lblFieldName_7.Text = "State:";
            // 
            // _lblFieldName_8
            // 
            _lblFieldName_8.BackColor = SystemColors.Control;
            _lblFieldName_8.Cursor = Cursors.Default;
            _lblFieldName_8.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_8.ForeColor = SystemColors.ControlText;
            _lblFieldName_8.Location = new Point(256, 148);
            _lblFieldName_8.Name = "_lblFieldName_8";
            _lblFieldName_8.RightToLeft = RightToLeft.No;
            _lblFieldName_8.Size = new Size(53, 21);
            _lblFieldName_8.TabIndex = 14;
            _lblFieldName_8.Text = "Zip Code:";
            // 
            // _lblFieldName_9
            // 
            _lblFieldName_9.BackColor = SystemColors.Control;
            _lblFieldName_9.Cursor = Cursors.Default;
            _lblFieldName_9.Font = new Font("Arial", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblFieldName_9.ForeColor = SystemColors.ControlText;
            _lblFieldName_9.Location = new Point(16, 142);
            _lblFieldName_9.Name = "_lblFieldName_9";
            _lblFieldName_9.RightToLeft = RightToLeft.No;
            _lblFieldName_9.Size = new Size(79, 19);
            _lblFieldName_9.TabIndex = 13;
            _lblFieldName_9.Text = "Phone Number:";
            // 
            // FrmMapping
            // 
            AutoScaleDimensions = new SizeF(6.0f, 14.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(604, 355);
            Controls.Add(txtTableName);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(cmdFindFields);
            Controls.Add(cmdback);
            Controls.Add(cmdExit);
            Controls.Add(cmdContinue);
            Controls.Add(Frame1);
            Font = new Font("Arial", 8.0f);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Location = new Point(205, 56);
            Name = "FrmMapping";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Mapping";
            Load += new EventHandler(FrmMapping_Load);
            Frame1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
		#endregion
	}
}
