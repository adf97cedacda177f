/*
 * Builds a query-by-county dialog. On load it fills the sort and query-type combos and the state
 * list from the States table. Selecting states fills the county list from ldsout1, and each county
 * carries its census code. On OK, GenerateCountySQL turns the selected counties and the chosen
 * options into a SQL string and a readable list of counties, then hands both to frmView. The
 * fields msSQL, msSortBy and msQueryList carry state between the event handlers and that dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
namespace ProjectZipCode;

public class FrmQueryCounty : Form
{
    /// <summary>
    /// Last query built by GenerateCountySQL, passed to frmView as its SQL.
    /// </summary>
    private string msSQL;
    /// <summary>
    /// ldsout1 column name used in the address query's ORDER BY; CboSortBy_SelectedIndexChanged
    /// maps each display label to a column.
    /// </summary>
    private string msSortBy;
    /// <summary>
    /// Comma-separated display texts of the selected counties, such as "state - county", shown by
    /// frmView as the query list.
    /// </summary>
    private string msQueryList;
    private IContainer components;

    public GroupBox Frame2;
    public Button Command2;
    public Button Command1;
    public ExListBox lstState;
    public ExListBox lstCriteria;
    public GroupBox Frame1;
    public Button cmdOK;
    public Button cmdSelectAll;
    public Button cmdclear;
    public Label Label1;
    public GroupBox options;
    public ComboBox CboQueryType;
    public ComboBox cboSortBy;
    public Label Label3;
    public ToolTip ToolTip1;

    public FrmQueryCounty()
    {
        InitializeComponent();
    }

    private void FrmQueryCounty_Load(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        Text = Application.ProductName + " - Query By County";
        msSQL = "";
        msSortBy = "";
        cboSortBy.Items.Clear();
        cboSortBy.Items.Add("ID");
        cboSortBy.Items.Add("First Name");
        cboSortBy.Items.Add("Middle Initial");
        cboSortBy.Items.Add("Last Name");
        cboSortBy.Items.Add("Address 1");
        cboSortBy.Items.Add("Address 2");
        cboSortBy.Items.Add("City");
        cboSortBy.Items.Add("State");
        cboSortBy.Items.Add("Zip Code");
        cboSortBy.Items.Add("County");
        CboQueryType.Items.Clear();
        CboQueryType.Items.Add("Member Address");
        CboQueryType.Items.Add("Member Counts");
        lstCriteria.Items.Clear();
        PopulateStates();
        // Index 3 is "Last Name", which matches the LNAME set just below.
        cboSortBy.SelectedIndex = 3;
        CboQueryType.SelectedIndex = 0;
        msSortBy = "LNAME";
        Cursor = Cursors.Default;
        RefreshForm();
    }

    private void GenerateCountySQL()
    {
        Cursor = Cursors.WaitCursor;
        int selected = 0;
        string sQueryList = null;
        string sWhere = " censuscode in (";
        // Walks every item but acts only on selected ones. For codes "001" and "003" this yields "
        // censuscode in ('001','003')".
        for (int index = 0; index <= lstCriteria.Items.Count - 1; ++index)
        {
            if (lstCriteria.GetSelected(index))
            {
                ++selected;
                // Doubles any single quote in the census code so the value stays inside its quoted
                // SQL literal.
                sWhere = sWhere + "'" + (lstCriteria.Items[index] as ComboboxItem)?.Value?.ToString()?.Replace("'", "''") + "'";
                sQueryList += (lstCriteria.Items[index] as ComboboxItem)?.Text;
                // The counter reaches SelectedItems.Count only on the last selected item, so that
                // item closes the list. Earlier items get a separator instead.
                if (selected >= lstCriteria.SelectedItems.Count)
                    sWhere += ")";
                else
                {
                    sWhere += ",";
                    sQueryList += ", ";
                }
            }
        }
        msQueryList = sQueryList;
        string sql;
        // Index 1 is "Member Counts". It groups the selected counties by state and county, with
        // States joined for the full state name, and uses a fixed order that ignores msSortBy.
        if (CboQueryType.SelectedIndex == 1)
        {
            sql = "SELECT states.fullname as STATE,states.state as STATECODE,ldsout1.COUNTYNAME, Count(*) AS TOTALS FROM States INNER JOIN ldsout1 ON States.State = ldsout1.STATE Where ";
            sql += sWhere;
            sql += " GROUP BY ldsout1.COUNTYNAME,states.fullname,states.state,ldsout1.state order by ldsout1.state,ldsout1.COUNTYNAME";
        }
        else
        {
            // Index 0 is "Member Address". It returns distinct member rows for the selected
            // counties, sorted ascending by the chosen column.
            sql = "Select Distinct ID, FNAME, MNAME, LNAME, ADDR1, ADDR2, CITY, STATE, ZIP5, ZIP4, COUNTYNAME ";
            sql += " From ldsout1 Where ";
            sql = sql + sWhere + " Order By " + msSortBy + " asc";
        }
        msSQL = sql;
        Cursor = Cursors.Default;
        RefreshForm();
    }

    private void PopulateStates()
    {
        lstState.BeginUpdate();
        // The join with LDCODE on Statenum limits the list to states that appear in LDCODE,
        // ordered by full name.
        string cmdText = "SELECT Distinct States.fullname, states.state FROM States INNER JOIN LDCODE ON States.Statenum = LDCODE.STATE order by States.fullname";
        using var sqlCeCommand = new System.Data.SqlServerCe.SqlCeCommand
        {
            CommandText = cmdText,
            CommandType = System.Data.CommandType.Text,
            Connection = Program.PZCDatabaseConnection
        };
        using var sqlCeDataReader = sqlCeCommand.ExecuteReader();
        Application.DoEvents();
        while (sqlCeDataReader.Read())
        {
            // Skips rows whose name is empty or a single space. Text is the full name and Value is
            // the state code that PopulateCounties filters on.
            if (sqlCeDataReader[0].ToString() != " " & !string.IsNullOrEmpty(sqlCeDataReader[0].ToString()))
            {
                var comboboxItem = new ComboboxItem
                {
                    Text = sqlCeDataReader[0].ToString(),
                    Value = sqlCeDataReader[1].ToString()
                };
                lstState.Items.Add(comboboxItem);
            }
        }
        lstState.EndUpdate();
        RefreshForm();
    }

    private void Command1_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        // Selects every state, then rebuilds the county list for all of them.
        lstState.SelectAll();
        lstCriteria.Items.Clear();
        PopulateCounties();
        Cursor = Cursors.Default;
        RefreshForm();
    }

    private void Command2_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        // Clears the state selection and empties the county list, since no state remains to filter
        // it.
        lstState.SelectedClear();
        lstCriteria.Items.Clear();
        Cursor = Cursors.Default;
        RefreshForm();
    }

    /// <summary>
    /// Repaints the combos, the lists and the form. DoEvents lets pending messages run before the
    /// final repaint.
    /// </summary>
    private void RefreshForm()
    {
        cboSortBy.Refresh();
        CboQueryType.Refresh();
        lstCriteria.Refresh();
        lstState.Refresh();
        Application.DoEvents();
        Refresh();
    }

    private void LstState_SelectedIndexChanged(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        // Every change of state selection rebuilds the counties and leaves none of them selected,
        // so earlier county picks are dropped.
        lstCriteria.Items.Clear();
        PopulateCounties();
        lstCriteria.SelectedClear();
        Cursor = Cursors.Default;
        RefreshForm();
    }

    private void CboQueryType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Sorting is disabled for "Member Counts" because that query has its own fixed order.
        cboSortBy.Enabled = CboQueryType.SelectedIndex != 1;
        RefreshForm();
    }

    private void CboSortBy_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Unknown text leaves msSortBy unchanged.
        switch (cboSortBy.Text)
        {
            case "ID":
                msSortBy = "ID";
                break;
            case "First Name":
                msSortBy = "FNAME";
                break;
            case "Middle Initial":
                msSortBy = "MNAME";
                break;
            case "Last Name":
                msSortBy = "LNAME";
                break;
            case "Address 1":
                msSortBy = "ADDR1";
                break;
            case "Address 2":
                msSortBy = "ADDR2";
                break;
            case "City":
                msSortBy = "CITY";
                break;
            case "State":
                msSortBy = "STATE";
                break;
            case "Zip Code":
                msSortBy = "ZIP5";
                break;
            case "County":
                msSortBy = "COUNTYNAME";
                break;
        }
        RefreshForm();
    }

    private void CmdSelectAll_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        lstCriteria.SelectAll();
        Cursor = Cursors.Default;
        RefreshForm();
    }

    private void CmdClear_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        lstCriteria.SelectedClear();
        Cursor = Cursors.Default;
        RefreshForm();
    }

    private void CmdOK_Click(object sender, EventArgs e)
    {
        // Requires at least one county. Otherwise it only shows a message and builds no query.
        if (lstCriteria.SelectedItems.Count < 1)
        {
            MessageBox.Show("Please select something from the list or click on the [Cancel] button to return to the previous form.");
        }
        else
        {
            // GenerateCountySQL must run first because it sets msSQL and msQueryList, which are
            // read below.
            GenerateCountySQL();
            using var view = new frmView
            {
                SQL = msSQL,
                QueryType = "County",
                SortBy = cboSortBy.Text ?? "",
                Querylist = msQueryList
            };
            // Shown modally, so the dialog is disposed by the using only after it closes.
            view.ShowDialog(this);
            RefreshForm();
        }
    }

    private void PopulateCounties()
    {
        lstCriteria.BeginUpdate();
        int selected = 0;
        lstCriteria.Items.Clear();
        // With no state selected the county list stays empty.
        if (lstState.SelectedItems.Count > 0)
        {
            var stateCodes = new List<string>();
            string sWhere = " state in (";
            for (int index = 0; index <= lstState.Items.Count - 1; ++index)
            {
                if (lstState.GetSelected(index))
                {
                    ++selected;
                    // Adds a numbered placeholder per selected state, such as " state in
                    // (@p0,@p1)", and stores the state codes for binding. The list closes at the
                    // last selected item, as in GenerateCountySQL.
                    sWhere = sWhere + "@p" + stateCodes.Count;
                    stateCodes.Add((lstState.Items[index] as ComboboxItem)?.Value?.ToString() ?? "");
                    if (selected >= lstState.SelectedItems.Count)
                        sWhere += ")";
                    else
                        sWhere += ",";
                }
            }
            string cmdText = "Select Distinct COUNTYNAME, censuscode,state From ldsout1 Where " + sWhere + " order by state,countyname";
            using var sqlCeCommand = new System.Data.SqlServerCe.SqlCeCommand
            {
                CommandText = cmdText,
                CommandType = System.Data.CommandType.Text,
                Connection = Program.PZCDatabaseConnection
            };
            // Binds each stored code to the placeholder with the same index, so names and values
            // stay in step.
            for (int p = 0; p < stateCodes.Count; ++p)
                sqlCeCommand.Parameters.AddWithValue("@p" + p, stateCodes[p]);
            using var sqlCeDataReader = sqlCeCommand.ExecuteReader();
            Application.DoEvents();
            while (sqlCeDataReader.Read())
            {
                if (sqlCeDataReader[0].ToString() != " " & !string.IsNullOrEmpty(sqlCeDataReader[0].ToString()))
                {
                    // Shows "state - county" and keeps the census code as Value, which
                    // GenerateCountySQL later puts in its censuscode IN list.
                    var comboboxItem = new ComboboxItem
                    {
                        Text = sqlCeDataReader[2].ToString() + " - " + sqlCeDataReader[0],
                        Value = sqlCeDataReader[1].ToString()
                    };
                    lstCriteria.Items.Add(comboboxItem);
                }
            }
            // Leaves no county selected after a reload.
            lstCriteria.SelectedIndex = -1;
        }
        lstCriteria.EndUpdate();
        RefreshForm();
    }

    protected override void Dispose(bool disposing)
    {
        // components owns ToolTip1, so disposing it releases the tooltip.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a state list with Select All and Clear buttons, a county list with Select
    /// All, Clear and OK, and a Query Options group with the query-type and sort combos. Both lists
    /// allow selecting several items by clicking.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        Frame2 = new GroupBox();
        Command2 = new Button();
        Command1 = new Button();
        lstState = new ExListBox();
        lstCriteria = new ExListBox();
        Frame1 = new GroupBox();
        cmdOK = new Button();
        cmdSelectAll = new Button();
        cmdclear = new Button();
        Label1 = new Label();
        options = new GroupBox();
        CboQueryType = new ComboBox();
        cboSortBy = new ComboBox();
        Label3 = new Label();
        ToolTip1 = new ToolTip(components);
        Frame2.SuspendLayout();
        Frame1.SuspendLayout();
        options.SuspendLayout();
        SuspendLayout();
        Frame2.BackColor = SystemColors.Control;
        Frame2.Controls.Add(Command2);
        Frame2.Controls.Add(Command1);
        Frame2.Controls.Add(lstState);
        Frame2.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Frame2.ForeColor = SystemColors.ControlText;
        Frame2.Location = new System.Drawing.Point(12, 12);
        Frame2.Name = "Frame2";
        Frame2.Padding = new Padding(0);
        Frame2.RightToLeft = RightToLeft.No;
        Frame2.Size = new System.Drawing.Size(201, 177);
        Frame2.TabIndex = 7;
        Frame2.TabStop = false;
        Frame2.Text = "States:";
        Command2.BackColor = SystemColors.Control;
        Command2.Cursor = Cursors.Default;
        Command2.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Command2.ForeColor = SystemColors.ControlText;
        Command2.Location = new System.Drawing.Point(88, 144);
        Command2.Name = "Command2";
        Command2.RightToLeft = RightToLeft.No;
        Command2.Size = new System.Drawing.Size(57, 25);
        Command2.TabIndex = 13;
        Command2.Text = "Clear";
        Command2.UseVisualStyleBackColor = false;
        Command2.Click += Command2_Click;
        Command1.BackColor = SystemColors.Control;
        Command1.Cursor = Cursors.Default;
        Command1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Command1.ForeColor = SystemColors.ControlText;
        Command1.Location = new System.Drawing.Point(8, 144);
        Command1.Name = "Command1";
        Command1.RightToLeft = RightToLeft.No;
        Command1.Size = new System.Drawing.Size(73, 25);
        Command1.TabIndex = 12;
        Command1.Text = "Select All";
        Command1.UseVisualStyleBackColor = false;
        Command1.Click += Command1_Click;
        lstState.BackColor = SystemColors.Window;
        lstState.Cursor = Cursors.Default;
        lstState.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lstState.ForeColor = SystemColors.WindowText;
        lstState.ItemHeight = 14;
        lstState.Location = new System.Drawing.Point(8, 16);
        lstState.Name = "lstState";
        lstState.RightToLeft = RightToLeft.No;
        lstState.SelectionMode = SelectionMode.MultiSimple;
        lstState.Size = new System.Drawing.Size(185, 116);
        lstState.TabIndex = 11;
        lstState.SelectedIndexChanged += LstState_SelectedIndexChanged;
        lstCriteria.BackColor = SystemColors.Window;
        lstCriteria.Cursor = Cursors.Default;
        lstCriteria.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lstCriteria.ForeColor = SystemColors.WindowText;
        lstCriteria.ItemHeight = 14;
        lstCriteria.Location = new System.Drawing.Point(8, 48);
        lstCriteria.Name = "lstCriteria";
        lstCriteria.RightToLeft = RightToLeft.No;
        lstCriteria.SelectionMode = SelectionMode.MultiSimple;
        lstCriteria.Size = new System.Drawing.Size(205, 214);
        lstCriteria.TabIndex = 5;
        Frame1.BackColor = SystemColors.Control;
        Frame1.Controls.Add(lstCriteria);
        Frame1.Controls.Add(cmdOK);
        Frame1.Controls.Add(cmdSelectAll);
        Frame1.Controls.Add(cmdclear);
        Frame1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Frame1.ForeColor = SystemColors.ControlText;
        Frame1.Location = new System.Drawing.Point(228, 12);
        Frame1.Name = "Frame1";
        Frame1.Padding = new Padding(0);
        Frame1.RightToLeft = RightToLeft.No;
        Frame1.Size = new System.Drawing.Size(225, 305);
        Frame1.TabIndex = 8;
        Frame1.TabStop = false;
        Frame1.Text = "Counties";
        cmdOK.BackColor = SystemColors.Control;
        cmdOK.Cursor = Cursors.Default;
        cmdOK.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        cmdOK.ForeColor = SystemColors.ControlText;
        cmdOK.Location = new System.Drawing.Point(88, 272);
        cmdOK.Name = "cmdOK";
        cmdOK.RightToLeft = RightToLeft.No;
        cmdOK.Size = new System.Drawing.Size(55, 23);
        cmdOK.TabIndex = 4;
        cmdOK.Text = "&OK";
        cmdOK.UseVisualStyleBackColor = false;
        cmdOK.Click += CmdOK_Click;
        cmdSelectAll.BackColor = SystemColors.Control;
        cmdSelectAll.Cursor = Cursors.Default;
        cmdSelectAll.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        cmdSelectAll.ForeColor = SystemColors.ControlText;
        cmdSelectAll.Location = new System.Drawing.Point(80, 16);
        cmdSelectAll.Name = "cmdSelectAll";
        cmdSelectAll.RightToLeft = RightToLeft.No;
        cmdSelectAll.Size = new System.Drawing.Size(73, 25);
        cmdSelectAll.TabIndex = 3;
        cmdSelectAll.Text = "Select All";
        cmdSelectAll.UseVisualStyleBackColor = false;
        cmdSelectAll.Click += CmdSelectAll_Click;
        cmdclear.BackColor = SystemColors.Control;
        cmdclear.Cursor = Cursors.Default;
        cmdclear.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        cmdclear.ForeColor = SystemColors.ControlText;
        cmdclear.Location = new System.Drawing.Point(160, 16);
        cmdclear.Name = "cmdclear";
        cmdclear.RightToLeft = RightToLeft.No;
        cmdclear.Size = new System.Drawing.Size(57, 25);
        cmdclear.TabIndex = 2;
        cmdclear.Text = "Clear";
        cmdclear.UseVisualStyleBackColor = false;
        cmdclear.Click += CmdClear_Click;
        Label1.BackColor = SystemColors.Control;
        Label1.Cursor = Cursors.Default;
        Label1.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Label1.ForeColor = SystemColors.ControlText;
        Label1.Location = new System.Drawing.Point(8, 72);
        Label1.Name = "Label1";
        Label1.RightToLeft = RightToLeft.No;
        Label1.Size = new System.Drawing.Size(43, 19);
        Label1.TabIndex = 9;
        Label1.Text = "Sort By:";
        options.BackColor = SystemColors.Control;
        options.Controls.Add(CboQueryType);
        options.Controls.Add(cboSortBy);
        options.Controls.Add(Label3);
        options.Controls.Add(Label1);
        options.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        options.ForeColor = SystemColors.ControlText;
        options.Location = new System.Drawing.Point(12, 196);
        options.Name = "options";
        options.Padding = new Padding(0);
        options.RightToLeft = RightToLeft.No;
        options.Size = new System.Drawing.Size(201, 121);
        options.TabIndex = 9;
        options.TabStop = false;
        options.Text = "Query Options";
        CboQueryType.BackColor = SystemColors.Window;
        CboQueryType.Cursor = Cursors.Default;
        CboQueryType.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        CboQueryType.ForeColor = SystemColors.WindowText;
        CboQueryType.Location = new System.Drawing.Point(8, 40);
        CboQueryType.Name = "CboQueryType";
        CboQueryType.RightToLeft = RightToLeft.No;
        CboQueryType.Size = new System.Drawing.Size(177, 22);
        CboQueryType.TabIndex = 8;
        CboQueryType.Text = "Combo1";
        CboQueryType.SelectedIndexChanged += CboQueryType_SelectedIndexChanged;
        cboSortBy.BackColor = SystemColors.Window;
        cboSortBy.Cursor = Cursors.Default;
        cboSortBy.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        cboSortBy.ForeColor = SystemColors.WindowText;
        cboSortBy.Location = new System.Drawing.Point(8, 88);
        cboSortBy.Name = "cboSortBy";
        cboSortBy.RightToLeft = RightToLeft.No;
        cboSortBy.Size = new System.Drawing.Size(181, 22);
        cboSortBy.TabIndex = 7;
        cboSortBy.Text = "Combo1";
        cboSortBy.SelectedIndexChanged += CboSortBy_SelectedIndexChanged;
        Label3.BackColor = SystemColors.Control;
        Label3.Cursor = Cursors.Default;
        Label3.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Label3.ForeColor = SystemColors.ControlText;
        Label3.Location = new System.Drawing.Point(8, 24);
        Label3.Name = "Label3";
        Label3.RightToLeft = RightToLeft.No;
        Label3.Size = new System.Drawing.Size(65, 17);
        Label3.TabIndex = 10;
        Label3.Text = "Query Type:";
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(471, 331);
        Controls.Add(Frame2);
        Controls.Add(Frame1);
        Controls.Add(options);
        Name = "FrmQueryCounty";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Query County";
        Load += FrmQueryCounty_Load;
        Frame2.ResumeLayout(false);
        Frame1.ResumeLayout(false);
        options.ResumeLayout(false);
        ResumeLayout(false);
    }
}
