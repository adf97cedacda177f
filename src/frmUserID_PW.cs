/*
 * Modal prompt for the membership database's user ID and password; the caller reads Canceled,
 * UserID and Password after it closes. OK and Enter copy the boxes and clear Canceled, while
 * Cancel, Esc or the title-bar close leave it true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    /// <summary>
    /// Asks for the user ID and password of the membership database; Canceled stays true unless
    /// OK is pressed.
    /// </summary>
    public class frmUserID_PW : Form
    {
        /// <summary>
        /// Starting as true makes every close other than OK count as canceled.
        /// </summary>
        public bool Canceled = true;
        public string UserID = "";
        public string Password = "";

        private IContainer components;
        public Label lblUserID;
        public TextBox txtUserID;
        public Label lblPassword;
        public TextBox txtPassword;
        public Button cmdOK;
        public Button cmdCancel;

        public frmUserID_PW()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Only the user ID is trimmed, so " admin " becomes "admin", while the password keeps
            // its spaces exactly as typed.
            UserID = txtUserID.Text.Trim();
            Password = txtPassword.Text;
            Canceled = false;
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Canceled = true;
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
            lblUserID = new Label();
            txtUserID = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            lblUserID.BackColor = SystemColors.Control;
            lblUserID.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUserID.ForeColor = SystemColors.ControlText;
            lblUserID.Location = new Point(12, 12);
            lblUserID.Name = "lblUserID";
            lblUserID.Size = new Size(200, 14);
            lblUserID.TabIndex = 4;
            lblUserID.Text = "User ID:";
            txtUserID.BackColor = SystemColors.Window;
            txtUserID.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtUserID.ForeColor = SystemColors.WindowText;
            txtUserID.Location = new Point(12, 28);
            txtUserID.Name = "txtUserID";
            txtUserID.Size = new Size(200, 20);
            txtUserID.TabIndex = 0;
            lblPassword.BackColor = SystemColors.Control;
            lblPassword.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPassword.ForeColor = SystemColors.ControlText;
            lblPassword.Location = new Point(12, 56);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(200, 14);
            lblPassword.TabIndex = 5;
            lblPassword.Text = "Password:";
            txtPassword.BackColor = SystemColors.Window;
            txtPassword.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPassword.ForeColor = SystemColors.WindowText;
            txtPassword.Location = new Point(12, 72);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(200, 20);
            txtPassword.TabIndex = 1;
            cmdOK.BackColor = SystemColors.Control;
            cmdOK.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdOK.ForeColor = SystemColors.ControlText;
            cmdOK.Location = new Point(60, 104);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(73, 23);
            cmdOK.TabIndex = 2;
            cmdOK.Text = "&OK";
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += cmdOK_Click;
            cmdCancel.BackColor = SystemColors.Control;
            cmdCancel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdCancel.ForeColor = SystemColors.ControlText;
            cmdCancel.Location = new Point(139, 104);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(73, 23);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "&Cancel";
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += cmdCancel_Click;
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdCancel;
            ClientSize = new Size(224, 139);
            Controls.Add(lblUserID);
            Controls.Add(txtUserID);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUserID_PW";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Database Login";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
