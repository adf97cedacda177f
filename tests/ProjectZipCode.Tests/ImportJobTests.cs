/*
 * Drives the member import through its forms against the membership database reached by ODBC, then
 * checks the stored settings and the working table ldsout1. Each test gives TestApp.Show the form,
 * the clicks to make on it and a handler for each dialog that opens. The handler returns false for
 * a dialog it does not answer, and Show returns the messages shown, in order. Settings are read
 * back through a new ClsMapping after the forms have closed, so the asserts see what the forms
 * stored.
 */
using System;
using System.Data.Odbc;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ProjectZipCode.Tests
{
    /// <summary>
    /// The member import: frmDBConnect, frmUserID_PW, FrmMapping and Main's working dataset, against
    /// the sample membership table that stubs/membership-db/setup.sh serves through ODBC.
    /// </summary>
    public class ImportJobTests
    {
        /// <summary>
        /// The import is expected to store exactly this string as the client connection string, and
        /// OpenConnections connects with it.
        /// </summary>
        private const string Members = "Driver={SQL Server};Server=localhost;Database=members;Uid=pzc;Pwd=pzc;";

        public ImportJobTests()
        {
            // xUnit builds a new instance for each test, so TestApp.Start runs before every test.
            TestApp.Start();
        }

        /// <summary>Chooses SQL Server and the sample database, and presses Continue.</summary>
        private static void ConnectToMembers(frmDBConnect form)
        {
            // IndexOf gives -1 when the list has no "SQLServer" entry, and a SelectedIndex of -1
            // leaves nothing selected.
            form.lstODBCDrivers.SelectedIndex = form.lstODBCDrivers.Items.IndexOf("SQLServer");
            form.txtDatabaseName.Text = "members";
            form.txtServerName.Text = "localhost";
            form.cmdContinue.PerformClick();
        }

        /// <summary>The connections to the membership database but the one asking.</summary>
        private static int OpenConnections()
        {
            using (var connection = new OdbcConnection(Members))
            {
                connection.Open();
                // Counts sessions on the members database other than this query's own, using
                // PostgreSQL's pg_stat_activity and pg_backend_pid.
                return Convert.ToInt32(new OdbcCommand("SELECT count(*) FROM pg_stat_activity WHERE datname = 'members' AND pid <> pg_backend_pid()", connection).ExecuteScalar());
            }
        }

        private static bool Credentials(Form dialog, string password)
        {
            // Answers only the user ID and password prompt and returns false for any other dialog,
            // so a handler can use it as its last case.
            if (!(dialog is frmUserID_PW prompt))
                return false;
            prompt.txtUserID.Text = "pzc";
            prompt.txtPassword.Text = password;
            prompt.cmdOK.PerformClick();
            return true;
        }

        [Fact]
        public void ImportConnectsMapsAndCreatesTheWorkingDataset()
        {
            // Set to true first, so the final assert shows that the import clears the uploaded
            // flag.
            Program.PoMapping.ClientUploaded = true;
            var main = TestApp.Create(() => new Main());
            string[] tables = null, columns = null;
            var messages = TestApp.Show(main, () => main.cmdImport.PerformClick(), dialog =>
            {
                if (dialog is frmDBConnect connect)
                {
                    ConnectToMembers(connect);
                    // After a successful connect, the same list box holds the database's tables
                    // instead of the drivers, so its items are read here as table names.
                    tables = connect.lstODBCDrivers.Items.Cast<string>().ToArray();
                    // Index 0 picks the only table, members, and the second Continue moves on to
                    // the mapping form.
                    connect.lstODBCDrivers.SelectedIndex = 0;
                    connect.cmdContinue.PerformClick();
                    return true;
                }
                if (dialog is FrmMapping mapping)
                {
                    // cboID lists the columns of the members table, in table order.
                    columns = mapping.cboID.Items.Cast<string>().ToArray();
                    mapping.cmdFindFields.PerformClick();
                    // Find Fields fills the boxes first, and clearing the phone choice afterwards
                    // leaves PHONE unmapped. That is why row 1002 below has an empty fourth value.
                    mapping.cboPhone.SelectedIndex = -1;
                    mapping.cmdContinue.PerformClick();
                    return true;
                }
                // The first connect is tried without a password and fails, then this prompt
                // supplies pzc.
                return Credentials(dialog, "pzc");
            });
            // messages[0] is the failure of the first connect, which had no password. The last
            // message gives the count of rows imported.
            Assert.Contains("no password supplied", messages[0]);
            Assert.Equal("7 members were imported into the working dataset.", messages.Last());
            Assert.Equal(new[] { "members" }, tables);
            Assert.Equal(new[] { "id", "fname", "mname", "lname", "phone", "streetaddress", "address2", "city", "state", "zipcode" }, columns);
            var saved = new ClsMapping();
            Assert.Equal(Members, saved.ClientConnectionString);
            Assert.Equal("members", saved.ClientTableName);
            Assert.True(saved.DataFieldsMapped && saved.ClientImported && !saved.ClientUploaded);
            // After Order By ID, row index 1 is member 1002.
            var rows = TestApp.Query("Select ID, FNAME, LNAME, PHONE, ADDR1, ADDR2, CITY, STATE, ZIP5 From ldsout1 Order By ID");
            Assert.Equal(7, rows.Rows.Count);
            Assert.Equal("1002|Robert|Christie||480 N University Ave|Apt 12|Provo|UT|84601", string.Join("|", rows.Rows[1].ItemArray));
        }

        [Fact]
        public void AFailedConnectionAsksForCredentialsAgainUntilCancelled()
        {
            var form = TestApp.Create(() => new frmDBConnect());
            int prompts = 0;
            var messages = TestApp.Show(form, () =>
            {
                ConnectToMembers(form);
                // The title still names the first step, because the connect failed and the form
                // did not move on.
                Assert.Equal("Select Your Database Type", form.Text);
            }, dialog =>
            {
                if (!(dialog is frmUserID_PW prompt))
                    return false;
                // The first prompt gets a wrong password, so the connect fails again. The second
                // prompt is cancelled, which ends the prompting.
                if (++prompts == 1)
                    return Credentials(prompt, "wrong");
                prompt.cmdCancel.PerformClick();
                return true;
            });
            Assert.Equal(2, prompts);
            // messages[1] is the reply to the wrong password. No connect succeeded, so the stored
            // connection string stays empty.
            Assert.Contains("password authentication failed", messages[1]);
            Assert.Equal("", new ClsMapping().ClientConnectionString);
        }

        [Fact]
        public void ContinueWithoutATableChosenFromTheListAsksForOne()
        {
            var form = TestApp.Create(() => new frmDBConnect());
            var messages = TestApp.Show(form, () =>
            {
                ConnectToMembers(form);
                // Typed into the table name box, not chosen from the list.
                form.txtDatabaseName.Text = "members";
                // Continue accepts only a table chosen from the list, so typed text gets the
                // request below and no table name is stored.
                form.cmdContinue.PerformClick();
            }, dialog => Credentials(dialog, "pzc"));
            Assert.Equal("You must select a tablename from the list above or click [Exit].", messages.Last());
            Assert.Equal("", new ClsMapping().ClientTableName);
        }

        [Fact]
        public void MappingRequiresTheStreetAndRecognisesColumnsByName()
        {
            // Preset so that FrmMapping can read the columns of members without going through the
            // connect form.
            Program.PoMapping.ClientConnectionString = Members;
            Program.PoMapping.ClientTableName = "members";
            // Baseline count of other sessions, taken before the form opens its own connection.
            int before = OpenConnections();
            var form = TestApp.Create(() => new FrmMapping());
            var messages = TestApp.Show(form, () =>
            {
                // Reading the columns left no connection open.
                for (int wait = 0; wait < 30 && OpenConnections() > before; wait++)
                    Thread.Sleep(100);
                // The loop above waits up to 30 times 100 ms, about three seconds, for the form's
                // session to end before the count must be back to the baseline.
                Assert.True(OpenConnections() <= before);
                // With nothing mapped, Continue refuses: the form stays visible and shows the one
                // message about the street address.
                form.cmdContinue.PerformClick();
                Assert.True(form.Visible);
                foreach (var box in new[] { form.cboID, form.cboFirst, form.cboMiddle, form.cboLast, form.cboPhone, form.cboAddress1, form.cboAddress2, form.cboCity, form.cboState, form.cboZip })
                {
                    box.Items.Clear();
                    // These names differ from the table's columns in spelling and case. Find
                    // Fields still pairs them by name, for example FIRSTNAME with cboFirst,
                    // PostalCode with cboZip and Add2 with cboAddress2.
                    box.Items.AddRange(new object[] { "ZIP4", "MiddleName", "LastName", "FIRSTNAME", "StreetAddress", "Add2", "PostalCode", "Phone" });
                }
                form.cmdFindFields.PerformClick();
                form.cmdExit.PerformClick();
            });
            // Exit sets BExit and leaves DataFieldsMapped false. messages holds only the complaint
            // from Continue, so neither Find Fields nor Exit showed a message.
            Assert.True(form.BExit);
            Assert.Equal(new[] { "'Street Address1' is a required field" }, messages);
            Assert.False(new ClsMapping().DataFieldsMapped);
            Assert.Equal("LastName|FIRSTNAME|MiddleName|StreetAddress|Add2|PostalCode|Phone",
                string.Join("|", form.cboLast.Text, form.cboFirst.Text, form.cboMiddle.Text, form.cboAddress1.Text, form.cboAddress2.Text, form.cboZip.Text, form.cboPhone.Text));
        }
    }
}
