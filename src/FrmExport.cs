/*
 * Runs a three-step export dialog: choose a stored query (or accept one set by the caller), choose
 * an output file, then write the query's rows to that file. Load fills the combo box from the
 * querys table unless IsQuery is set, and the combo box, text box and save dialog events move the
 * highlighted step through ChangeStep. On Export, the filter index last chosen in the save dialog
 * picks the writer. Index 1 or 2 streams a quoted CSV file; higher indexes fill a DataTable and
 * insert it into a new table over OLE DB. Both read through the shared
 * Program.PZCDatabaseConnection, which this form never opens or closes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ProjectZipCode
{
    public partial class FrmExport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Combo box entry pairing a query's display name with its SQL text. ToString returns Text,
        /// so the list shows the name while Value carries the SQL that CmdExport_Click reads back.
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

        /// <summary>
        /// When true, the caller has already set QuerySQL: Load shows one locked entry and starts
        /// at step 2, and export uses QuerySQL unchanged. Load reads this, so it must be set before
        /// the form is shown.
        /// </summary>
        public bool IsQuery { get; set; }

        /// <summary>
        /// SQL whose rows are exported. When IsQuery is false, CmdExport_Click overwrites it with
        /// the selected combo item's Value.
        /// </summary>
        public string QuerySQL { get; set; }

        public FrmExport()
        {
            InitializeComponent();
        }

        private void FrmExport_Load(object sender, EventArgs e)
        {
            if (IsQuery)
            {
                CmbQuery.Items.Add("User Defined Query");
                // Raises CmbQuery_SelectedIndexChanged, which picks step 2 because the file box is
                // still empty. Disabling the box next keeps the caller's query from being swapped.
                CmbQuery.SelectedIndex = 0;
                CmbQuery.Enabled = false;
                ChangeStep(2);
            }
            else
            {
                // Nothing is selected in this mode, so Export refuses to run until a stored query
                // is picked.
                LoadQueries();
                ChangeStep(1);
            }
        }

        private void LoadQueries()
        {
            // Each row supplies a display name (queryname) and the SQL to run (query). Ordering by
            // name sets the order of the combo box entries.
            var sql = "SELECT * from querys order by queryname";

            using var cmd = new SqlCeCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            // The shared connection is used as is. The using declarations dispose only the command
            // and the reader when the method ends.
            cmd.Connection = Program.PZCDatabaseConnection;

            using SqlCeDataReader DR = cmd.ExecuteReader();
            System.Windows.Forms.Application.DoEvents();
            
            while (DR.Read())
            {
                var item = new ComboboxItem();
                item.Text = DR["queryname"].ToString();
                // A DBNull query column becomes an empty string through ToString.
                item.Value = DR["query"].ToString();

                CmbQuery.Items.Add(item);
            }
        }

        /// <summary>
        /// Colors the active step label red, earlier steps a fixed dark color and later steps
        /// black, then focuses that step's control. Step 4 is final: it locks every input, reports
        /// completion and relabels Cancel as Close. Values outside 1 to 4 change nothing.
        /// </summary>
        private void ChangeStep(short step)
        {
            switch (step)
            {
                case 1:
                    lblStep1.ForeColor = Color.Red;
                    lblstep2.ForeColor = Color.Black;
                    lblstep3.ForeColor = Color.Black;
                    CmbQuery.Focus();
                    break;
                case 2:
                    lblStep1.ForeColor = Color.FromArgb(17, 0, 0);
                    lblstep2.ForeColor = Color.Red;
                    lblstep3.ForeColor = Color.Black;
                    CmdFile.Focus();
                    break;
                case 3:
                    lblStep1.ForeColor = Color.FromArgb(17, 0, 0);
                    lblstep2.ForeColor = Color.FromArgb(17, 0, 0);
                    lblstep3.ForeColor = Color.Red;
                    CmdExport.Focus();
                    break;
                case 4:
                    this.CmdExport.Enabled = false;
                    this.Txtfileloc.Enabled = false;
                    this.CmdFile.Enabled = false;
                    this.CmbQuery.Enabled = false;

                    lblStep1.ForeColor = Color.FromArgb(17, 0, 0);
                    lblstep2.ForeColor = Color.FromArgb(17, 0, 0);
                    lblstep3.ForeColor = Color.FromArgb(17, 0, 0);
                    lblProssing.Text = "Complete";
                    // Reads msFileLocation, so CmdExport_Click must store the path before step 4
                    // is reached.
                    System.Windows.Forms.MessageBox.Show("Export to " + msFileLocation + " Complete");
                    CmdCancel.Text = "Close";
                    break;
            }
        }

        private void CmbQuery_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Stays at step 2 while no path is entered, otherwise jumps to step 3. For example,
            // picking a query after choosing a file lands on Export.
            ChangeStep(((string.IsNullOrEmpty(Txtfileloc.Text)) ? (short)2 : (short)3));
        }

        private void CmdFile_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            CommonDialog1Save.DefaultExt = "csv";
            // FilterIndex is 1-based, so CSV, Text and Excel are indexes 1, 2 and 3.
            // CmdExport_Click later reads this index to choose a writer.
            CommonDialog1Save.Filter = "CSV Comma delimited (*.csv)|*.csv|Text (*.txt)|*.txt|Excel (*.xls)|*.xls";
            // Resets to CSV every time the dialog opens, so only the choice made in the latest
            // dialog counts.
            CommonDialog1Save.FilterIndex = 1;
            CommonDialog1Save.ShowDialog(this);
            // Copied even after Cancel, when FileName still holds its earlier value. A changed
            // path raises TextChanged and so moves to step 3.
            Txtfileloc.Text = CommonDialog1Save.FileName;
        }

        private void CmdCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.Close();
        }

        private void CmdExport_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Kept in the field because ChangeStep(4) shows it in the completion message.
            msFileLocation = Txtfileloc.Text;

            // -1 means no entry is chosen. In IsQuery mode, Load has already selected index 0.
            if (CmbQuery.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show("Please Complete Step 1");
                ChangeStep(1);
                return;
            }

            if (!IsQuery)
            {
                // The as cast yields null for anything but a ComboboxItem, and ?. then leaves
                // QuerySQL null.
                var selcbitem = CmbQuery.SelectedItem as ComboboxItem;
                QuerySQL = selcbitem?.Value.ToString();
            }

            // A blank or whitespace-only path returns to step 2 and reopens the save dialog.
            // Nothing is exported until Export is pressed again.
            if (string.IsNullOrEmpty(msFileLocation.Trim()))
            {
                MessageBox.Show("Please Complete Step 2");
                ChangeStep(2);
                CmdFile_Click(CmdFile, new EventArgs());
            }
            else
            {
                // Only the Excel entry (index 3) takes this branch. A path typed by hand without
                // opening the dialog keeps index 1 and is written as CSV whatever its extension.
                if (CommonDialog1Save.FilterIndex > 2)
                {
                    lblProssing.Text = "Processing...";
                    lblProssing.Visible = true;

                    OutputExcel(QuerySQL, ref msFileLocation);
                    // If the writer throws, this is skipped and the exception leaves the click
                    // handler.
                    ChangeStep(4);
                }
                else
                {
                    lblProssing.Text = "Processing...";
                    lblProssing.Visible = true;

                    // Text (index 2) also comes here, so a .txt file gets the same quoted
                    // comma-separated content.
                    ExportToCSVFile(QuerySQL, ref msFileLocation);

                    ChangeStep(4);
                }
            }
        }

        private void TxtFileLocation_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Any edit sets step 3, including one that empties the box. An empty path is caught
            // later in CmdExport_Click.
            ChangeStep(3);
        }

        /// <summary>
        /// Joins names from a GetSchemaTable result, where each row describes one column and its
        /// first field holds the name. The delimiter goes only between names: Zip and City with
        /// delimiter "," give Zip","City, and the caller adds the outer quotes. No rows give an
        /// empty string.
        /// </summary>
        private string ColumnNames(DataTable dtSchemaTable, string delimiter)
        {
            string strColumnNames = "";
            for (int intColumn = 0; intColumn <= dtSchemaTable.Rows.Count - 1; intColumn++)
            {
                strColumnNames += dtSchemaTable.Rows[intColumn][0].ToString();
                if (intColumn < dtSchemaTable.Rows.Count - 1)
                {
                    strColumnNames += delimiter;
                }
            }
            return strColumnNames;
        }

        /// <summary>
        /// Loads the whole result into memory, then writes it through the Jet OLE DB provider as a
        /// new table named out. Every column is typed Text and every value is sent as its string
        /// form.
        /// </summary>
        private void OutputExcel(string query, ref string file)
        {
            DataTable dTable = new DataTable();
            SqlCeDataAdapter dAdaptor = new SqlCeDataAdapter(query, Program.PZCDatabaseConnection);
            dAdaptor.Fill(dTable);

            String _connectionString = "";
            // The filter index alone picks the target format. Index 3, the dialog's Excel entry,
            // gives an Excel 8.0 workbook whose first row holds the column names (HDR=YES).
            switch (CommonDialog1Save.FilterIndex)
            {
                case 3:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                        ";Extended Properties=\"Excel 8.0;HDR=YES;\"";
                    break;
                case 4:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                        ";Extended Properties=\"Excel 4.0;HDR=YES;\"";
                    break;
                case 5:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                        ";Extended Properties=\"Excel 5.0;HDR=YES;\"";
                    break;
                case 6:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                        ";Extended Properties=\"Excel 8.0;HDR=YES;\"";
                    break;
                case 7:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                        ";Extended Properties=\"Excel 8.0;HDR=YES;\"";
                    break;
                case 8:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                        ";Extended Properties=\"dBase III;\"";
                    break;
                case 9:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + System.IO.Path.GetDirectoryName(file) + "\"" +
                    ";Extended Properties=dBASE IV;User ID=Admin;Password=;";
                    break;
                case 10:
                    _connectionString = "[dBASE 5.0; DATABASE=" + System.IO.Path.GetDirectoryName(file) + ";]." +
                    "[" + System.IO.Path.GetFileName(file)?.Substring(0, 4) + "]";
                    break;
                case 11:
                    _connectionString = "[Paradox 3.x;" +
                    "DATABASE=" + System.IO.Path.GetDirectoryName(file) + "]." +
                    "[" + System.IO.Path.GetFileName(file)?.Substring(0, 3) + "]";
                    break;
                case 12:
                    _connectionString = "[Paradox 4.x;" +
                    "DATABASE=" + System.IO.Path.GetDirectoryName(file) + "]." +
                    "[" + System.IO.Path.GetFileName(file)?.Substring(0, 3) + "]";
                    break;
                case 13:
                    _connectionString = "[Paradox 5.x;" +
                    "DATABASE=" + System.IO.Path.GetDirectoryName(file) + "]." +
                    "[" + System.IO.Path.GetFileName(file)?.Substring(0, 3) + "]";
                    break;
                case 14:
                    _connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                        ";Extended Properties=\"HTML Export;HDR=YES;IMEX=1\"";
                    break;
            }

            // The save dialog has confirmed any overwrite; a sheet left in an old workbook would
            // make Create Table fail.
            File.Delete(file);
            // File.Delete above does not throw when the file does not exist yet.
            OleDbConnection objConn = new OleDbConnection(_connectionString);
            objConn.Open();

            OleDbCommand DBComm = new OleDbCommand();
            DBComm.Connection = objConn;

            StringBuilder impField = new StringBuilder("");
            StringBuilder impValue = new StringBuilder("");
            try
            {
                // create the new table with the column names

                for (int i = 0; i < dTable.Columns.Count; i++)
                {
                    // A column named ID, in any letter case, becomes IDNUMBER. The insert list is
                    // built from the same string, so both lists stay aligned.
                    if (dTable.Columns[i].ColumnName.ToUpper() != "ID")
                    {
                        impField.Append("[" + dTable.Columns[i].ColumnName + "] Text, ");
                    }
                    else
                    {
                        impField.Append("[IDNUMBER] Text, ");
                    }
                }
                var ifield = impField.ToString();
                // Drops the trailing comma, so "[Zip] Text, [City] Text, " becomes "[Zip] Text,
                // [City] Text ". With zero columns, LastIndexOf returns -1 and Remove throws.
                ifield = ifield.Remove(ifield.LastIndexOf(','), 1);
                // The same list with the type word stripped serves as the INSERT column list, e.g.
                // "[Zip], [City] ". Its order matches the ? placeholders.
                var imField = ifield.Replace("] Text", "]");

                // Over the Excel connection, this creates a worksheet named out that receives the
                // rows.
                DBComm.CommandText = "Create Table out (" + ifield + ")";
                DBComm.ExecuteNonQuery();

                foreach (DataRow dr in dTable.Rows)
                {
                    // Values cannot be read from rows marked Deleted, so those rows are skipped.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // One command object serves every insert, so the previous row's parameters
                        // must be cleared first.
                        DBComm.Parameters.Clear();
                        for (int j = 0; j < dTable.Columns.Count; j++)
                        {
                            impValue.Append("?,");
                            // OLE DB binds ? placeholders by position, so the @p names only need
                            // to differ and their order must follow imField. DBNull is sent as an
                            // empty string.
                            DBComm.Parameters.AddWithValue("@p" + j, dr[j].ToString());
                        }
                        var ivalue = impValue.ToString();
                        ivalue = ivalue.Remove(ivalue.LastIndexOf(','), 1);
                        // Empties the builder so the next row starts a fresh placeholder list.
                        impValue.Remove(0, impValue.Length);

                        DBComm.CommandText = "Insert into out (" + imField + ") values (" + ivalue + ")";
                        DBComm.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
                // Closes before rethrowing. The finally block then calls Close again, which has no
                // effect on a closed connection.
                objConn.Close();
                throw;
            }
            finally
            {
                objConn.Close();
            }
        }

        /// <summary>
        /// Streams rows from the reader into the file, replacing any existing content. Every header
        /// name and field is wrapped in double quotes.
        /// </summary>
        private void ExportToCSVFile(string query, ref string file)
        {
            using var cmd = new SqlCeCommand(query, Program.PZCDatabaseConnection);
            using var dr = cmd.ExecuteReader();
            DataTable dtSchemaTable = dr.GetSchemaTable();

            // false overwrites rather than appends. Encoding.Default is the platform's default
            // text encoding.
            StreamWriter objSW = new StreamWriter(file, false, System.Text.Encoding.Default);
            objSW.WriteLine("\"" + ColumnNames(dtSchemaTable, "\",\"") + "\"");

            while (dr.Read())
            {
                string line = "\"";
                for (int intCol = 0; intCol < dr.FieldCount; intCol++)
                {
                    // Embedded quotes are doubled, so He said "hi" is written as "He said ""hi""".
                    // A DBNull field becomes an empty quoted field.
                    line += dr[intCol].ToString().Replace("\"", "\"\"");
                    if (intCol < dr.FieldCount - 1)
                    {
                        line += "\",\"";
                    }
                }
                objSW.WriteLine(line + "\"");
            }
            // Close flushes the buffered lines. The reader and command are disposed afterwards by
            // their using declarations.
            objSW.Close();
        }
    }
}
