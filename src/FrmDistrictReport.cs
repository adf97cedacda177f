/*
 * A Windows Forms dialog where the user picks states and district levels, sees the matching
 * districts from the SQL Server Compact database, and builds a report query from the districts
 * they choose. On load, the levels list gets four fixed entries and the states list is filled from
 * a States/LDCODE join. Changing the state or level selection, or using their buttons, clears the
 * district list; the list is refilled through PopulateDistricts when a level is selected. Create
 * Report calls GenerateSQL, which leaves the query text in msSQL, and passes that text to a modal
 * ReportByDistrict dialog. Every query runs on the shared Program.PZCDatabaseConnection.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using ProjectZipCode;



namespace ProjectZipCode
{
	public class FrmDistrictReport : Form
	{

		/// <summary>
		/// Holds the query text built by GenerateSQL. It is emptied on load and read by cmdOK_Click
		/// right after GenerateSQL fills it.
		/// </summary>
		private string msSQL;
		private System.ComponentModel.IContainer components;
		public ToolTip ToolTip1;
		public GroupBox Frame3;
		public Button button1;
		public Button button2;
		public GroupBox Frame1;
		public Button cmdclear;
		public Button cmdSelectAll;
		public Button cmdOK;
		public ExListBox lstCriteria;
		public ExListBox lstState;
		public ToolTip toolTip2;
		public Button Command1;
		public ExListBox lstLevels;
		public GroupBox Frame2;
		public Button Command2;

		public FrmDistrictReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
		/// becomes O''Neil. A null value gives null, which adds nothing when concatenated.
		/// </summary>
		private static string QuoteSql(object value)
		{
			return value?.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Application.DoEvents pumps pending window messages, so other event handlers can run
		/// before this method returns.
		/// </summary>
		private void RefreshForm()
		{
			lstLevels.Refresh();
			lstCriteria.Refresh();
			lstState.Refresh();
			Application.DoEvents();
			this.Refresh();
		}

		private void frmDistrictReport_Load(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Text = Application.ProductName + " - Query By Geographic Area";
			msSQL = "";
			// Set up listbox items
			//NOTE: The Index is used as the field "Type" in the database!!!

			lstLevels.Items.Clear();
			// By position these entries map to TYPE values 0 to 3, so U.S. Senate is 0 and State
			// House is 3. Inserting or reordering entries changes which districts the query
			// returns.
			lstLevels.Items.Add("U.S. Senate");
			lstLevels.Items.Add("U.S. House");
			lstLevels.Items.Add("State Senate");
			lstLevels.Items.Add("State House");


			lstCriteria.Items.Clear();
			PopulateStates();


			this.Cursor = Cursors.Default;

			RefreshForm();

		}

		private void PopulateStates()
		{
			lstState.BeginUpdate();

			// The inner join keeps only states that have at least one LDCODE row, and DISTINCT
			// lists each such state once. Column 0 is the shown name; column 1 is the code later
			// placed in the district query's IN list.
			string sql = "SELECT Distinct States.fullname, states.state FROM States INNER JOIN LDCODE ON States.Statenum = LDCODE.STATE order by States.fullname";

			using SqlCeCommand command = new SqlCeCommand
			{
				CommandText = sql,
				CommandType = CommandType.Text,
				Connection = Program.PZCDatabaseConnection,

			};
			using SqlCeDataReader dataReader = command.ExecuteReader();
			Application.DoEvents();

			while (dataReader.Read())
			{
				// Skips rows whose name is empty or a single space.
				if (dataReader[0].ToString() != " " & !string.IsNullOrEmpty(dataReader[0].ToString()))
				{
					ComboboxItem item = new ComboboxItem();

					item.Text = dataReader[0].ToString();
					item.Value = dataReader[1].ToString();
					lstState.Items.Add(item);
				}
			}
			lstState.EndUpdate();
			RefreshForm();

		}

		private void lstState_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			lstCriteria.Items.Clear();
			// Districts are reloaded only when a level is chosen. PopulateDistricts also checks
			// that a state is chosen.
			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}
			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void PopulateDistricts()
		{
			lstCriteria.BeginUpdate();

			int x = 0;
			lstCriteria.Items.Clear();

			// If no state or no level is selected, the list stays empty, but the
			// BeginUpdate/EndUpdate pair still runs.
			if (lstState.SelectedItems.Count > 0 & lstLevels.SelectedItems.Count > 0)
			{
				string sWhere = " states.state in (";

				for (int i = 0; i <= lstState.Items.Count - 1; i++)
				{
					if (lstState.GetSelected(i))
					{
						// x counts the selected items written so far. When it reaches
						// SelectedItems.Count, the list is closed; otherwise a comma follows. With
						// values A and B selected this gives " states.state in ('A','B')".
						x = x + 1;
						sWhere = sWhere + "'" + QuoteSql((lstState.Items[i] as ComboboxItem)?.Value) + "'";

						if (x >= lstState.SelectedItems.Count)
						{
							sWhere = sWhere + ")";
						}
						else
						{
							sWhere += ",";
						}
					}
				}

				x = 0;

				string sLevels = " ldcode.TYPE in (";
				for (int i = 0; i <= lstLevels.Items.Count - 1; i++)
				{
					if (lstLevels.GetSelected(i))
					{
						x = x + 1;
						// The list position is written as a quoted string, so choosing the first
						// and third levels gives " ldcode.TYPE in ('0','2')".
						sLevels = sLevels + "'" + i.ToString() + "'";

						if (x >= lstLevels.SelectedItems.Count)
						{
							sLevels += ")";
						}
						else
						{
							sLevels += ",";
						}
					}
				}

				// Each result row becomes an item with the text "state - name" and the district
				// code as its value, ordered by district code.
				string sql = "Select LDCODE.districtcode, LDCODE.name,states.state FROM States INNER JOIN LDCODE ON States.Statenum = LDCODE.STATE where " + sLevels + " and " + sWhere + " order by LDCODE.districtcode asc";

				using SqlCeCommand command = new SqlCeCommand
				{
					CommandText = sql,
					CommandType = CommandType.Text,
					Connection = Program.PZCDatabaseConnection
				};

				using SqlCeDataReader dataReader = command.ExecuteReader();
				Application.DoEvents();

				while (dataReader.Read())
				{
					if (dataReader[0].ToString() != " " & !string.IsNullOrEmpty(dataReader[0].ToString()))
					{
						ComboboxItem item = new ComboboxItem();
						item.Text = dataReader[2] + " - " + dataReader[1].ToString() + "";
						item.Value = dataReader[0].ToString();
						lstCriteria.Items.Add(item);
					}
				}
				if (lstCriteria.Items.Count > 0)
				{
					// Setting SelectedIndex to -1 leaves the refilled list with nothing selected,
					// so the user must pick districts again.
					lstCriteria.SelectedIndex = -1;
				}
			}

			lstCriteria.EndUpdate();
			RefreshForm();
		}

		private void lstLevels_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			lstCriteria.Items.Clear();
			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}

			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void Command1_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// After all states are selected, districts are refilled, but only when a level is
			// already selected.
			lstState.SelectAll();
			lstCriteria.Items.Clear();
			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}

			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void Command2_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Clearing the states empties the district list without running a query.
			lstState.SelectedClear();
			lstCriteria.Items.Clear();
			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			lstLevels.SelectAll();
			lstCriteria.Items.Clear();

			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}

			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			lstLevels.SelectedClear();
			lstCriteria.Items.Clear();
			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void cmdSelectAll_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			lstCriteria.SelectAll();
			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void cmdClear_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			lstCriteria.SelectedClear();
			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// At least one district must be selected before a query is built.
			if (lstCriteria.SelectedItems.Count < 1)
			{
				MessageBox.Show("Please select something from the list or click on the [Cancel] button to return to the previous form.");
				return;
			}

			GenerateSQL();
			using ReportByDistrict ReportByDistrict = new ReportByDistrict
			{
				SQL = msSQL
			};
			ReportByDistrict.ShowDialog(this);
			RefreshForm();
		}

		private void GenerateSQL()
		{
			this.Cursor = Cursors.WaitCursor;
			string sql;
			int x = 0;

			// Builds four SELECTs joined by UNION ALL. Each one compares the same selected
			// district codes with a different ldsout1 column: FedSenCode, FedHoucode, StaSenCode,
			// StaHouCode. UNION ALL keeps duplicates, so a record that matches in two columns
			// appears twice.
			sql = "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' +  LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sql += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.FedSenCode ";

			sql += " Where FedSenCode in (";

			for (int i = 0; i <= lstCriteria.Items.Count - 1; i++)
			{

				if (lstCriteria.GetSelected(i))
				{
					x = x + 1;
					sql = sql + "'" + QuoteSql((lstCriteria.Items[i] as ComboboxItem)?.Value) + "'";

					if (x >= lstCriteria.SelectedItems.Count)
					{
						sql = sql + ")";
					}
					else
					{
						sql += ",";
					}
				}
			}

			sql += " union all ";
			sql += "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' +  LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sql += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.FedHoucode ";
			// x is reset before each IN list so that its closing parenthesis comes after the last
			// selected district.
			x = 0;

			sql += " where FedHoucode in (";


			for (int i = 0; i <= lstCriteria.Items.Count - 1; i++)
			{

				if (lstCriteria.GetSelected(i))
				{
					x = x + 1;
					sql = sql + "'" + QuoteSql((lstCriteria.Items[i] as ComboboxItem)?.Value) + "'";

					if (x >= lstCriteria.SelectedItems.Count)
					{
						sql = sql + ")";
					}
					else
					{
						sql += ",";
					}
				}
			}

			sql += " union all ";
			sql += "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' + LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sql += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.StaSenCode ";
			x = 0;

			sql += " where StaSenCode in (";

			for (int i = 0; i <= lstCriteria.Items.Count - 1; i++)
			{

				if (lstCriteria.GetSelected(i))
				{
					x = x + 1;
					sql = sql + "'" + QuoteSql((lstCriteria.Items[i] as ComboboxItem)?.Value) + "'";

					if (x >= lstCriteria.SelectedItems.Count)
					{
						sql = sql + ")";
					}
					else
					{
						sql += ",";
					}
				}

			}

			sql += " union all ";
			sql += "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' + LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sql += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.StaHouCode ";
			x = 0;
			sql += " where StaHouCode in (";

			for (int i = 0; i <= lstCriteria.Items.Count - 1; i++)
			{

				if (lstCriteria.GetSelected(i))
				{
					x = x + 1;
					sql = sql + "'" + QuoteSql((lstCriteria.Items[i] as ComboboxItem)?.Value) + "'";

					if (x >= lstCriteria.SelectedItems.Count)
					{
						sql = sql + ")";
					}
					else
					{
						sql += ",";
					}
				}

			}
			// With no parentheses around the SELECTs, this ORDER BY sorts the combined result of
			// all four.
			sql += " order by LDCODE.DISTRICTCODE";

			// The result is only stored here; cmdOK_Click reads msSQL right after this call.
			msSQL = sql;

			this.Cursor = Cursors.Default;
			RefreshForm();
		}

		/// <summary>
		/// Disposes the components container, which owns both tooltips, then lets the base Form
		/// release its controls.
		/// </summary>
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
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Frame3 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this.cmdclear = new System.Windows.Forms.Button();
			this.cmdSelectAll = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lstCriteria = new ProjectZipCode.ExListBox();
			this.lstState = new ProjectZipCode.ExListBox();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.Command1 = new System.Windows.Forms.Button();
			this.lstLevels = new ProjectZipCode.ExListBox();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.Command2 = new System.Windows.Forms.Button();
			this.Frame3.SuspendLayout();
			this.Frame1.SuspendLayout();
			this.Frame2.SuspendLayout();
			this.SuspendLayout();
			// 
			// Frame3
			// 
			this.Frame3.BackColor = System.Drawing.SystemColors.Control;
			this.Frame3.Controls.Add(this.button1);
			this.Frame3.Controls.Add(this.button2);
			this.Frame3.Font = new System.Drawing.Font("Arial", 8F);
			this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame3.Location = new System.Drawing.Point(12, 212);
			this.Frame3.Name = "Frame3";
			this.Frame3.Padding = new System.Windows.Forms.Padding(0);
			this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame3.Size = new System.Drawing.Size(201, 129);
			this.Frame3.TabIndex = 14;
			this.Frame3.TabStop = false;
			this.Frame3.Text = "Levels:";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Cursor = System.Windows.Forms.Cursors.Default;
			this.button1.Font = new System.Drawing.Font("Arial", 8F);
			this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button1.Location = new System.Drawing.Point(56, 92);
			this.button1.Name = "button1";
			this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.button1.Size = new System.Drawing.Size(73, 25);
			this.button1.TabIndex = 15;
			this.button1.Text = "Select All";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.Cursor = System.Windows.Forms.Cursors.Default;
			this.button2.Font = new System.Drawing.Font("Arial", 8F);
			this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button2.Location = new System.Drawing.Point(136, 92);
			this.button2.Name = "button2";
			this.button2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.button2.Size = new System.Drawing.Size(57, 25);
			this.button2.TabIndex = 14;
			this.button2.Text = "Clear";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// Frame1
			// 
			this.Frame1.BackColor = System.Drawing.SystemColors.Control;
			this.Frame1.Controls.Add(this.cmdclear);
			this.Frame1.Controls.Add(this.cmdSelectAll);
			this.Frame1.Controls.Add(this.cmdOK);
			this.Frame1.Controls.Add(this.lstCriteria);
			this.Frame1.Font = new System.Drawing.Font("Arial", 8F);
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(228, 12);
			this.Frame1.Name = "Frame1";
			this.Frame1.Padding = new System.Windows.Forms.Padding(0);
			this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame1.Size = new System.Drawing.Size(233, 329);
			this.Frame1.TabIndex = 13;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Districts";
			// 
			// cmdclear
			// 
			this.cmdclear.BackColor = System.Drawing.SystemColors.Control;
			this.cmdclear.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdclear.Font = new System.Drawing.Font("Arial", 8F);
			this.cmdclear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdclear.Location = new System.Drawing.Point(168, 16);
			this.cmdclear.Name = "cmdclear";
			this.cmdclear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdclear.Size = new System.Drawing.Size(57, 25);
			this.cmdclear.TabIndex = 5;
			this.cmdclear.Text = "Clear";
			this.cmdclear.UseVisualStyleBackColor = false;
			this.cmdclear.Click += new System.EventHandler(this.cmdClear_Click);
			// 
			// cmdSelectAll
			// 
			this.cmdSelectAll.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSelectAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelectAll.Font = new System.Drawing.Font("Arial", 8F);
			this.cmdSelectAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSelectAll.Location = new System.Drawing.Point(88, 16);
			this.cmdSelectAll.Name = "cmdSelectAll";
			this.cmdSelectAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelectAll.Size = new System.Drawing.Size(73, 25);
			this.cmdSelectAll.TabIndex = 4;
			this.cmdSelectAll.Text = "Select All";
			this.cmdSelectAll.UseVisualStyleBackColor = false;
			this.cmdSelectAll.Click += new System.EventHandler(this.cmdSelectAll_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8F);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOK.Location = new System.Drawing.Point(72, 296);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(87, 23);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "&Create Report";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// lstCriteria
			// 
			this.lstCriteria.BackColor = System.Drawing.SystemColors.Window;
			this.lstCriteria.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstCriteria.Font = new System.Drawing.Font("Arial", 8F);
			this.lstCriteria.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstCriteria.ItemHeight = 14;
			this.lstCriteria.Location = new System.Drawing.Point(8, 48);
			this.lstCriteria.Name = "lstCriteria";
			this.lstCriteria.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstCriteria.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstCriteria.Size = new System.Drawing.Size(213, 228);
			this.lstCriteria.TabIndex = 1;
			// 
			// lstState
			// 
			this.lstState.BackColor = System.Drawing.SystemColors.Window;
			this.lstState.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstState.Font = new System.Drawing.Font("Arial", 8F);
			this.lstState.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstState.ItemHeight = 14;
			this.lstState.Location = new System.Drawing.Point(8, 16);
			this.lstState.Name = "lstState";
			this.lstState.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstState.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstState.Size = new System.Drawing.Size(185, 116);
			this.lstState.TabIndex = 9;
			this.lstState.SelectedIndexChanged += new System.EventHandler(this.lstState_SelectedIndexChanged);
			// 
			// Command1
			// 
			this.Command1.BackColor = System.Drawing.SystemColors.Control;
			this.Command1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command1.Font = new System.Drawing.Font("Arial", 8F);
			this.Command1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command1.Location = new System.Drawing.Point(8, 144);
			this.Command1.Name = "Command1";
			this.Command1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command1.Size = new System.Drawing.Size(73, 25);
			this.Command1.TabIndex = 7;
			this.Command1.Text = "Select All";
			this.Command1.UseVisualStyleBackColor = false;
			this.Command1.Click += new System.EventHandler(this.Command1_Click);
			// 
			// lstLevels
			// 
			this.lstLevels.BackColor = System.Drawing.SystemColors.Window;
			this.lstLevels.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstLevels.Font = new System.Drawing.Font("Arial", 8F);
			this.lstLevels.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstLevels.ItemHeight = 14;
			this.lstLevels.Location = new System.Drawing.Point(20, 228);
			this.lstLevels.Name = "lstLevels";
			this.lstLevels.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstLevels.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstLevels.Size = new System.Drawing.Size(185, 60);
			this.lstLevels.TabIndex = 16;
			this.lstLevels.SelectedIndexChanged += new System.EventHandler(this.lstLevels_SelectedIndexChanged);
			// 
			// Frame2
			// 
			this.Frame2.BackColor = System.Drawing.SystemColors.Control;
			this.Frame2.Controls.Add(this.lstState);
			this.Frame2.Controls.Add(this.Command2);
			this.Frame2.Controls.Add(this.Command1);
			this.Frame2.Font = new System.Drawing.Font("Arial", 8F);
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(12, 12);
			this.Frame2.Name = "Frame2";
			this.Frame2.Padding = new System.Windows.Forms.Padding(0);
			this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame2.Size = new System.Drawing.Size(201, 185);
			this.Frame2.TabIndex = 15;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "States:";
			// 
			// Command2
			// 
			this.Command2.BackColor = System.Drawing.SystemColors.Control;
			this.Command2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command2.Font = new System.Drawing.Font("Arial", 8F);
			this.Command2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command2.Location = new System.Drawing.Point(88, 144);
			this.Command2.Name = "Command2";
			this.Command2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command2.Size = new System.Drawing.Size(57, 25);
			this.Command2.TabIndex = 8;
			this.Command2.Text = "Clear";
			this.Command2.UseVisualStyleBackColor = false;
			this.Command2.Click += new System.EventHandler(this.Command2_Click);
			// 
			// FrmDistrictReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(488, 358);
			this.Controls.Add(this.Frame1);
			this.Controls.Add(this.lstLevels);
			this.Controls.Add(this.Frame2);
			this.Controls.Add(this.Frame3);
			this.Name = "FrmDistrictReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "District Report";
			this.Load += new System.EventHandler(this.frmDistrictReport_Load);
			this.Frame3.ResumeLayout(false);
			this.Frame1.ResumeLayout(false);
			this.Frame2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}



}
