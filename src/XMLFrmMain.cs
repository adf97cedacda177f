/*
 * Main menu window that routes the user through login, organisation editing, upload and download,
 * based on flags on Program.PoMapping and the login result held by Program.ClsXml. On load,
 * LoadForm picks one of two paths. A first-time user goes through login and then the organisation
 * dialog, and the process may end after a successful upload. A returning user sees only the Login
 * button. Later logins go through UpdateLogin, which asks the server for the upload status and
 * sets the status box and download button from the reply. The upload and download handlers change
 * saved state and then close this form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    public class XMLFrmMain : Form
    {
        private bool exitApplication = false;
        private bool closeForm = false;
        private IContainer components;
        public GroupBox FrameStatus;
        public Label lblSatus;
        public PictureBox Picture1;
        public Button Command1;
        public Button CmdDownload;
        public Button CmdUpload;
        public Button CmdEditOrgs;
        public Button CmdLogin;
        public Button CmdEditUser;
        public Label Label1;

        public XMLFrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both flags are reset on every call. exitApplication is checked only at the end, so
        /// Environment.Exit runs after every dialog and message box above has closed.
        /// </summary>
        private void LoadForm()
        {
            exitApplication = false;
            closeForm = false;
            if (Program.PoMapping.ClientImported)
            {
                if (!Program.PoMapping.ClientUploaded)
                {
                    // Data is imported but not yet uploaded, so login comes first; a failed login
                    // ends the process through the else branch below.
                    using var loginForm = new XMLFrmLogin();
                    loginForm.ShowDialog(this);
                    if (Program.ClsXml.LoginSucceeded)
                    {
                        using var orgInfoForm = new XMLFrmOrgInfo();
                        orgInfoForm.ShowDialog(this);
                        if (Program.ClsXml.LoginSucceeded)
                        {
                            CmdLogin.Visible = true;
                            CmdEditUser.Visible = true;
                            CmdEditOrgs.Visible = true;
                            // ClientUploaded is read again here because the organisation dialog
                            // may have changed it; once it is true, the user is told and the
                            // application exits.
                            if (Program.PoMapping.ClientUploaded)
                            {
                                CmdUpload.Visible = false;
                                MessageBox.Show("Upload Successful!" + Environment.NewLine + Environment.NewLine + "Thank you for using Project Zip Code!  Once the data matching process has been completed, you will receive an email to " + Program.PoMapping.Email + " that will direct you to open Project Zip Code on your desktop to retrieve your matched data.");
                                exitApplication = true;
                            }
                        }
                    }
                    else
                    {
                        exitApplication = true;
                    }
                }
                else
                {
                    // Already uploaded: only Login stays visible, and the early return skips the
                    // exit checks. Status and download can appear later through UpdateLogin.
                    CmdLogin.Visible = true;
                    CmdEditUser.Visible = false;
                    CmdEditOrgs.Visible = false;
                    CmdUpload.Visible = false;
                    FrameStatus.Visible = false;
                    CmdDownload.Visible = false;
                    return;
                }
            }
            else
            {
                // Without imported data the form is hidden rather than closed.
                MessageBox.Show("You have to create a working Dataset");
                Visible = false;
            }
            if (exitApplication)
            {
                Environment.Exit(0);
            }
            if (closeForm)
            {
                Close();
            }
        }

        private void XMLFrmMain_Load(object sender, EventArgs e)
        {
            LoadForm();
        }

        private void Command1_Click(object sender, EventArgs e)
        {
            Process.Start(Program.PoMapping.PZCURL);
        }

        /// <summary>
        /// Download starts disabled and is enabled only by a status code of "4"; after a failed
        /// login the other buttons keep their current visibility.
        /// </summary>
        private void UpdateLogin()
        {
            CmdDownload.Enabled = false;
            if (Program.ClsXml.LoginSucceeded)
            {
                CmdLogin.Visible = true;
                CmdEditUser.Visible = true;
                CmdEditOrgs.Visible = true;
                // The reply is split on '|' as code and text. For "4|Ready" the label shows
                // "Ready" and download is enabled. For "2|Processing" the text shows but download
                // stays disabled. A reply that does not split into exactly two parts leaves the
                // label unchanged. int.Parse throws if UploadID is not numeric.
                string status = Program.ClsXml.UploadStatus(Program.ClsXml.Session, int.Parse(Program.PoMapping.UploadID));
                var stat = status.Split('|');
                CmdUpload.Visible = !Program.PoMapping.ClientUploaded;
                // Status and download are hidden when nothing is uploaded yet or results were
                // already downloaded; otherwise Upload is shown again beside them.
                if (!Program.PoMapping.ClientUploaded | Program.PoMapping.ClientDownloaded)
                {
                    FrameStatus.Visible = false;
                    CmdDownload.Visible = false;
                }
                else
                {
                    if (stat.Length == 2)
                    {
                        lblSatus.Text = stat[1];
                        if (stat[0] == "4")
                        {
                            CmdDownload.Enabled = true;
                        }
                    }
                    CmdUpload.Visible = true;
                    FrameStatus.Visible = true;
                    CmdDownload.Visible = true;
                }
            }
            Refresh();
        }

        private void CmdLogin_Click(object sender, EventArgs e)
        {
            using var form = new XMLFrmLogin();
            form.ShowDialog(this);
            UpdateLogin();
            Refresh();
        }

        private void CmdEditUser_Click(object sender, EventArgs e)
        {
            using var form = new XMLFrmUserInfo();
            form.ShowDialog(this);
        }

        private void CmdEditOrgs_Click(object sender, EventArgs e)
        {
            using var form = new XMLFrmOrgInfo();
            form.ShowDialog(this);
        }

        private void CmdUpload_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will overwrite current data in Project Zip Code." + Environment.NewLine + "Do you want to recreate the data now? ", "Project Zip Code", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Clearing ClientImported and saving settings means a later LoadForm sees no
                // imported data.
                Program.PoMapping.ClientImported = false;
                Program.PoMapping.SetAppSettings();
                Close();
            }
        }

        private void CmdDownload_Click(object sender, EventArgs e)
        {
            // UpdateLogin refreshes state after the download dialog, just before this form closes.
            using var form = new FrmDownload();
            form.ShowDialog(this);
            UpdateLogin();
            Close();
        }

        private void XMLFrmMain_FormClosed(object sender, FormClosedEventArgs e) {}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with fixed positions. The status box starts hidden and download starts
        /// disabled until LoadForm or UpdateLogin changes them; Click, Load and FormClosed handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(XMLFrmMain));
            FrameStatus = new GroupBox();
            lblSatus = new Label();
            Picture1 = new PictureBox();
            Command1 = new Button();
            CmdDownload = new Button();
            CmdUpload = new Button();
            CmdEditOrgs = new Button();
            CmdLogin = new Button();
            CmdEditUser = new Button();
            Label1 = new Label();
            FrameStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Picture1).BeginInit();
            SuspendLayout();
            FrameStatus.BackColor = SystemColors.Control;
            FrameStatus.Controls.Add(lblSatus);
            FrameStatus.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FrameStatus.ForeColor = SystemColors.ControlText;
            FrameStatus.Location = new Point(290, 206);
            FrameStatus.Margin = new Padding(4);
            FrameStatus.Name = "FrameStatus";
            FrameStatus.Padding = new Padding(0);
            FrameStatus.RightToLeft = RightToLeft.No;
            FrameStatus.Size = new Size(161, 100);
            FrameStatus.TabIndex = 17;
            FrameStatus.TabStop = false;
            FrameStatus.Text = "Status of Upload";
            FrameStatus.Visible = false;
            lblSatus.BackColor = SystemColors.Control;
            lblSatus.Cursor = Cursors.Default;
            lblSatus.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSatus.ForeColor = SystemColors.Desktop;
            lblSatus.Location = new Point(11, 20);
            lblSatus.Margin = new Padding(4, 0, 4, 0);
            lblSatus.Name = "lblSatus";
            lblSatus.RightToLeft = RightToLeft.No;
            lblSatus.Size = new Size(129, 70);
            lblSatus.TabIndex = 9;
            Picture1.BackColor = SystemColors.Window;
            Picture1.BorderStyle = BorderStyle.FixedSingle;
            Picture1.Cursor = Cursors.Default;
            Picture1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Picture1.ForeColor = SystemColors.WindowText;
            Picture1.Image = (Image)resources.GetObject("Picture1.Image");
            Picture1.Location = new Point(13, 13);
            Picture1.Margin = new Padding(4);
            Picture1.Name = "Picture1";
            Picture1.RightToLeft = RightToLeft.No;
            Picture1.Size = new Size(264, 95);
            Picture1.SizeMode = PictureBoxSizeMode.StretchImage;
            Picture1.TabIndex = 16;
            Picture1.TabStop = false;
            Command1.BackColor = SystemColors.Control;
            Command1.Cursor = Cursors.Default;
            Command1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Command1.ForeColor = SystemColors.ControlText;
            Command1.Location = new Point(23, 314);
            Command1.Margin = new Padding(4);
            Command1.Name = "Command1";
            Command1.RightToLeft = RightToLeft.No;
            Command1.Size = new Size(225, 41);
            Command1.TabIndex = 15;
            Command1.Text = "PZCONLINE WEBSITE";
            Command1.UseVisualStyleBackColor = false;
            Command1.Click += Command1_Click;
            CmdDownload.BackColor = SystemColors.Control;
            CmdDownload.Cursor = Cursors.Default;
            CmdDownload.Enabled = false;
            CmdDownload.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdDownload.ForeColor = SystemColors.ControlText;
            CmdDownload.Location = new Point(290, 314);
            CmdDownload.Margin = new Padding(4);
            CmdDownload.Name = "CmdDownload";
            CmdDownload.RightToLeft = RightToLeft.No;
            CmdDownload.Size = new Size(161, 41);
            CmdDownload.TabIndex = 13;
            CmdDownload.Text = "Download Results";
            CmdDownload.UseVisualStyleBackColor = false;
            CmdDownload.Click += CmdDownload_Click;
            CmdUpload.BackColor = SystemColors.Control;
            CmdUpload.Cursor = Cursors.Default;
            CmdUpload.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdUpload.ForeColor = SystemColors.ControlText;
            CmdUpload.Location = new Point(290, 156);
            CmdUpload.Margin = new Padding(4);
            CmdUpload.Name = "CmdUpload";
            CmdUpload.RightToLeft = RightToLeft.No;
            CmdUpload.Size = new Size(161, 41);
            CmdUpload.TabIndex = 12;
            CmdUpload.Text = "Upload New";
            CmdUpload.UseVisualStyleBackColor = false;
            CmdUpload.Click += CmdUpload_Click;
            CmdEditOrgs.BackColor = SystemColors.Control;
            CmdEditOrgs.Cursor = Cursors.Default;
            CmdEditOrgs.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdEditOrgs.ForeColor = SystemColors.ControlText;
            CmdEditOrgs.Location = new Point(290, 107);
            CmdEditOrgs.Margin = new Padding(4);
            CmdEditOrgs.Name = "CmdEditOrgs";
            CmdEditOrgs.RightToLeft = RightToLeft.No;
            CmdEditOrgs.Size = new Size(161, 41);
            CmdEditOrgs.TabIndex = 11;
            CmdEditOrgs.Text = "Edit Credit Union";
            CmdEditOrgs.UseVisualStyleBackColor = false;
            CmdEditOrgs.Click += CmdEditOrgs_Click;
            CmdLogin.BackColor = SystemColors.Control;
            CmdLogin.Cursor = Cursors.Default;
            CmdLogin.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdLogin.ForeColor = SystemColors.ControlText;
            CmdLogin.Location = new Point(290, 9);
            CmdLogin.Margin = new Padding(4);
            CmdLogin.Name = "CmdLogin";
            CmdLogin.RightToLeft = RightToLeft.No;
            CmdLogin.Size = new Size(161, 41);
            CmdLogin.TabIndex = 10;
            CmdLogin.Text = "Login";
            CmdLogin.UseVisualStyleBackColor = false;
            CmdLogin.Click += CmdLogin_Click;
            CmdEditUser.BackColor = SystemColors.Control;
            CmdEditUser.Cursor = Cursors.Default;
            CmdEditUser.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdEditUser.ForeColor = SystemColors.ControlText;
            CmdEditUser.Location = new Point(290, 58);
            CmdEditUser.Margin = new Padding(4);
            CmdEditUser.Name = "CmdEditUser";
            CmdEditUser.RightToLeft = RightToLeft.No;
            CmdEditUser.Size = new Size(161, 41);
            CmdEditUser.TabIndex = 9;
            CmdEditUser.Text = "Edit User";
            CmdEditUser.UseVisualStyleBackColor = false;
            CmdEditUser.Click += CmdEditUser_Click;
            Label1.BackColor = SystemColors.Control;
            Label1.Cursor = Cursors.Default;
            Label1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(20, 120);
            Label1.Margin = new Padding(4, 0, 4, 0);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(257, 119);
            Label1.TabIndex = 14;
            Label1.Text = "You may edit your registration information, update your credit union contact information or run PZC for an additional credit union. You can also login as a different user from this point.";
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(467, 386);
            Controls.Add(FrameStatus);
            Controls.Add(Picture1);
            Controls.Add(Command1);
            Controls.Add(CmdDownload);
            Controls.Add(CmdUpload);
            Controls.Add(CmdEditOrgs);
            Controls.Add(CmdLogin);
            Controls.Add(CmdEditUser);
            Controls.Add(Label1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            Name = "XMLFrmMain";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Project Zip Code Server";
            FormClosed += XMLFrmMain_FormClosed;
            Load += XMLFrmMain_Load;
            FrameStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Picture1).EndInit();
            ResumeLayout(false);
        }
    }
}
