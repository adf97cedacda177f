/*
 * Lets the user match columns of a client database table to the fields the program uses: ID,
 * first, middle and last name, phone, two address lines, city, state and zip. On load it takes the
 * connection string and table name from Program.PoMapping, reads the table's column names over
 * ODBC and puts the same list into every combo box. Auto Find Fields guesses selections from
 * column-name patterns, and Continue checks the three required boxes, writes all ten choices back
 * into Program.PoMapping and calls SetAppSettings. BContinue and BExit tell the caller, after the
 * form closes, whether the user continued, went back or exited.
 */
using System;
using System.Windows.Forms;


namespace ProjectZipCode
{
    public partial class FrmMapping : Form
    {
        /// <summary>
        /// Set true at the start of each load and cleared once the combo boxes have been filled.
        /// </summary>
        private  bool mbFirstTime = false;
        public string ConnectionString { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Load sets this to false, and only a successful Continue sets it back to true.
        /// </summary>
        public bool BContinue = true;
        /// <summary>
        /// Becomes true only through the Exit button; Back and closing the window leave it false.
        /// </summary>
        public bool BExit = false;

        public FrmMapping()
        {
            InitializeComponent();
        }

        private void FrmMapping_Load(Object sender, EventArgs e)
        {
            Text = Application.ProductName + " - Data Mapping";

            mbFirstTime = true;
            // Program.PoMapping must already hold the client connection string and table name
            // before the form is shown, because the column list is read from them.
            ConnectionString = Program.PoMapping.ClientConnectionString;
            TableName = Program.PoMapping.ClientTableName;
            if (mbFirstTime)
            {
                txtTableName.Text = TableName;
                PopulateComboBoxes();
                mbFirstTime = false;
                // Cleared here so that closing the window any way other than Continue reports that
                // the user did not continue.
                BContinue = false;
            }
            cboAddress1.Focus();
        }


        /// <summary>
        /// Fills every mapping box with the same column names in the same order. CmdFindFields
        /// depends on this, because it takes an index from cboID's list and uses it in the other
        /// boxes. Errors from opening the connection or reading the schema are not caught here and
        /// pass out of the Load handler.
        /// </summary>
        void PopulateComboBoxes()
        {
            System.Data.Odbc.OdbcConnection oCon;
            System.Data.DataTable dt;
            oCon = new System.Data.Odbc.OdbcConnection() { ConnectionString = ConnectionString };
            using (oCon)
            {
                oCon.Open();
                // Only the third restriction, the table name, is set; the null entries leave the
                // other restrictions unfiltered.
                string[] restrictions = new string[4] { null, null, TableName, null };
                dt = oCon.GetSchema("Columns", restrictions);
            }
            // The lists are emptied first so that loading again does not add each column a second
            // time.
            cboID.Items.Clear();
            cboFirst.Items.Clear();
            cboMiddle.Items.Clear();
            cboLast.Items.Clear();
            cboPhone.Items.Clear();
            cboAddress1.Items.Clear();
            cboAddress2.Items.Clear();
            cboCity.Items.Clear();
            cboState.Items.Clear();
            cboZip.Items.Clear();
            foreach (System.Data.DataRow row in dt.Rows)
            {
                cboID.Items.Add(row["COLUMN_NAME"].ToString());
                cboFirst.Items.Add(row["COLUMN_NAME"].ToString());
                cboMiddle.Items.Add(row["COLUMN_NAME"].ToString());
                cboLast.Items.Add(row["COLUMN_NAME"].ToString());
                cboPhone.Items.Add(row["COLUMN_NAME"].ToString());
                cboAddress1.Items.Add(row["COLUMN_NAME"].ToString());
                cboAddress2.Items.Add(row["COLUMN_NAME"].ToString());
                cboCity.Items.Add(row["COLUMN_NAME"].ToString());
                cboState.Items.Add(row["COLUMN_NAME"].ToString());
                cboZip.Items.Add(row["COLUMN_NAME"].ToString());
            }
        }


        /// <summary>
        /// Walks cboID's list, with i counting the position, and tests each upper-cased name
        /// against the patterns in order, so the first pattern that matches decides which box the
        /// column can go to. A box is set only while it is still empty (SelectedIndex -1), so the
        /// user's choices and earlier matches are kept. For example, "FIRSTNAME" reaches the NAME
        /// branch with "FIRST" left over and fills First, and it never reaches the later FIRST
        /// branch.
        /// </summary>
        void CmdFindFields_Click(System.Object sender, System.EventArgs e)
        {
            int i = 0;
            foreach (object columnName in cboID.Items)
            {
                string s = ((string)columnName).ToUpper();
                // Only a column named exactly "ID" matches, in any case; "CUSTID" does not.
                if (s.Equals("ID"))
                {
                    if (cboID.SelectedIndex == -1)
                    {
                        cboID.SelectedIndex = i;
                    }
                } else if (s.Contains("MNAME"))
                {
                    if (cboMiddle.SelectedIndex == -1)
                    {
                        cboMiddle.SelectedIndex = i;
                    }
                } else if (s.Contains("NAME"))
                {
                    // The "NAME" part is removed so that only the rest of the column name is
                    // tested for letters. For example, "LNAME" leaves "L" and goes to Last, and
                    // "FNAME" leaves "F" and goes to First. A remainder that holds both letters
                    // fills both boxes; "MIDDLE" goes to Middle only.
                    s = s.Replace("NAME", "");
                    if (s.Contains("L") && !s.Contains("MI") && (cboLast.SelectedIndex == -1))
                    {
                        cboLast.SelectedIndex = i;
                    }
                    if (s.Contains("F") && (cboFirst.SelectedIndex == -1))
                    {
                        cboFirst.SelectedIndex = i;
                    }
                    if (s.Contains("MI") && (cboMiddle.SelectedIndex == -1))
                    {
                        cboMiddle.SelectedIndex = i;
                    }
                } else if (s.Contains("PHONE"))
                {
                    if (cboPhone.SelectedIndex == -1)
                    {
                        cboPhone.SelectedIndex = i;
                    }
                } else if (s.Contains("STREET"))
                {
                    if (cboAddress1.SelectedIndex == -1)
                    {
                        cboAddress1.SelectedIndex = i;
                    }
                } else if (s.Contains("CITY"))
                {
                    if (cboCity.SelectedIndex == -1)
                    {
                        cboCity.SelectedIndex = i;
                    }
                } else if (s.Contains("STATE"))
                {
                    if (cboState.SelectedIndex == -1)
                    {
                        cboState.SelectedIndex = i;
                    }
                } else if (s.Contains("ZIP"))
                {
                    // A name with a 4 in it, such as "ZIP4", is skipped so that it cannot take the
                    // Zip box.
                    if (!s.Contains("4") && (cboZip.SelectedIndex == -1))
                    {
                        cboZip.SelectedIndex = i;
                    }
                } else if (s.Contains("POSTAL"))
                {
                    if (!s.Contains("4") && (cboZip.SelectedIndex == -1))
                    {
                        cboZip.SelectedIndex = i;
                    }
                } else if (s.Contains("FIRST"))
                {
                    if (cboFirst.SelectedIndex == -1)
                    {
                        cboFirst.SelectedIndex = i;
                    }
                } else if (s.Contains("LAST"))
                {
                    if (cboLast.SelectedIndex == -1)
                    {
                        cboLast.SelectedIndex = i;
                    }
                } else if (s.Contains("MIDDLE"))
                {
                    if (cboMiddle.SelectedIndex == -1)
                    {
                        cboMiddle.SelectedIndex = i;
                    }
                } else if (s.Contains("ADD"))
                {
                    // "ADDRESS1" fills Address 1 and "ADDRESS2" fills Address 2. A name with
                    // neither digit, such as "ADDRESS", falls back to Address 1.
                    if (s.Contains("1"))
                    {
                        if (cboAddress1.SelectedIndex == -1)
                        {
                            cboAddress1.SelectedIndex = i;
                        }
                    } else if (s.Contains("2"))
                    {
                        if (cboAddress2.SelectedIndex == -1)
                        {
                            cboAddress2.SelectedIndex = i;
                        }
                    } else
                    {
                        if (cboAddress1.SelectedIndex == -1)
                        {
                            cboAddress1.SelectedIndex = i;
                        }
                    }

                }
                // Counts every column, matched or not, so that i stays in step with the list
                // positions.
                i = i + 1;
            }

        }

        /// <summary>
        /// The required boxes are checked in the order Address 1, City, State. The first empty one
        /// shows a message, gets focus and stops the save. The check uses SelectedIndex, so text
        /// typed into a box without picking a list item does not count.
        /// </summary>
        void CmdContinue_Click(System.Object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (cboAddress1.SelectedIndex < 0) // no street address
            {
                MessageBox.Show("'Street Address1' is a required field");
                cboAddress1.Focus();
                Cursor.Current = Cursors.Default;
                return;
            } else if (cboCity.SelectedIndex < 0) // no city
            {
                MessageBox.Show("'City' is a required field");
                cboCity.Focus();
                Cursor.Current = Cursors.Default;
                return;
            } else if (cboState.SelectedIndex < 0) // no state
            {
                MessageBox.Show("'State' is a required field");
                cboState.Focus();
                Cursor.Current = Cursors.Default;
                return;
            }
            // Each key is written with the box's Text, so an optional box with nothing picked
            // stores an empty string.
            Program.PoMapping.Clear();
            Program.PoMapping.FieldMapping.Add("ID", cboID.Text);
            Program.PoMapping.FieldMapping.Add("FIRST", cboFirst.Text);
            Program.PoMapping.FieldMapping.Add("MIDDLE", cboMiddle.Text);
            Program.PoMapping.FieldMapping.Add("LAST", cboLast.Text);
            Program.PoMapping.FieldMapping.Add("PHONE", cboPhone.Text);
            Program.PoMapping.FieldMapping.Add("ADDRESS1", cboAddress1.Text);
            Program.PoMapping.FieldMapping.Add("ADDRESS2", cboAddress2.Text);
            Program.PoMapping.FieldMapping.Add("CITY", cboCity.Text);
            Program.PoMapping.FieldMapping.Add("STATE", cboState.Text);
            Program.PoMapping.FieldMapping.Add("ZIP", cboZip.Text);

            Program.PoMapping.ClientTableName = TableName;
            Program.PoMapping.DataFieldsMapped = true;
            // Called only after all ten fields, the table name and the mapped flag have been set.
            Program.PoMapping.SetAppSettings();

            Cursor.Current = Cursors.Default;
            BContinue = true;
            Close();
        }

        void CmdBack_Click(System.Object sender, System.EventArgs e)
        {
            // Leaves BExit false, so the caller can tell Back apart from Exit.
            BContinue = false;
            Close();
        }

        void CmdExit_Click(System.Object sender, System.EventArgs e)
        {
            // BContinue is still false from Load, so only BExit marks this close.
            BExit = true;
            Close();
        }
    }
}
