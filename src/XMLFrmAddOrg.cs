/*
 * Shows one organization record in a dialog for adding or updating it, steered by the public Mode
 * and CurOrg fields, which must be set before the form loads. On load it fills the league list
 * from the local SQL CE Leagues table. Setup then hides both action buttons in mode 1, or in mode
 * 2 copies record CurOrg from Program.ClsXml.OrgsDOM into the controls. The lookup button opens
 * XMLFrmLookupCUID and then shows the button for the mode. Add and update send the field texts and
 * the league's list position to Program.ClsXml and reload the org list with GetOrgs when the call
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectZipCode
{
	public class XMLFrmAddOrg : Form
	{
		/// <summary>
		/// 1 means add and 2 means update. Any other value keeps the designer state: CmdAdd visible
		/// and CmdUpdate hidden.
		/// </summary>
		public int Mode;
		/// <summary>
		/// Zero-based position among the child nodes of OrgsDOM's document element. It is read only
		/// in mode 2.
		/// </summary>
		public int CurOrg;

		private IContainer components;
		public ComboBox CboLeagues;
		public Button CmdAdd;
		public Label Label3;
		public TextBox TxtUrl;
		public TextBox txtPhone;
		public Button CmdUpdate;
		public ToolTip ToolTip1;
		public Label Label4;
		public Label Label6;
		public Label Label7;
		public Label Label2;
		public Label lblcuid;
		public Label lblname;
		public Label Label10;
		public TextBox txtadd1;
		public TextBox txtadd2;
		public TextBox txtcity;
		public TextBox txtstate;
		public TextBox txtZip;
		public Label Label5;
		public Button cmdfindid;
		public TextBox TxtOrgID;
		public GroupBox Frame1;
		public Label Label8;
		public Label Label9;
		public Label Label1;

		/// <summary>
		/// The list shows Text through ToString. Value holds the second column of the league row.
		/// </summary>
		public class ComboboxItem
		{
			public string Text { get; set; }
			public object Value { get; set; }

			public override string ToString()
			{
                return Text;
            }
		}

        public XMLFrmAddOrg()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The league list must be filled before Setup, because UpdateForm sets
        /// CboLeagues.SelectedIndex and an index past an empty list throws.
        /// </summary>
        private void XMLFrmAddOrg_Load(object sender, EventArgs e)
		{
            PopulateLeagueCboBox();
            Setup();
        }

		private void Setup()
		{
			switch (Mode)
			{
				// Add stays hidden until CmdFindID_Click reveals it after a lookup.
				case 1: // Add new
					CmdUpdate.Visible = false;
					CmdAdd.Visible = false;
					break;
				case 2: // Update
					cmdfindid.Text = "If this is not your credit union Click here.";
					CmdUpdate.Visible = true;
					CmdAdd.Visible = false;
					UpdateForm(CurOrg);
					break;
				default:
					break;
			}
		}

		private void CmdFindID_Click(object sender, EventArgs e)
		{
			XMLFrmLookupCUID lookupForm = new XMLFrmLookupCUID();
			// The buttons are revealed even if the lookup picked nothing. The lblcuid checks in
			// the click handlers catch that case.
			lookupForm.ShowDialog(this);
            cmdfindid.Text = "If this is not your credit union Click here.";
            switch (Mode)
			{
				case 1: // Add
					CmdUpdate.Visible = false;
					CmdAdd.Visible = true;
					CmdAdd.Focus();
					break;
				case 2: // Update
					CmdUpdate.Focus();
					CmdUpdate.Visible = true;
					CmdAdd.Visible = false;
					break;
				default:
					break;
			}
		}

		private void PopulateLeagueCboBox()
		{
			CboLeagues.Items.Clear();
			// The saved league value is an item's position in this list, not its id. Row order and
			// skipped rows therefore decide which league a stored number means.
			string SQLQuery = "SELECT * FROM Leagues order by id ";
			using SqlCeCommand SQLCmd = new SqlCeCommand
			{
				CommandText = SQLQuery,
				CommandType = System.Data.CommandType.Text,
				Connection = Program.PZCDatabaseConnection
			};
			using SqlCeDataReader sqlreader = SQLCmd.ExecuteReader();
            Application.DoEvents();

            while (sqlreader.Read())
			{
				// Rows whose first column is empty or a single space are skipped, and each skip
				// moves the later leagues down one position.
				if (sqlreader[0].ToString() != " " & !string.IsNullOrEmpty(sqlreader[0].ToString()))
				{
                    var item = new ComboboxItem
					{
						Text = sqlreader[0].ToString(),
						Value = sqlreader[1].ToString()
					};
                    CboLeagues.Items.Add(item);
                }
            }
            // The text is only a placeholder and SelectedIndex stays -1, so saving without a
            // choice sends "-1".
            CboLeagues.Text = "Select A League";
        }

        private void CmdAdd_Click(object sender, EventArgs e)
		{
            // lblcuid must parse as an int. For example, empty text or "12A" stops the add here.
            if(string.IsNullOrEmpty(lblcuid.Text) || !int.TryParse(lblcuid.Text, out _))
            {
                MessageBox.Show("Please select a credit union.");
                return;
            }

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			bool added = AddOrg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // On a failure the dialog stays open with what was entered.
            if (added)
                Close();
		}

		private void CmdUpdate_Click(object sender, EventArgs e)
		{
            if (string.IsNullOrEmpty(lblcuid.Text) || !int.TryParse(lblcuid.Text, out _))
            {
                MessageBox.Show("Please enter your correct six digit credit union ID number.");
                return;
            }

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			UpdateOrg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
			// The dialog closes whether or not UpdateOrg reported success.
			Close();
		}

		private void CboLeagues_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void UpdateForm(int Index)
		{
			var xmlElement = Program.ClsXml.OrgsDOM.DocumentElement;
			if (xmlElement != null)
			{
				var xmlNodeList = xmlElement.ChildNodes;
                lblcuid.Text = xmlNodeList[Index].SelectSingleNode("cuid")?.InnerText;
                TxtOrgID.Text = xmlNodeList[Index].SelectSingleNode("OrgID")?.InnerText;
                lblname.Text = xmlNodeList[Index].SelectSingleNode("Name")?.InnerText;
                txtadd1.Text = xmlNodeList[Index].SelectSingleNode("Addr1")?.InnerText;
                txtadd2.Text = xmlNodeList[Index].SelectSingleNode("Addr2")?.InnerText;
                txtcity.Text = xmlNodeList[Index].SelectSingleNode("City")?.InnerText;
                txtstate.Text = xmlNodeList[Index].SelectSingleNode("State")?.InnerText;
                txtZip.Text = xmlNodeList[Index].SelectSingleNode("Zipcode")?.InnerText;
                txtPhone.Text = xmlNodeList[Index].SelectSingleNode("WorkPhone")?.InnerText;
                TxtUrl.Text = xmlNodeList[Index].SelectSingleNode("URL")?.InnerText;
				// A missing league node gives null, and Convert.ToInt16 turns that into 0, which
				// selects the first league. Non-numeric text throws FormatException.
				CboLeagues.SelectedIndex = Convert.ToInt16(xmlNodeList[Index].SelectSingleNode("league")?.InnerText);
			}
		}

		public void UpdateOrg()
		{
			// The two "" arguments are fixed empty values. The result only decides whether the org
			// list is reloaded.
			if (Program.ClsXml.UpdateOrg(Program.ClsXml.Session, TxtOrgID.Text, lblname.Text, txtadd1.Text,
				txtadd2.Text, txtcity.Text, txtstate.Text, txtZip.Text, "", txtPhone.Text, "", TxtUrl.Text,
				Convert.ToString(CboLeagues.SelectedIndex), lblcuid.Text))
			{
			    Program.ClsXml.GetOrgs(Program.ClsXml.Session);
			}
        }  

		public bool AddOrg()
		{
			// null from AddOrg means failure; the org list is reloaded only on success.
			if (Program.ClsXml.AddOrg(Program.ClsXml.Session, lblname.Text, txtadd1.Text,
				txtadd2.Text, txtcity.Text, txtstate.Text, txtZip.Text, "", txtPhone.Text, "", TxtUrl.Text,
				Convert.ToString(CboLeagues.SelectedIndex), lblcuid.Text) != null)
			{
				Program.ClsXml.GetOrgs(Program.ClsXml.Session);
				return true;
			}
			MessageBox.Show("PZC Online did not add the credit union.");
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// components owns ToolTip1, so disposing it releases the tooltip.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(XMLFrmAddOrg));
			this.CboLeagues = new ComboBox();
			this.CmdAdd = new Button();
			this.Label3 = new Label();
			this.TxtUrl = new TextBox();
			this.txtPhone = new TextBox();
			this.CmdUpdate = new Button();
			this.ToolTip1 = new ToolTip(this.components);
			this.Label4 = new Label();
			this.Label6 = new Label();
			this.Label7 = new Label();
			this.Label2 = new Label();
			this.lblcuid = new Label();
			this.lblname = new Label();
			this.Label10 = new Label();
			this.txtadd1 = new TextBox();
			this.txtadd2 = new TextBox();
			this.txtcity = new TextBox();
			this.txtstate = new TextBox();
			this.txtZip = new TextBox();
			this.Label5 = new Label();
			this.cmdfindid = new Button();
			this.TxtOrgID = new TextBox();
			this.Frame1 = new GroupBox();
			this.Label8 = new Label();
			this.Label9 = new Label();
			this.Label1 = new Label();
			this.Frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CboLeagues
			// 
			this.CboLeagues.BackColor = SystemColors.Window;
			this.CboLeagues.Cursor = Cursors.Default;
			this.CboLeagues.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.CboLeagues.ForeColor = SystemColors.WindowText;
			this.CboLeagues.ItemHeight = 14;
			this.CboLeagues.Location = new Point(16, 128);
			this.CboLeagues.Name = "CboLeagues";
			this.CboLeagues.RightToLeft = RightToLeft.No;
			this.CboLeagues.Size = new Size(199, 22);
			this.CboLeagues.TabIndex = 17;
			this.CboLeagues.Text = "Combo1";
			this.CboLeagues.SelectedIndexChanged += new EventHandler(this.CboLeagues_SelectedIndexChanged);
			// 
			// CmdAdd
			// 
			this.CmdAdd.BackColor = SystemColors.Control;
			this.CmdAdd.Cursor = Cursors.Default;
			this.CmdAdd.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.CmdAdd.ForeColor = SystemColors.ControlText;
			this.CmdAdd.Location = new Point(215, 194);
			this.CmdAdd.Name = "CmdAdd";
			this.CmdAdd.RightToLeft = RightToLeft.No;
			this.CmdAdd.Size = new Size(121, 33);
			this.CmdAdd.TabIndex = 10;
			this.CmdAdd.Text = "Add Credit Union";
			this.CmdAdd.UseVisualStyleBackColor = false;
			this.CmdAdd.Click += new EventHandler(this.CmdAdd_Click);
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.BackColor = SystemColors.Control;
			this.Label3.Cursor = Cursors.Default;
			this.Label3.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label3.ForeColor = SystemColors.ControlText;
			this.Label3.Location = new Point(32, 114);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = RightToLeft.No;
			this.Label3.Size = new Size(31, 14);
			this.Label3.TabIndex = 37;
			this.Label3.Text = "City:";
			// 
			// TxtUrl
			// 
			this.TxtUrl.AcceptsReturn = true;
			this.TxtUrl.BackColor = SystemColors.Window;
			this.TxtUrl.Cursor = Cursors.IBeam;
			this.TxtUrl.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtUrl.ForeColor = SystemColors.WindowText;
			this.TxtUrl.Location = new Point(16, 80);
			this.TxtUrl.MaxLength = 0;
			this.TxtUrl.Name = "TxtUrl";
			this.TxtUrl.RightToLeft = RightToLeft.No;
			this.TxtUrl.Size = new Size(199, 20);
			this.TxtUrl.TabIndex = 7;
			// 
			// txtPhone
			// 
			this.txtPhone.AcceptsReturn = true;
			this.txtPhone.BackColor = SystemColors.Window;
			this.txtPhone.Cursor = Cursors.IBeam;
			this.txtPhone.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtPhone.ForeColor = SystemColors.WindowText;
			this.txtPhone.Location = new Point(16, 32);
			this.txtPhone.MaxLength = 0;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.RightToLeft = RightToLeft.No;
			this.txtPhone.Size = new Size(199, 20);
			this.txtPhone.TabIndex = 6;
			// 
			// CmdUpdate
			// 
			this.CmdUpdate.BackColor = SystemColors.Control;
			this.CmdUpdate.Cursor = Cursors.Default;
			this.CmdUpdate.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.CmdUpdate.ForeColor = SystemColors.ControlText;
			this.CmdUpdate.Location = new Point(215, 194);
			this.CmdUpdate.Name = "CmdUpdate";
			this.CmdUpdate.RightToLeft = RightToLeft.No;
			this.CmdUpdate.Size = new Size(129, 33);
			this.CmdUpdate.TabIndex = 11;
			this.CmdUpdate.Text = "Update Credit Union";
			this.CmdUpdate.UseVisualStyleBackColor = false;
			this.CmdUpdate.Visible = false;
			this.CmdUpdate.Click += new EventHandler(this.CmdUpdate_Click);
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.BackColor = SystemColors.Control;
			this.Label4.Cursor = Cursors.Default;
			this.Label4.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label4.ForeColor = SystemColors.ControlText;
			this.Label4.Location = new Point(23, 138);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = RightToLeft.No;
			this.Label4.Size = new Size(38, 14);
			this.Label4.TabIndex = 36;
			this.Label4.Text = "State:";
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.BackColor = SystemColors.Control;
			this.Label6.Cursor = Cursors.Default;
			this.Label6.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label6.ForeColor = SystemColors.ControlText;
			this.Label6.Location = new Point(16, 90);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = RightToLeft.No;
			this.Label6.Size = new Size(46, 14);
			this.Label6.TabIndex = 35;
			this.Label6.Text = "Addr 2:";
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.BackColor = SystemColors.Control;
			this.Label7.Cursor = Cursors.Default;
			this.Label7.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label7.ForeColor = SystemColors.ControlText;
			this.Label7.Location = new Point(35, 162);
			this.Label7.Name = "Label7";
			this.Label7.RightToLeft = RightToLeft.No;
			this.Label7.Size = new Size(27, 14);
			this.Label7.TabIndex = 34;
			this.Label7.Text = "Zip:";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.BackColor = SystemColors.Control;
			this.Label2.Cursor = Cursors.Default;
			this.Label2.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label2.ForeColor = SystemColors.ControlText;
			this.Label2.Location = new Point(8, 66);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = RightToLeft.No;
			this.Label2.Size = new Size(58, 14);
			this.Label2.TabIndex = 33;
			this.Label2.Text = "Address:";
			// 
			// lblcuid
			// 
			this.lblcuid.BackColor = SystemColors.Control;
			this.lblcuid.Cursor = Cursors.Default;
			this.lblcuid.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblcuid.ForeColor = SystemColors.ControlText;
			this.lblcuid.Location = new Point(32, 42);
			this.lblcuid.Name = "lblcuid";
			this.lblcuid.RightToLeft = RightToLeft.No;
			this.lblcuid.Size = new Size(249, 17);
			this.lblcuid.TabIndex = 32;
			// 
			// lblname
			// 
			this.lblname.BackColor = SystemColors.Control;
			this.lblname.Cursor = Cursors.Default;
			this.lblname.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblname.ForeColor = SystemColors.ControlText;
			this.lblname.Location = new Point(48, 18);
			this.lblname.Name = "lblname";
			this.lblname.RightToLeft = RightToLeft.No;
			this.lblname.Size = new Size(233, 17);
			this.lblname.TabIndex = 31;
			// 
			// Label10
			// 
			this.Label10.BackColor = SystemColors.Control;
			this.Label10.Cursor = Cursors.Default;
			this.Label10.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label10.ForeColor = SystemColors.ControlText;
			this.Label10.Location = new Point(8, 42);
			this.Label10.Name = "Label10";
			this.Label10.RightToLeft = RightToLeft.No;
			this.Label10.Size = new Size(25, 17);
			this.Label10.TabIndex = 29;
			this.Label10.Text = "ID:";
			// 
			// txtadd1
			// 
			this.txtadd1.AcceptsReturn = true;
			this.txtadd1.BackColor = SystemColors.Window;
			this.txtadd1.Cursor = Cursors.IBeam;
			this.txtadd1.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtadd1.ForeColor = SystemColors.WindowText;
			this.txtadd1.Location = new Point(68, 66);
			this.txtadd1.MaxLength = 0;
			this.txtadd1.Name = "txtadd1";
			this.txtadd1.RightToLeft = RightToLeft.No;
			this.txtadd1.Size = new Size(201, 20);
			this.txtadd1.TabIndex = 1;
			// 
			// txtadd2
			// 
			this.txtadd2.AcceptsReturn = true;
			this.txtadd2.BackColor = SystemColors.Window;
			this.txtadd2.Cursor = Cursors.IBeam;
			this.txtadd2.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtadd2.ForeColor = SystemColors.WindowText;
			this.txtadd2.Location = new Point(68, 90);
			this.txtadd2.MaxLength = 0;
			this.txtadd2.Name = "txtadd2";
			this.txtadd2.RightToLeft = RightToLeft.No;
			this.txtadd2.Size = new Size(201, 20);
			this.txtadd2.TabIndex = 2;
			// 
			// txtcity
			// 
			this.txtcity.AcceptsReturn = true;
			this.txtcity.BackColor = SystemColors.Window;
			this.txtcity.Cursor = Cursors.IBeam;
			this.txtcity.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtcity.ForeColor = SystemColors.WindowText;
			this.txtcity.Location = new Point(68, 114);
			this.txtcity.MaxLength = 0;
			this.txtcity.Name = "txtcity";
			this.txtcity.RightToLeft = RightToLeft.No;
			this.txtcity.Size = new Size(201, 20);
			this.txtcity.TabIndex = 3;
			// 
			// txtstate
			// 
			this.txtstate.AcceptsReturn = true;
			this.txtstate.BackColor = SystemColors.Window;
			this.txtstate.Cursor = Cursors.IBeam;
			this.txtstate.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtstate.ForeColor = SystemColors.WindowText;
			this.txtstate.Location = new Point(68, 138);
			this.txtstate.MaxLength = 0;
			this.txtstate.Name = "txtstate";
			this.txtstate.RightToLeft = RightToLeft.No;
			this.txtstate.Size = new Size(201, 20);
			this.txtstate.TabIndex = 4;
			// 
			// txtZip
			// 
			this.txtZip.AcceptsReturn = true;
			this.txtZip.BackColor = SystemColors.Window;
			this.txtZip.Cursor = Cursors.IBeam;
			this.txtZip.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtZip.ForeColor = SystemColors.WindowText;
			this.txtZip.Location = new Point(68, 162);
			this.txtZip.MaxLength = 0;
			this.txtZip.Name = "txtZip";
			this.txtZip.RightToLeft = RightToLeft.No;
			this.txtZip.Size = new Size(201, 20);
			this.txtZip.TabIndex = 5;
			// 
			// Label5
			// 
			this.Label5.BackColor = SystemColors.Control;
			this.Label5.Cursor = Cursors.Default;
			this.Label5.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label5.ForeColor = SystemColors.ControlText;
			this.Label5.Location = new Point(16, 16);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = RightToLeft.No;
			this.Label5.Size = new Size(81, 17);
			this.Label5.TabIndex = 3;
			this.Label5.Text = "Phone:";
			// 
			// cmdfindid
			// 
			this.cmdfindid.BackColor = SystemColors.Control;
			this.cmdfindid.Cursor = Cursors.Default;
			this.cmdfindid.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmdfindid.ForeColor = SystemColors.ControlText;
			this.cmdfindid.Location = new Point(131, 233);
			this.cmdfindid.Name = "cmdfindid";
			this.cmdfindid.RightToLeft = RightToLeft.No;
			this.cmdfindid.Size = new Size(302, 25);
			this.cmdfindid.TabIndex = 9;
			this.cmdfindid.Text = "Look-Up Credit Union";
			this.cmdfindid.UseVisualStyleBackColor = false;
			this.cmdfindid.Click += new EventHandler(this.CmdFindID_Click);
			// 
			// TxtOrgID
			// 
			this.TxtOrgID.AcceptsReturn = true;
			this.TxtOrgID.BackColor = SystemColors.Window;
			this.TxtOrgID.Cursor = Cursors.IBeam;
			this.TxtOrgID.Font = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtOrgID.ForeColor = SystemColors.WindowText;
			this.TxtOrgID.Location = new Point(439, 226);
			this.TxtOrgID.MaxLength = 0;
			this.TxtOrgID.Name = "TxtOrgID";
			this.TxtOrgID.RightToLeft = RightToLeft.No;
			this.TxtOrgID.Size = new Size(65, 20);
			this.TxtOrgID.TabIndex = 28;
			this.TxtOrgID.Visible = false;
			// 
			// Frame1
			// 
			this.Frame1.BackColor = SystemColors.Control;
			this.Frame1.Controls.Add(this.CboLeagues);
			this.Frame1.Controls.Add(this.TxtUrl);
			this.Frame1.Controls.Add(this.txtPhone);
			this.Frame1.Controls.Add(this.Label8);
			this.Frame1.Controls.Add(this.Label9);
			this.Frame1.Controls.Add(this.Label5);
			this.Frame1.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Frame1.ForeColor = SystemColors.ControlText;
			this.Frame1.Location = new Point(288, 10);
			this.Frame1.Name = "Frame1";
			this.Frame1.Padding = new Padding(0);
			this.Frame1.RightToLeft = RightToLeft.No;
			this.Frame1.Size = new Size(233, 169);
			this.Frame1.TabIndex = 25;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Additional Information";
			// 
			// Label8
			// 
			this.Label8.BackColor = SystemColors.Control;
			this.Label8.Cursor = Cursors.Default;
			this.Label8.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label8.ForeColor = SystemColors.ControlText;
			this.Label8.Location = new Point(16, 112);
			this.Label8.Name = "Label8";
			this.Label8.RightToLeft = RightToLeft.No;
			this.Label8.Size = new Size(145, 17);
			this.Label8.TabIndex = 18;
			this.Label8.Text = "League Name:";
			// 
			// Label9
			// 
			this.Label9.BackColor = SystemColors.Control;
			this.Label9.Cursor = Cursors.Default;
			this.Label9.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label9.ForeColor = SystemColors.ControlText;
			this.Label9.Location = new Point(16, 64);
			this.Label9.Name = "Label9";
			this.Label9.RightToLeft = RightToLeft.No;
			this.Label9.Size = new Size(81, 17);
			this.Label9.TabIndex = 5;
			this.Label9.Text = "Home Page:";
			// 
			// Label1
			// 
			this.Label1.BackColor = SystemColors.Control;
			this.Label1.Cursor = Cursors.Default;
			this.Label1.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label1.ForeColor = SystemColors.ControlText;
			this.Label1.Location = new Point(8, 18);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = RightToLeft.No;
			this.Label1.Size = new Size(41, 17);
			this.Label1.TabIndex = 26;
			this.Label1.Text = "Name:";
			// 
			// XMLFrmAddOrg
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(541, 271);
			this.Controls.Add(this.CmdAdd);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.CmdUpdate);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.lblcuid);
			this.Controls.Add(this.lblname);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.txtadd1);
			this.Controls.Add(this.txtadd2);
			this.Controls.Add(this.txtcity);
			this.Controls.Add(this.txtstate);
			this.Controls.Add(this.txtZip);
			this.Controls.Add(this.cmdfindid);
			this.Controls.Add(this.TxtOrgID);
			this.Controls.Add(this.Frame1);
			this.Controls.Add(this.Label1);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "XMLFrmAddOrg";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Credit Union Info";
			this.Load += new EventHandler(this.XMLFrmAddOrg_Load);
			this.Frame1.ResumeLayout(false);
			this.Frame1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
