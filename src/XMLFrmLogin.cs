/*
 * Logs in to PZC Online, prefilling email and password from PoMapping at load. Login closes the
 * form only on success and otherwise keeps it open for another try. Forgot Password reports only
 * by the bool that SendPassword returns. New User opens XMLFrmUserInfo in new-user mode and closes
 * this form when ClsXml.LoginSucceeded is true afterwards. Cancel only closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    /// <summary>
    /// Logs in to PZC Online with the saved email and password; also sends a forgotten password
    /// and registers a new user. Program.ClsXml.LoginSucceeded tells the caller the outcome.
    /// </summary>
    public class XMLFrmLogin : Form
    {
        private IContainer components;
        public Label lblEmail;
        public TextBox txtEmail;
        public Label lblPassword;
        public TextBox txtPassword;
        public Button CmdLogin;
        public Button CmdForgot;
        public Button CmdNewUser;
        public Button CmdCancel;

        public XMLFrmLogin()
        {
            InitializeComponent();
        }

        private void XMLFrmLogin_Load(object sender, EventArgs e)
        {
            txtEmail.Text = Program.PoMapping.Email;
            txtPassword.Text = Program.PoMapping.Password;
        }

        private void CmdLogin_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The text boxes' current contents are sent, not the saved values, and the form stays
            // unresponsive until Login returns.
            bool loggedIn = Program.ClsXml.Login(txtEmail.Text, txtPassword.Text);
            Cursor = Cursors.Default;
            if (loggedIn)
            {
                Close();
            }
            else
            {
                MessageBox.Show("Login failed. Please check your email and password.");
            }
        }

        private void CmdForgot_Click(object sender, EventArgs e)
        {
            // Any false result is reported as an unregistered email.
            if (Program.ClsXml.SendPassword(txtEmail.Text))
            {
                MessageBox.Show("Your password has been sent to " + txtEmail.Text + ".");
            }
            else
            {
                MessageBox.Show("The email " + txtEmail.Text + " is not registered.");
            }
        }

        private void CmdNewUser_Click(object sender, EventArgs e)
        {
            // Disposed here: Mono's finalizer of an undisposed owned form lays out its owner, which may
            // already be finalized, and ends the process.
            using (var form = new XMLFrmUserInfo { NewUser = true })
            {
                form.ShowDialog(this);
            }
            // A successful registration logs the new user in.
            if (Program.ClsXml.LoginSucceeded)
            {
                Close();
            }
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves ClsXml.LoginSucceeded unchanged.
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

        /// <summary>
        /// AcceptButton makes Enter run Login, and CancelButton makes Escape run Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            lblEmail = new Label();
            txtEmail = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            CmdLogin = new Button();
            CmdForgot = new Button();
            CmdNewUser = new Button();
            CmdCancel = new Button();
            SuspendLayout();
            lblEmail.BackColor = SystemColors.Control;
            lblEmail.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEmail.ForeColor = SystemColors.ControlText;
            lblEmail.Location = new Point(12, 15);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(70, 17);
            lblEmail.TabIndex = 0;
            lblEmail.Text = "Email:";
            txtEmail.BackColor = SystemColors.Window;
            txtEmail.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtEmail.ForeColor = SystemColors.WindowText;
            txtEmail.Location = new Point(88, 12);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(220, 20);
            txtEmail.TabIndex = 1;
            lblPassword.BackColor = SystemColors.Control;
            lblPassword.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPassword.ForeColor = SystemColors.ControlText;
            lblPassword.Location = new Point(12, 43);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(70, 17);
            lblPassword.TabIndex = 2;
            lblPassword.Text = "Password:";
            txtPassword.BackColor = SystemColors.Window;
            txtPassword.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPassword.ForeColor = SystemColors.WindowText;
            txtPassword.Location = new Point(88, 40);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(220, 20);
            txtPassword.TabIndex = 3;
            CmdLogin.BackColor = SystemColors.Control;
            CmdLogin.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdLogin.ForeColor = SystemColors.ControlText;
            CmdLogin.Location = new Point(12, 75);
            CmdLogin.Name = "CmdLogin";
            CmdLogin.Size = new Size(70, 28);
            CmdLogin.TabIndex = 4;
            CmdLogin.Text = "Login";
            CmdLogin.UseVisualStyleBackColor = false;
            CmdLogin.Click += CmdLogin_Click;
            CmdForgot.BackColor = SystemColors.Control;
            CmdForgot.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdForgot.ForeColor = SystemColors.ControlText;
            CmdForgot.Location = new Point(88, 75);
            CmdForgot.Name = "CmdForgot";
            CmdForgot.Size = new Size(90, 28);
            CmdForgot.TabIndex = 5;
            CmdForgot.Text = "Forgot Password";
            CmdForgot.UseVisualStyleBackColor = false;
            CmdForgot.Click += CmdForgot_Click;
            CmdNewUser.BackColor = SystemColors.Control;
            CmdNewUser.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdNewUser.ForeColor = SystemColors.ControlText;
            CmdNewUser.Location = new Point(184, 75);
            CmdNewUser.Name = "CmdNewUser";
            CmdNewUser.Size = new Size(62, 28);
            CmdNewUser.TabIndex = 6;
            CmdNewUser.Text = "New User";
            CmdNewUser.UseVisualStyleBackColor = false;
            CmdNewUser.Click += CmdNewUser_Click;
            CmdCancel.BackColor = SystemColors.Control;
            CmdCancel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdCancel.ForeColor = SystemColors.ControlText;
            CmdCancel.Location = new Point(252, 75);
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new Size(56, 28);
            CmdCancel.TabIndex = 7;
            CmdCancel.Text = "Cancel";
            CmdCancel.UseVisualStyleBackColor = false;
            CmdCancel.Click += CmdCancel_Click;
            AcceptButton = CmdLogin;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CmdCancel;
            ClientSize = new Size(322, 116);
            Controls.Add(lblEmail);
            Controls.Add(txtEmail);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(CmdLogin);
            Controls.Add(CmdForgot);
            Controls.Add(CmdNewUser);
            Controls.Add(CmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "XMLFrmLogin";
            StartPosition = FormStartPosition.CenterParent;
            Text = "PZC Online Login";
            Load += XMLFrmLogin_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
