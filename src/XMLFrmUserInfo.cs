/*
 * One form both registers a new user and edits the current user's registration, chosen by
 * EditMode: editing only when NewUser is false and a login has succeeded. In edit mode Load hides
 * the password, fetches the user into UsersDOM and copies its elements into the boxes, and Save
 * sends UpdateUser. Otherwise Save sends AddUser and acts on the returned string. EditMode is read
 * again on Save, so both steps follow the same branch as long as the login state does not change
 * while the form is open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    /// <summary>
    /// Registration of a new PZC Online user (AddUser), or, for a logged-in user, editing the
    /// registration (GetUserInfo / UpdateUser). Set NewUser to register even while logged in.
    /// </summary>
    public class XMLFrmUserInfo : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because it is read at Load and again at Save.
        /// </summary>
        public bool NewUser;

        private IContainer components;
        public Label lblEmail;
        public TextBox txtEmail;
        public Label lblPassword;
        public TextBox txtPassword;
        public Label lblFirstName;
        public TextBox txtFirstName;
        public Label lblMiddleName;
        public TextBox txtMiddleName;
        public Label lblLastName;
        public TextBox txtLastName;
        public Label lblTitle;
        public TextBox txtTitle;
        public Label lblWorkPhone;
        public TextBox txtWorkPhone;
        public Label lblOrganization;
        public TextBox txtOrganization;
        public Button CmdSave;
        public Button CmdCancel;

        public XMLFrmUserInfo()
        {
            InitializeComponent();
        }

        private bool EditMode
        {
            // Computed on each read rather than stored, so Load and Save each check the current
            // login state.
            get { return !NewUser && Program.ClsXml.LoginSucceeded; }
        }

        private void XMLFrmUserInfo_Load(object sender, EventArgs e)
        {
            if (EditMode)
            {
                Text = "Edit User Information";
                // UpdateUser takes no password, so the field is hidden and edit mode cannot change
                // the password.
                lblPassword.Visible = false;
                txtPassword.Visible = false;
                Program.ClsXml.GetUserInfo(Program.ClsXml.Session);
                var user = Program.ClsXml.UsersDOM.DocumentElement;
                // With no root element in UsersDOM the boxes stay empty and the user edits from
                // blank fields.
                if (user != null)
                {
                    txtEmail.Text = user.SelectSingleNode("Email")?.InnerText;
                    txtFirstName.Text = user.SelectSingleNode("FirstName")?.InnerText;
                    txtMiddleName.Text = user.SelectSingleNode("MiddleName")?.InnerText;
                    txtLastName.Text = user.SelectSingleNode("LastName")?.InnerText;
                    txtTitle.Text = user.SelectSingleNode("Title")?.InnerText;
                    txtWorkPhone.Text = user.SelectSingleNode("WorkPhone")?.InnerText;
                    txtOrganization.Text = user.SelectSingleNode("Organization")?.InnerText;
                }
            }
            else
            {
                Text = "New User Registration";
            }
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            if (EditMode)
            {
                // On failure the form stays open with the typed values, so the user can correct
                // them and save again.
                if (Program.ClsXml.UpdateUser(Program.ClsXml.Session, txtEmail.Text, txtFirstName.Text, txtMiddleName.Text,
                    txtLastName.Text, txtTitle.Text, txtWorkPhone.Text, txtOrganization.Text))
                    Close();
                else
                    MessageBox.Show("PZC Online did not save the changes.");
                return;
            }
            // A null result matches neither case and falls to default, which closes the form like
            // a returned session.
            switch (Program.ClsXml.AddUser(txtEmail.Text, txtPassword.Text, txtFirstName.Text, txtMiddleName.Text,
                txtLastName.Text, txtTitle.Text, txtWorkPhone.Text, txtOrganization.Text))
            {
                case "SAME":
                    MessageBox.Show("The email " + txtEmail.Text + " is already registered.");
                    break;
                case "ERROR":
                    MessageBox.Show("Registration failed. Please check your information and try again.");
                    break;
                default: // a session: the new user is logged in
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Closes without sending anything; Esc does the same because this is the CancelButton.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {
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
            lblEmail = new Label();
            txtEmail = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            lblFirstName = new Label();
            txtFirstName = new TextBox();
            lblMiddleName = new Label();
            txtMiddleName = new TextBox();
            lblLastName = new Label();
            txtLastName = new TextBox();
            lblTitle = new Label();
            txtTitle = new TextBox();
            lblWorkPhone = new Label();
            txtWorkPhone = new TextBox();
            lblOrganization = new Label();
            txtOrganization = new TextBox();
            CmdSave = new Button();
            CmdCancel = new Button();
            SuspendLayout();
            lblEmail.BackColor = SystemColors.Control;
            lblEmail.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEmail.ForeColor = SystemColors.ControlText;
            lblEmail.Location = new Point(12, 15);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(80, 17);
            lblEmail.TabIndex = 0;
            lblEmail.Text = "Email:";
            txtEmail.BackColor = SystemColors.Window;
            txtEmail.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtEmail.ForeColor = SystemColors.WindowText;
            txtEmail.Location = new Point(98, 12);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(220, 20);
            txtEmail.TabIndex = 1;
            lblPassword.BackColor = SystemColors.Control;
            lblPassword.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPassword.ForeColor = SystemColors.ControlText;
            lblPassword.Location = new Point(12, 41);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(80, 17);
            lblPassword.TabIndex = 2;
            lblPassword.Text = "Password:";
            txtPassword.BackColor = SystemColors.Window;
            txtPassword.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPassword.ForeColor = SystemColors.WindowText;
            txtPassword.Location = new Point(98, 38);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(220, 20);
            txtPassword.TabIndex = 3;
            lblFirstName.BackColor = SystemColors.Control;
            lblFirstName.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFirstName.ForeColor = SystemColors.ControlText;
            lblFirstName.Location = new Point(12, 67);
            lblFirstName.Name = "lblFirstName";
            lblFirstName.Size = new Size(80, 17);
            lblFirstName.TabIndex = 4;
            lblFirstName.Text = "First Name:";
            txtFirstName.BackColor = SystemColors.Window;
            txtFirstName.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFirstName.ForeColor = SystemColors.WindowText;
            txtFirstName.Location = new Point(98, 64);
            txtFirstName.Name = "txtFirstName";
            txtFirstName.Size = new Size(220, 20);
            txtFirstName.TabIndex = 5;
            lblMiddleName.BackColor = SystemColors.Control;
            lblMiddleName.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMiddleName.ForeColor = SystemColors.ControlText;
            lblMiddleName.Location = new Point(12, 93);
            lblMiddleName.Name = "lblMiddleName";
            lblMiddleName.Size = new Size(80, 17);
            lblMiddleName.TabIndex = 6;
            lblMiddleName.Text = "Middle Name:";
            txtMiddleName.BackColor = SystemColors.Window;
            txtMiddleName.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtMiddleName.ForeColor = SystemColors.WindowText;
            txtMiddleName.Location = new Point(98, 90);
            txtMiddleName.Name = "txtMiddleName";
            txtMiddleName.Size = new Size(220, 20);
            txtMiddleName.TabIndex = 7;
            lblLastName.BackColor = SystemColors.Control;
            lblLastName.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLastName.ForeColor = SystemColors.ControlText;
            lblLastName.Location = new Point(12, 119);
            lblLastName.Name = "lblLastName";
            lblLastName.Size = new Size(80, 17);
            lblLastName.TabIndex = 8;
            lblLastName.Text = "Last Name:";
            txtLastName.BackColor = SystemColors.Window;
            txtLastName.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLastName.ForeColor = SystemColors.WindowText;
            txtLastName.Location = new Point(98, 116);
            txtLastName.Name = "txtLastName";
            txtLastName.Size = new Size(220, 20);
            txtLastName.TabIndex = 9;
            lblTitle.BackColor = SystemColors.Control;
            lblTitle.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = SystemColors.ControlText;
            lblTitle.Location = new Point(12, 145);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(80, 17);
            lblTitle.TabIndex = 10;
            lblTitle.Text = "Title:";
            txtTitle.BackColor = SystemColors.Window;
            txtTitle.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTitle.ForeColor = SystemColors.WindowText;
            txtTitle.Location = new Point(98, 142);
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new Size(220, 20);
            txtTitle.TabIndex = 11;
            lblWorkPhone.BackColor = SystemColors.Control;
            lblWorkPhone.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblWorkPhone.ForeColor = SystemColors.ControlText;
            lblWorkPhone.Location = new Point(12, 171);
            lblWorkPhone.Name = "lblWorkPhone";
            lblWorkPhone.Size = new Size(80, 17);
            lblWorkPhone.TabIndex = 12;
            lblWorkPhone.Text = "Work Phone:";
            txtWorkPhone.BackColor = SystemColors.Window;
            txtWorkPhone.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtWorkPhone.ForeColor = SystemColors.WindowText;
            txtWorkPhone.Location = new Point(98, 168);
            txtWorkPhone.Name = "txtWorkPhone";
            txtWorkPhone.Size = new Size(220, 20);
            txtWorkPhone.TabIndex = 13;
            lblOrganization.BackColor = SystemColors.Control;
            lblOrganization.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOrganization.ForeColor = SystemColors.ControlText;
            lblOrganization.Location = new Point(12, 197);
            lblOrganization.Name = "lblOrganization";
            lblOrganization.Size = new Size(80, 17);
            lblOrganization.TabIndex = 14;
            lblOrganization.Text = "Organization:";
            txtOrganization.BackColor = SystemColors.Window;
            txtOrganization.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOrganization.ForeColor = SystemColors.WindowText;
            txtOrganization.Location = new Point(98, 194);
            txtOrganization.Name = "txtOrganization";
            txtOrganization.Size = new Size(220, 20);
            txtOrganization.TabIndex = 15;
            CmdSave.BackColor = SystemColors.Control;
            CmdSave.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdSave.ForeColor = SystemColors.ControlText;
            CmdSave.Location = new Point(166, 228);
            CmdSave.Name = "CmdSave";
            CmdSave.Size = new Size(73, 28);
            CmdSave.TabIndex = 16;
            CmdSave.Text = "Save";
            CmdSave.UseVisualStyleBackColor = false;
            CmdSave.Click += CmdSave_Click;
            CmdCancel.BackColor = SystemColors.Control;
            CmdCancel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdCancel.ForeColor = SystemColors.ControlText;
            CmdCancel.Location = new Point(245, 228);
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new Size(73, 28);
            CmdCancel.TabIndex = 17;
            CmdCancel.Text = "Cancel";
            CmdCancel.UseVisualStyleBackColor = false;
            CmdCancel.Click += CmdCancel_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CmdCancel;
            ClientSize = new Size(332, 270);
            Controls.Add(lblEmail);
            Controls.Add(txtEmail);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(lblFirstName);
            Controls.Add(txtFirstName);
            Controls.Add(lblMiddleName);
            Controls.Add(txtMiddleName);
            Controls.Add(lblLastName);
            Controls.Add(txtLastName);
            Controls.Add(lblTitle);
            Controls.Add(txtTitle);
            Controls.Add(lblWorkPhone);
            Controls.Add(txtWorkPhone);
            Controls.Add(lblOrganization);
            Controls.Add(txtOrganization);
            Controls.Add(CmdSave);
            Controls.Add(CmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "XMLFrmUserInfo";
            StartPosition = FormStartPosition.CenterParent;
            Text = "User Information";
            Load += XMLFrmUserInfo_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
