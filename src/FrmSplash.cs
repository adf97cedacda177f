using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    /// <summary>
    /// Start-up screen: shows the product, copyright and version, and closes itself after a moment
    /// or on a click.
    /// </summary>
    public class FrmSplash : Form
    {
        private IContainer components;
        public Label lblProductName;
        public Label lblCopyright;
        public Label lblVersion;
        public Timer tmrClose;

        public FrmSplash()
        {
            InitializeComponent();
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            lblProductName.Text = Application.ProductName;
            lblCopyright.Text = Program.Copyright;
            lblVersion.Text = Program.Version;
            tmrClose.Start();
        }

        private void FrmSplash_Click(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from raising another Tick on the closing form.
            tmrClose.Stop();
            Close();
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
            components = new Container();
            lblProductName = new Label();
            lblCopyright = new Label();
            lblVersion = new Label();
            tmrClose = new Timer(components);
            SuspendLayout();
            lblProductName.BackColor = SystemColors.Control;
            lblProductName.Font = new Font("Arial", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProductName.ForeColor = SystemColors.ControlText;
            lblProductName.Location = new Point(20, 30);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new Size(360, 40);
            lblProductName.TabIndex = 0;
            lblProductName.TextAlign = ContentAlignment.MiddleCenter;
            lblProductName.Click += FrmSplash_Click;
            lblCopyright.BackColor = SystemColors.Control;
            lblCopyright.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCopyright.ForeColor = SystemColors.ControlText;
            lblCopyright.Location = new Point(20, 100);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new Size(360, 20);
            lblCopyright.TabIndex = 1;
            lblCopyright.TextAlign = ContentAlignment.MiddleCenter;
            lblCopyright.Click += FrmSplash_Click;
            lblVersion.BackColor = SystemColors.Control;
            lblVersion.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVersion.ForeColor = SystemColors.ControlText;
            lblVersion.Location = new Point(20, 125);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(360, 20);
            lblVersion.TabIndex = 2;
            lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            lblVersion.Click += FrmSplash_Click;
            tmrClose.Interval = 2000;
            tmrClose.Tick += FrmSplash_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(400, 170);
            Controls.Add(lblProductName);
            Controls.Add(lblCopyright);
            Controls.Add(lblVersion);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            Name = "FrmSplash";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmSplash_Load;
            Click += FrmSplash_Click;
            ResumeLayout(false);
        }
    }
}
