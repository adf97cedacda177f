/*
 * Shows the signed-in user's credit unions in a list rebuilt from Program.ClsXml.OrgsDOM, lets the
 * user add or edit one through XMLFrmAddOrg dialogs, and uploads the local member table for the
 * selected one. Load enables Upload from the PoMapping flags and then fills the list. Every add or
 * edit is followed by a reload, so list positions keep matching the OrgsDOM child nodes that Edit
 * and Upload index into. An upload first asks the server for an upload ID, stores it on shared
 * Program state, reads ldsout1 from the local database, sends it, and then records and saves that
 * the client is uploaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
    /// <summary>
    /// Lists the user's credit unions (GetOrgs), opens XMLFrmAddOrg to add or edit one, and
    /// uploads the working dataset (ldsout1) for the selected credit union.
    /// </summary>
    public class XMLFrmOrgInfo : Form
    {
        private IContainer components;
        public Label Label1;
        public ListBox lstOrgs;
        public Button CmdAdd;
        public Button CmdEdit;
        public Button CmdUpload;
        public Button CmdDone;

        public XMLFrmOrgInfo()
        {
            InitializeComponent();
        }

        private void XMLFrmOrgInfo_Load(object sender, EventArgs e)
        {
            // Upload is offered only for a created dataset that has not been uploaded yet.
            CmdUpload.Enabled = Program.PoMapping.ClientImported && !Program.PoMapping.ClientUploaded;
            LoadOrgs();
        }

        /// <summary>
        /// The list positions follow the child nodes of the OrgsDOM root, which is what
        /// XMLFrmAddOrg.CurOrg expects.
        /// </summary>
        private void LoadOrgs()
        {
            lstOrgs.Items.Clear();
            // GetOrgs refreshes OrgsDOM for the current session before it is read, and the list is
            // cleared first so it holds exactly one item per child node, in node order.
            Program.ClsXml.GetOrgs(Program.ClsXml.Session);
            var xmlElement = Program.ClsXml.OrgsDOM.DocumentElement;
            if (xmlElement == null)
                return;
            foreach (System.Xml.XmlNode org in xmlElement.ChildNodes)
            {
                // A missing child element adds nothing to its part of the text, so an organization
                // with no City shows as "Name - , ST (id)".
                lstOrgs.Items.Add(org.SelectSingleNode("Name")?.InnerText + " - " + org.SelectSingleNode("City")?.InnerText
                                  + ", " + org.SelectSingleNode("State")?.InnerText + " (" + org.SelectSingleNode("cuid")?.InnerText + ")");
            }
        }

        // The dialogs are disposed, which also releases the look-up form XMLFrmAddOrg owns: Mono's
        // finalizer of an undisposed owned form lays out its owner and can end the process.
        private void CmdAdd_Click(object sender, EventArgs e)
        {
            using (var form = new XMLFrmAddOrg { Mode = 1 })
            {
                form.ShowDialog(this);
            }
            // The reload shows an added organization and keeps indexes aligned with the refreshed
            // OrgsDOM.
            LoadOrgs();
        }

        private void CmdEdit_Click(object sender, EventArgs e)
        {
            if (lstOrgs.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a credit union.");
                return;
            }
            // The list index is passed as CurOrg because LoadOrgs adds the child nodes in order,
            // so index 2 is the third child of the OrgsDOM root.
            using (var form = new XMLFrmAddOrg { Mode = 2, CurOrg = lstOrgs.SelectedIndex })
            {
                form.ShowDialog(this);
            }
            LoadOrgs();
        }

        private void CmdUpload_Click(object sender, EventArgs e)
        {
            if (lstOrgs.SelectedIndex < 0)
            {
                MessageBox.Show("Please select the credit union to upload for.");
                return;
            }
            Cursor = Cursors.WaitCursor;
            // The selected list position is used directly as the child-node index, which holds
            // only while the list was built from the current OrgsDOM.
            string orgID = Program.ClsXml.OrgsDOM.DocumentElement.ChildNodes[lstOrgs.SelectedIndex].SelectSingleNode("OrgID")?.InnerText;
            string uploadID = Program.ClsXml.AddUploadTrans(Program.ClsXml.Session, orgID, Program.PoMapping.Email);
            // A null ID means no upload transaction was created, so no shared state is changed and
            // the cursor is restored before the message.
            if (uploadID == null)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Upload failed: PZC Online did not accept the upload.");
                return;
            }
            // Both IDs stay stored once the transaction is accepted, even if sending the data
            // fails below.
            Program.ClsXml.UploadOrgID = orgID;
            Program.PoMapping.UploadID = uploadID;
            var table = new DataTable("ldsout1");
            // Only these ten columns are sent, and the adapter opens the connection for the fill
            // if it is closed.
            var da = new SqlCeDataAdapter("SELECT ID, FNAME, MNAME, LNAME, PHONE, ADDR1, ADDR2, CITY, STATE, ZIP5 FROM ldsout1", Program.PZCDatabaseConnection);
            da.Fill(table);
            bool sent = Program.ClsXml.UploadData(Program.ClsXml.Session, uploadID, table);
            Cursor = Cursors.Default;
            if (!sent)
            {
                MessageBox.Show("Upload failed: the member data could not be sent to PZC Online.");
                return;
            }
            // The flag is set and saved only after a successful send, so the next Load keeps
            // Upload disabled.
            Program.PoMapping.ClientUploaded = true;
            Program.PoMapping.SetAppSettings();
            Close();
        }

        /// <summary>
        /// Done is also the form's CancelButton, so Esc closes the form the same way.
        /// </summary>
        private void CmdDone_Click(object sender, EventArgs e)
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
            Label1 = new Label();
            lstOrgs = new ListBox();
            CmdAdd = new Button();
            CmdEdit = new Button();
            CmdUpload = new Button();
            CmdDone = new Button();
            SuspendLayout();
            Label1.BackColor = SystemColors.Control;
            Label1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(12, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(400, 30);
            Label1.TabIndex = 0;
            Label1.Text = "Your credit unions. Add or edit a credit union, or select one and click Upload to send your member data to PZC Online.";
            lstOrgs.BackColor = SystemColors.Window;
            lstOrgs.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstOrgs.ForeColor = SystemColors.WindowText;
            lstOrgs.IntegralHeight = false;
            lstOrgs.Location = new Point(12, 42);
            lstOrgs.Name = "lstOrgs";
            lstOrgs.Size = new Size(400, 150);
            lstOrgs.TabIndex = 1;
            CmdAdd.BackColor = SystemColors.Control;
            CmdAdd.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdAdd.ForeColor = SystemColors.ControlText;
            CmdAdd.Location = new Point(12, 202);
            CmdAdd.Name = "CmdAdd";
            CmdAdd.Size = new Size(94, 28);
            CmdAdd.TabIndex = 2;
            CmdAdd.Text = "Add";
            CmdAdd.UseVisualStyleBackColor = false;
            CmdAdd.Click += CmdAdd_Click;
            CmdEdit.BackColor = SystemColors.Control;
            CmdEdit.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdEdit.ForeColor = SystemColors.ControlText;
            CmdEdit.Location = new Point(114, 202);
            CmdEdit.Name = "CmdEdit";
            CmdEdit.Size = new Size(94, 28);
            CmdEdit.TabIndex = 3;
            CmdEdit.Text = "Edit";
            CmdEdit.UseVisualStyleBackColor = false;
            CmdEdit.Click += CmdEdit_Click;
            CmdUpload.BackColor = SystemColors.Control;
            CmdUpload.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdUpload.ForeColor = SystemColors.ControlText;
            CmdUpload.Location = new Point(216, 202);
            CmdUpload.Name = "CmdUpload";
            CmdUpload.Size = new Size(94, 28);
            CmdUpload.TabIndex = 4;
            CmdUpload.Text = "Upload";
            CmdUpload.UseVisualStyleBackColor = false;
            CmdUpload.Click += CmdUpload_Click;
            CmdDone.BackColor = SystemColors.Control;
            CmdDone.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdDone.ForeColor = SystemColors.ControlText;
            CmdDone.Location = new Point(318, 202);
            CmdDone.Name = "CmdDone";
            CmdDone.Size = new Size(94, 28);
            CmdDone.TabIndex = 5;
            CmdDone.Text = "Done";
            CmdDone.UseVisualStyleBackColor = false;
            CmdDone.Click += CmdDone_Click;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CmdDone;
            ClientSize = new Size(424, 242);
            Controls.Add(Label1);
            Controls.Add(lstOrgs);
            Controls.Add(CmdAdd);
            Controls.Add(CmdEdit);
            Controls.Add(CmdUpload);
            Controls.Add(CmdDone);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "XMLFrmOrgInfo";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Credit Union Information";
            Load += XMLFrmOrgInfo_Load;
            ResumeLayout(false);
        }
    }
}
