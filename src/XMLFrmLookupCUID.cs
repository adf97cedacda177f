/*
 * Searches the credit-union directory by name and fills a list with one line per child of
 * ClsXml.OrgsCUIDDOM's root, in document order. Select, or a double-click, uses the list index to
 * reach the same child node, so the list and the DOM must stay in step between search and select.
 * The chosen node's fields are copied into the owner's controls when the owner is an XMLFrmAddOrg,
 * and the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ProjectZipCode
{
    /// <summary>
    /// Searches the PZC Online credit-union directory by name (GetCUIDList) and copies the chosen
    /// record into the public fields of the XMLFrmAddOrg that opened it with ShowDialog(this).
    /// </summary>
    public class XMLFrmLookupCUID : Form
    {
        private IContainer components;
        public Label Label1;
        public TextBox txtName;
        public Button CmdSearch;
        public ListBox lstCUs;
        public Button CmdSelect;
        public Button CmdCancel;

        public XMLFrmLookupCUID()
        {
            InitializeComponent();
        }

        private void CmdSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            lstCUs.Items.Clear();
            Program.ClsXml.GetCUIDList(Program.ClsXml.Session, txtName.Text);
            // With no root element the list stays empty.
            var xmlElement = Program.ClsXml.OrgsCUIDDOM.DocumentElement;
            if (xmlElement != null)
            {
                foreach (XmlNode cu in xmlElement.ChildNodes)
                {
                    // A missing child node yields null, which concatenates as empty: a node
                    // lacking Name shows as "cuid - , City, State".
                    lstCUs.Items.Add(cu.SelectSingleNode("cuid")?.InnerText + " - " + cu.SelectSingleNode("Name")?.InnerText
                                     + ", " + cu.SelectSingleNode("City")?.InnerText + ", " + cu.SelectSingleNode("State")?.InnerText);
                }
            }
            Cursor = Cursors.Default;
        }

        private void CmdSelect_Click(object sender, EventArgs e)
        {
            if (lstCUs.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a credit union from the list.");
                return;
            }
            // The list was filled in ChildNodes order, so the selected index picks the matching
            // node.
            var cu = Program.ClsXml.OrgsCUIDDOM.DocumentElement.ChildNodes[lstCUs.SelectedIndex];
            // ShowDialog(this) sets Owner; with any other owner nothing is copied, but the form
            // still closes.
            var owner = Owner as XMLFrmAddOrg;
            if (owner != null)
            {
                owner.lblcuid.Text = cu.SelectSingleNode("cuid")?.InnerText;
                owner.lblname.Text = cu.SelectSingleNode("Name")?.InnerText;
                owner.txtadd1.Text = cu.SelectSingleNode("Addr1")?.InnerText;
                owner.txtadd2.Text = cu.SelectSingleNode("Addr2")?.InnerText;
                owner.txtcity.Text = cu.SelectSingleNode("City")?.InnerText;
                owner.txtstate.Text = cu.SelectSingleNode("State")?.InnerText;
                owner.txtZip.Text = cu.SelectSingleNode("Zipcode")?.InnerText;
                owner.txtPhone.Text = cu.SelectSingleNode("WorkPhone")?.InnerText;
                owner.TxtUrl.Text = cu.SelectSingleNode("URL")?.InnerText;
            }
            Close();
        }

        private void lstCUs_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected shows the same prompt as Select.
            CmdSelect_Click(sender, e);
        }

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

        /// <summary>
        /// AcceptButton is Search, so Enter in the name box runs a search rather than a selection.
        /// </summary>
        private void InitializeComponent()
        {
            Label1 = new Label();
            txtName = new TextBox();
            CmdSearch = new Button();
            lstCUs = new ListBox();
            CmdSelect = new Button();
            CmdCancel = new Button();
            SuspendLayout();
            Label1.BackColor = SystemColors.Control;
            Label1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(12, 15);
            Label1.Name = "Label1";
            Label1.Size = new Size(120, 17);
            Label1.TabIndex = 0;
            Label1.Text = "Credit Union Name:";
            txtName.BackColor = SystemColors.Window;
            txtName.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtName.ForeColor = SystemColors.WindowText;
            txtName.Location = new Point(132, 12);
            txtName.Name = "txtName";
            txtName.Size = new Size(200, 20);
            txtName.TabIndex = 1;
            CmdSearch.BackColor = SystemColors.Control;
            CmdSearch.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdSearch.ForeColor = SystemColors.ControlText;
            CmdSearch.Location = new Point(340, 9);
            CmdSearch.Name = "CmdSearch";
            CmdSearch.Size = new Size(72, 26);
            CmdSearch.TabIndex = 2;
            CmdSearch.Text = "Search";
            CmdSearch.UseVisualStyleBackColor = false;
            CmdSearch.Click += CmdSearch_Click;
            lstCUs.BackColor = SystemColors.Window;
            lstCUs.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstCUs.ForeColor = SystemColors.WindowText;
            lstCUs.IntegralHeight = false;
            lstCUs.Location = new Point(12, 44);
            lstCUs.Name = "lstCUs";
            lstCUs.Size = new Size(400, 160);
            lstCUs.TabIndex = 3;
            lstCUs.DoubleClick += lstCUs_DoubleClick;
            CmdSelect.BackColor = SystemColors.Control;
            CmdSelect.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdSelect.ForeColor = SystemColors.ControlText;
            CmdSelect.Location = new Point(262, 214);
            CmdSelect.Name = "CmdSelect";
            CmdSelect.Size = new Size(72, 28);
            CmdSelect.TabIndex = 4;
            CmdSelect.Text = "Select";
            CmdSelect.UseVisualStyleBackColor = false;
            CmdSelect.Click += CmdSelect_Click;
            CmdCancel.BackColor = SystemColors.Control;
            CmdCancel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CmdCancel.ForeColor = SystemColors.ControlText;
            CmdCancel.Location = new Point(340, 214);
            CmdCancel.Name = "CmdCancel";
            CmdCancel.Size = new Size(72, 28);
            CmdCancel.TabIndex = 5;
            CmdCancel.Text = "Cancel";
            CmdCancel.UseVisualStyleBackColor = false;
            CmdCancel.Click += CmdCancel_Click;
            AcceptButton = CmdSearch;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CmdCancel;
            ClientSize = new Size(424, 254);
            Controls.Add(Label1);
            Controls.Add(txtName);
            Controls.Add(CmdSearch);
            Controls.Add(lstCUs);
            Controls.Add(CmdSelect);
            Controls.Add(CmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "XMLFrmLookupCUID";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Look-Up Credit Union";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
