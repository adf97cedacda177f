/*
 * Lets the user pick states and district levels, fills a district list from the database, and on
 * Create Report builds a SQL query for the chosen districts and hands it to a report form. On
 * load, the four level entries are added and the state list is filled from the database. Changing
 * the state or level selection clears the district list and queries it again. cmdOK_Click requires
 * at least one chosen district, calls GenerateSQL to write msSQL, then opens ReportByDistrict with
 * that text. All queries run on the shared Program.PZCDatabaseConnection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;



namespace ProjectZipCode
{
	public class frmDistrictReport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Report query text written by GenerateSQL and passed to the report form by cmdOK_Click.
		/// </summary>
		string msSQL;
		string msQueryType;
		string msFieldName;
		string[] msCodes;
		string[] msstates;
		string msSortBy;
		bool mbCancelled;
		/// <summary>
		/// Built by GenerateSQL from the display texts of the selected districts, followed by the
		/// same order-by clause as the query.
		/// </summary>
		string msQuerylist;

		#region Windows Form Designer generated code
		public frmDistrictReport() : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool Disposing)
		{
			if (Disposing) {
				if (! (components == null)) {
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.GroupBox Frame3;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.GroupBox Frame1;
		public System.Windows.Forms.Button cmdclear;
		public System.Windows.Forms.Button cmdSelectAll;
		public System.Windows.Forms.Button cmdOK;
		public ExListBox lstCriteria;
		public ExListBox lstState;
		public System.Windows.Forms.ToolTip toolTip2;
		public System.Windows.Forms.Button Command1;
		public ExListBox lstLevels;
		public System.Windows.Forms.GroupBox Frame2;
		public System.Windows.Forms.Button Command2;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
			this.Frame3 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this.cmdclear = new System.Windows.Forms.Button();
			this.cmdSelectAll = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lstCriteria = new ExListBox();
			this.lstState = new ExListBox();
			this.toolTip2 = new System.Windows.Forms.ToolTip(components);
			this.Command1 = new System.Windows.Forms.Button();
			this.lstLevels = new ExListBox();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.Command2 = new System.Windows.Forms.Button();
			this.Frame3.SuspendLayout();
			this.Frame1.SuspendLayout();
			this.Frame2.SuspendLayout();
			this.SuspendLayout();
			this.Frame3.BackColor = System.Drawing.SystemColors.Control;
			this.Frame3.Controls.Add(this.button1);
			this.Frame3.Controls.Add(this.button2);
			this.Frame3.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame3.Location = new System.Drawing.Point(12, 212);
			this.Frame3.Name = "Frame3";
			this.Frame3.Padding = new System.Windows.Forms.Padding(0);
			this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame3.Size = new System.Drawing.Size(201, 129);
			this.Frame3.TabIndex = 14;
			this.Frame3.TabStop = false;
			this.Frame3.Text = "Levels:";
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Cursor = System.Windows.Forms.Cursors.Default;
			this.button1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button1.Location = new System.Drawing.Point(56, 92);
			this.button1.Name = "button1";
			this.button1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.button1.Size = new System.Drawing.Size(73, 25);
			this.button1.TabIndex = 15;
			this.button1.Text = "Select All";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += this.button1_Click;
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.Cursor = System.Windows.Forms.Cursors.Default;
			this.button2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button2.Location = new System.Drawing.Point(136, 92);
			this.button2.Name = "button2";
			this.button2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.button2.Size = new System.Drawing.Size(57, 25);
			this.button2.TabIndex = 14;
			this.button2.Text = "Clear";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += this.button2_Click;
			this.Frame1.BackColor = System.Drawing.SystemColors.Control;
			this.Frame1.Controls.Add(this.cmdclear);
			this.Frame1.Controls.Add(this.cmdSelectAll);
			this.Frame1.Controls.Add(this.cmdOK);
			this.Frame1.Controls.Add(this.lstCriteria);
			this.Frame1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(228, 12);
			this.Frame1.Name = "Frame1";
			this.Frame1.Padding = new System.Windows.Forms.Padding(0);
			this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame1.Size = new System.Drawing.Size(233, 329);
			this.Frame1.TabIndex = 13;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Districts";
			this.cmdclear.BackColor = System.Drawing.SystemColors.Control;
			this.cmdclear.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdclear.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdclear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdclear.Location = new System.Drawing.Point(168, 16);
			this.cmdclear.Name = "cmdclear";
			this.cmdclear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdclear.Size = new System.Drawing.Size(57, 25);
			this.cmdclear.TabIndex = 5;
			this.cmdclear.Text = "Clear";
			this.cmdclear.UseVisualStyleBackColor = false;
			this.cmdclear.Click += this.cmdclear_Click;
			this.cmdSelectAll.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSelectAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelectAll.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdSelectAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSelectAll.Location = new System.Drawing.Point(88, 16);
			this.cmdSelectAll.Name = "cmdSelectAll";
			this.cmdSelectAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelectAll.Size = new System.Drawing.Size(73, 25);
			this.cmdSelectAll.TabIndex = 4;
			this.cmdSelectAll.Text = "Select All";
			this.cmdSelectAll.UseVisualStyleBackColor = false;
			this.cmdSelectAll.Click += this.cmdSelectAll_Click;
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOK.Location = new System.Drawing.Point(72, 296);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(87, 23);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "&Create Report";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += this.cmdOK_Click;
			this.lstCriteria.BackColor = System.Drawing.SystemColors.Window;
			this.lstCriteria.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstCriteria.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lstCriteria.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstCriteria.ItemHeight = 14;
			this.lstCriteria.Location = new System.Drawing.Point(8, 48);
			this.lstCriteria.Name = "lstCriteria";
			this.lstCriteria.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstCriteria.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstCriteria.Size = new System.Drawing.Size(213, 228);
			this.lstCriteria.TabIndex = 1;
			this.lstState.BackColor = System.Drawing.SystemColors.Window;
			this.lstState.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstState.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lstState.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstState.ItemHeight = 14;
			this.lstState.Location = new System.Drawing.Point(8, 16);
			this.lstState.Name = "lstState";
			this.lstState.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstState.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstState.Size = new System.Drawing.Size(185, 116);
			this.lstState.TabIndex = 9;
			this.lstState.SelectedIndexChanged += this.lstState_SelectedIndexChanged;
			this.Command1.BackColor = System.Drawing.SystemColors.Control;
			this.Command1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Command1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command1.Location = new System.Drawing.Point(8, 144);
			this.Command1.Name = "Command1";
			this.Command1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command1.Size = new System.Drawing.Size(73, 25);
			this.Command1.TabIndex = 7;
			this.Command1.Text = "Select All";
			this.Command1.UseVisualStyleBackColor = false;
			this.Command1.Click += this.Command1_Click;
			this.lstLevels.BackColor = System.Drawing.SystemColors.Window;
			this.lstLevels.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstLevels.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lstLevels.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstLevels.ItemHeight = 14;
			this.lstLevels.Location = new System.Drawing.Point(20, 228);
			this.lstLevels.Name = "lstLevels";
			this.lstLevels.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstLevels.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstLevels.Size = new System.Drawing.Size(185, 60);
			this.lstLevels.TabIndex = 16;
			this.lstLevels.SelectedIndexChanged += this.lstLevels_SelectedIndexChanged;
			this.Frame2.BackColor = System.Drawing.SystemColors.Control;
			this.Frame2.Controls.Add(this.lstState);
			this.Frame2.Controls.Add(this.Command2);
			this.Frame2.Controls.Add(this.Command1);
			this.Frame2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(12, 12);
			this.Frame2.Name = "Frame2";
			this.Frame2.Padding = new System.Windows.Forms.Padding(0);
			this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame2.Size = new System.Drawing.Size(201, 185);
			this.Frame2.TabIndex = 15;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "States:";
			this.Command2.BackColor = System.Drawing.SystemColors.Control;
			this.Command2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Command2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Command2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Command2.Location = new System.Drawing.Point(88, 144);
			this.Command2.Name = "Command2";
			this.Command2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Command2.Size = new System.Drawing.Size(57, 25);
			this.Command2.TabIndex = 8;
			this.Command2.Text = "Clear";
			this.Command2.UseVisualStyleBackColor = false;
			this.Command2.Click += this.Command2_Click;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(488, 358);
			this.Controls.Add(this.Frame1);
			this.Controls.Add(this.lstLevels);
			this.Controls.Add(this.Frame2);
			this.Controls.Add(this.Frame3);
			this.Name = "frmDistrictReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "District Report";
			this.Load += this.frmDistrictReport_Load;
			this.Frame3.ResumeLayout(false);
			this.Frame1.ResumeLayout(false);
			this.Frame2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Repaints the three lists and the form, and pumps pending messages with DoEvents so the
		/// screen updates before the handler continues.
		/// </summary>
		private void refreshForm()
		{
			lstLevels.Refresh();
			lstCriteria.Refresh();
			lstState.Refresh();
			Application.DoEvents();
			Refresh();
		}

		private void frmDistrictReport_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			Text = Application.ProductName + " - Query By Geographic Area";
			msSQL = "";
			msSortBy = "";
			msQueryType = "";
			// The order of these items matters: PopulateDistricts uses each selected item's index
			// as the LDCODE.TYPE value, so U.S. Senate becomes '0' and State House becomes '3'.
			// Reordering or inserting items changes which districts are queried.
			lstLevels.Items.Clear();
			lstLevels.Items.Add("U.S. Senate");
			lstLevels.Items.Add("U.S. House");
			lstLevels.Items.Add("State Senate");
			lstLevels.Items.Add("State House");
			lstCriteria.Items.Clear();
			PopulateStates();
			Cursor = Cursors.Default;
			refreshForm();
		}

		/// <summary>
		/// The inner join with DISTINCT lists only states that have at least one LDCODE row, sorted
		/// by full name. Each item shows the full name and carries the state code in Value, which
		/// PopulateDistricts binds as a parameter.
		/// </summary>
		private void PopulateStates()
		{
			lstState.BeginUpdate();

			string sQuery = "SELECT Distinct States.fullname, states.state FROM States INNER JOIN LDCODE ON States.Statenum = LDCODE.STATE " + "order by States.fullname";

			using SqlCeCommand command = new SqlCeCommand();
			command.CommandText = sQuery;
			command.CommandType = CommandType.Text;
			command.Connection = Program.PZCDatabaseConnection;
			using SqlCeDataReader rs = command.ExecuteReader();
			Application.DoEvents();

			while (rs.Read()) {
				// Skips rows whose full name is empty or a single space, so no blank entries
				// appear in the list.
				if (rs[0].ToString() != " " & !string.IsNullOrEmpty(rs[0].ToString()))
				{
					ComboboxItem item1 = new ComboboxItem();
					item1.Text = rs[0].ToString();
					item1.Value = rs[1].ToString();
					lstState.Items.Add(item1);
				}
			}
			lstState.EndUpdate();
			refreshForm();
		}

		private void lstState_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			lstCriteria.Items.Clear();
			// Districts depend on both lists, so the query runs only once a level is selected;
			// otherwise the district list stays empty.
			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}
			Cursor = Cursors.Default;
			refreshForm();
		}
		private void PopulateDistricts()
		{
			lstCriteria.BeginUpdate();
			string sQuery = null;
			int i = 0;
			int iCount = 0;
			lstCriteria.Items.Clear();
			string states = null;
			string levels = null;
			List<string> stateValues = new List<string>();
			// If either list has nothing selected, the district list is left empty and no query
			// runs.
			if (lstState.SelectedItems.Count > 0 && lstLevels.SelectedItems.Count > 0)
			{
				states = " states.state in (";
				i = 0;
				for (; i <= lstState.Items.Count - 1; i++)
				{
					if (lstState.GetSelected(i))
					{
						iCount += 1;
						stateValues.Add(((ComboboxItem)lstState.Items[i]).Value.ToString());
						states = states + "@state" + iCount.ToString();
						// The counter reaches the number of selected items on the last selected
						// one, which closes the list with ")"; every earlier item gets a comma.
						if (iCount >= lstState.SelectedItems.Count)
						{
							states += ")";
						}
						else
						{
							states += ",";
						}
					}
				}

				iCount = 0;
				levels = " ldcode.TYPE in (";
				i = 0;
				for (; i <= lstLevels.Items.Count - 1; i++)
				{
					if (lstLevels.GetSelected(i))
					{
						iCount += 1;
						levels = levels + "'" + i.ToString() + "'";
						if (iCount >= lstLevels.SelectedItems.Count)
						{
							levels += ")";
						}
						else
						{
							levels += ",";
						}
					}
				}


				sQuery = "Select LDCODE.districtcode, LDCODE.name,states.state FROM States INNER JOIN LDCODE ON States.Statenum = LDCODE.STATE " + "where " + levels + " and " + states + " order by LDCODE.districtcode asc";

				using SqlCeCommand command = new SqlCeCommand();
				command.CommandText = sQuery;
				command.CommandType = CommandType.Text;
				command.Connection = Program.PZCDatabaseConnection;
				// Parameter names are numbered from 1, in the same order as the placeholders built
				// above, so @stateN matches the Nth selected state.
				for (int p = 0; p < stateValues.Count; p++)
				{
					command.Parameters.AddWithValue("@state" + (p + 1).ToString(), stateValues[p]);
				}
				using SqlCeDataReader rs1 = command.ExecuteReader();
				Application.DoEvents();

				while (rs1.Read()) {
					if (rs1[0].ToString() != " " & !string.IsNullOrEmpty(rs1[0].ToString()))
					{
						ComboboxItem item1 = new ComboboxItem();
						// Shown as "state - district name"; Value keeps the district code that
						// GenerateSQL later filters on.
						item1.Text = rs1[2].ToString() + " - " + rs1[1].ToString();
						item1.Value = rs1[0].ToString();
						lstCriteria.Items.Add(item1);
					}
				}
				if (lstCriteria.Items.Count > 0)
				{
					// Leaves the freshly filled list with nothing selected.
					lstCriteria.SelectedIndex = -1;
				}
			}
			lstCriteria.EndUpdate();
			refreshForm();
		}

		private void lstLevels_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			lstCriteria.Items.Clear();
			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}
			Cursor = Cursors.Default;
			refreshForm();
		}

		private void Command1_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			lstState.SelectAll();
			lstCriteria.Items.Clear();
			// After SelectAll the levels still decide whether districts are queried, matching the
			// rule in lstState_SelectedIndexChanged.
			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}
			Cursor = Cursors.Default;
			refreshForm();
		}

		private void Command2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			// Clearing the states leaves no valid district set, so the district list is emptied
			// without running a query.
			lstState.SelectedClear();
			lstCriteria.Items.Clear();
			Cursor = Cursors.Default;
			refreshForm();
		}

		private void button1_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			lstLevels.SelectAll();
			lstCriteria.Items.Clear();
			// Once the levels are selected, SelectedIndex is above -1 whenever the list has items,
			// so districts are queried.
			if (lstLevels.SelectedIndex > -1)
			{
				PopulateDistricts();
			}
			Cursor = Cursors.Default;
			refreshForm();
		}

		private void button2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			// With no levels chosen the district list cannot be built, so it is emptied without
			// running a query.
			lstLevels.SelectedClear();
			lstCriteria.Items.Clear();
			Cursor = Cursors.Default;
			refreshForm();
		}

		private void cmdSelectAll_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			lstCriteria.SelectAll();
			Cursor = Cursors.Default;
			refreshForm();
		}
		private void cmdclear_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cursor = Cursors.WaitCursor;
			lstCriteria.SelectedClear();
			Cursor = Cursors.Default;
			refreshForm();
		}
		private void cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			// Without a chosen district, GenerateSQL would produce empty "in ()" lists, so the
			// handler stops here.
			if (lstCriteria.SelectedItems.Count < 1)
			{
				MessageBox.Show("Please select something from the list or click on the [Cancel] button to return to the previous form.");
				return;
			}

			// Must run before the report form is created, because msSQL is the text the form
			// receives.
			GenerateSQL();
			using ReportByDistrict formInst = new ReportByDistrict();
			formInst.SQL = msSQL;
			formInst.ShowDialog(this);
			refreshForm();
		}

		/// <summary>
		/// Builds four SELECTs that differ only in the ldsout1 column joined to
		/// LDCODE.DISTRICTCODE: FedSenCode, FedHoucode, StaSenCode and StaHouCode. Each one filters
		/// that column by the selected district codes, and the four are combined with UNION ALL. A
		/// row whose codes match in several columns appears once per matching branch.
		/// </summary>
		private void GenerateSQL()
		{
			Cursor = Cursors.WaitCursor;
			string sQuery = null;

			int i = 0;
			int iCount = 0;
			string Criteria = null;



			// NAME is built as the row's state followed by " - " and the district name, the same
			// form as the district list entries.
			sQuery = "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' +  LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sQuery += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.FedSenCode ";
			sQuery += " Where FedSenCode in (";
			i = 0;
			for (; i <= lstCriteria.Items.Count - 1; i++)
			{
				if (lstCriteria.GetSelected(i))
				{
					iCount++;
					// Codes are written into the SQL as quoted literals, with each single quote
					// doubled. Example: codes A1 and B2 give FedSenCode in ('A1','B2').
					sQuery = sQuery + "'" + ((ComboboxItem)lstCriteria.Items[i]).Value.ToString().Replace("'", "''") + "'";
					Criteria = Criteria + ((ComboboxItem)lstCriteria.Items[i]).Text.ToString();
					if (iCount >= lstCriteria.SelectedItems.Count)
					{
						sQuery += ")";
					}
					else
					{
						sQuery += ",";
						Criteria += ", ";
					}
				}
			}
			sQuery += " union all ";
			sQuery += "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' +  LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sQuery += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.FedHoucode ";
			// Reset before each branch so the closing ")" is placed after the last selected code
			// again.
			iCount = 0;
			sQuery += " where FedHoucode in (";
			i = 0;
			for (; i <= lstCriteria.Items.Count - 1; i++)
			{
				if (lstCriteria.GetSelected(i))
				{
					iCount++;
					sQuery = sQuery + "'" + ((ComboboxItem)lstCriteria.Items[i]).Value.ToString().Replace("'", "''") + "'";
					Criteria = Criteria + ((ComboboxItem)lstCriteria.Items[i]).Text.ToString();
					if (iCount >= lstCriteria.SelectedItems.Count)
					{
						sQuery += ")";
					}
					else
					{
						sQuery += ",";
						Criteria += ", ";
					}
				}
			}
			sQuery += " union all ";
			sQuery += "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' + LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sQuery += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.StaSenCode ";
			iCount = 0;
			sQuery += " where StaSenCode in (";
			i = 0;
			for (; i <= lstCriteria.Items.Count - 1; i++)
			{
				if (lstCriteria.GetSelected(i))
				{
					iCount++;
					sQuery = sQuery + "'" + ((ComboboxItem)lstCriteria.Items[i]).Value.ToString().Replace("'", "''") + "'";
					Criteria = Criteria + ((ComboboxItem)lstCriteria.Items[i]).Text.ToString();
					if (iCount >= lstCriteria.SelectedItems.Count)
					{
						sQuery += ")";
					}
					else
					{
						sQuery += ",";
						Criteria += ", ";
					}
				}
			}
			sQuery += " union all ";
			sQuery += "SELECT ldsout1.ID, ldsout1.FNAME, ldsout1.MNAME, ldsout1.LNAME, ldsout1.ADDR1, ldsout1.ADDR2, ldsout1.CITY, ldsout1.STATE, ldsout1.ZIP5, ldsout1.ZIP4, ldsout1.STATE + ' - ' + LDCODE.NAME as NAME,LDCODE.DISTRICTCODE ";
			sQuery += "FROM LDCODE INNER JOIN ldsout1 ON LDCODE.DISTRICTCODE = ldsout1.StaHouCode ";
			iCount = 0;
			sQuery += " where StaHouCode in (";
			i = 0;
			for (; i <= lstCriteria.Items.Count - 1; i++)
			{
				if (lstCriteria.GetSelected(i))
				{
					iCount++;
					sQuery = sQuery + "'" + ((ComboboxItem)lstCriteria.Items[i]).Value.ToString().Replace("'", "''") + "'";
					Criteria = Criteria + ((ComboboxItem)lstCriteria.Items[i]).Text.ToString();
					if (iCount >= lstCriteria.SelectedItems.Count)
					{
						sQuery += ")";
					}
					else
					{
						sQuery += ",";
						Criteria += ", ";
					}
				}
			}

			// Placed after the last branch, so the ORDER BY sorts the whole union rather than one
			// SELECT.
			sQuery += " order by LDCODE.DISTRICTCODE";
			// Get Report Parameters
			msQuerylist = Criteria + " order by LDCODE.DISTRICTCODE";

			msSQL = sQuery;


			Cursor = Cursors.Default;
			refreshForm();

		}
	}
}
