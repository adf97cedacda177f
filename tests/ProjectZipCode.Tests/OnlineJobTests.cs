/*
 * Tests that drive the program's forms against the local pzcserv service to check registering,
 * logging in, password mail, editing the user and credit unions, uploading members and downloading
 * their codes. The forms are built and shown on TestApp's forms thread, and dialogs they open are
 * handled by an answer callback; message boxes it leaves alone are closed and their texts returned
 * for comparison. The tests share state through the statics Program.ClsXml (session and login
 * state) and Program.PoMapping (settings), and read saved settings back through a new ClsMapping.
 * The helpers must run in order: Register first, because AddOrg and AddUploadTrans use the session
 * it leaves in Program.ClsXml, and Import before any upload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProjectZipCode.Tests
{
    /// <summary>
    /// The jobs that use the online service stand-in (stubs/pzcserv): account, credit unions,
    /// upload, upload status and download. Each test registers its own user. The website button
    /// (Process.Start of PZCURL) is not tested: it would start a browser.
    /// </summary>
    public class OnlineJobTests
    {
        // Characters that a URL query would cut or change.
        private const string Password = "se&cret #1+";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts on a fresh database with
        /// new PoMapping and ClsXml objects.
        /// </summary>
        public OnlineJobTests()
        {
            TestApp.Start();
        }

        private static string NewEmail()
        {
            // The "N" format gives 32 hex digits with no dashes, so the first 36 characters
            // ("pzc-" plus the GUID) are unique to each user; the log check near the end of the
            // first test relies on this.
            return "pzc-" + Guid.NewGuid().ToString("N") + "@example.com";
        }

        /// <summary>Registers and logs in a new user, as XMLFrmUserInfo does.</summary>
        private static string Register()
        {
            string email = NewEmail();
            // AddUser leaves the session in Program.ClsXml, and the helpers that follow pass that
            // session to the service.
            Program.ClsXml.AddUser(email, Password, "Ann", "B", "Young", "Manager", "801-555-0199", "Beehive");
            return email;
        }

        private static string AddOrg()
        {
            // Returns the new organization's ID, which Uploaded passes to AddUploadTrans; 612002
            // and the address are the values the lookup test expects the service to return.
            return Program.ClsXml.AddOrg(Program.ClsXml.Session, "Beehive Employees Credit Union", "45 E Center St", "Suite 200",
                "Provo", "UT", "84601", "", "801-555-0102", "", "www.beehivecu.example", "0", "612002");
        }

        /// <summary>Puts three imported members into ldsout1 and marks the dataset created.</summary>
        private static void Import()
        {
            // MNAME, PHONE and ADDR2 are left unset, even though Uploaded selects them for the
            // upload.
            TestApp.Execute("Insert Into ldsout1 (ID, FNAME, LNAME, ADDR1, CITY, STATE, ZIP5) Values " +
                            "('1', 'Ann', 'Young', '1 Main St', 'Salt Lake City', 'UT', '84101'), " +
                            "('2', 'Bob', 'Adams', '2 Oak Ave', 'Provo', 'UT', '84601'), " +
                            "('3', 'Cy', 'Moss', '3 Pine Rd', 'Boise', 'ID', '83702')");
            // The flag is set only in memory here; Uploaded is what saves it through
            // SetAppSettings.
            Program.PoMapping.ClientImported = true;
        }

        /// <summary>
        /// An upload made earlier (its data sent or not), then a restart: the saved settings say
        /// uploaded, and nobody is logged in.
        /// </summary>
        private static void Uploaded(bool dataSent)
        {
            Register();
            string orgID = AddOrg();
            Import();
            // With dataSent false, the upload record exists but holds no data, which the status
            // test expects to see as "awaiting data".
            string uploadID = Program.ClsXml.AddUploadTrans(Program.ClsXml.Session, orgID, Program.PoMapping.Email);
            if (dataSent)
            {
                DataTable table = TestApp.Query("SELECT ID, FNAME, MNAME, LNAME, PHONE, ADDR1, ADDR2, CITY, STATE, ZIP5 FROM ldsout1");
                // Query fills an unnamed DataTable, so the table is named before UploadData
                // receives it.
                table.TableName = "ldsout1";
                Assert.True(Program.ClsXml.UploadData(Program.ClsXml.Session, uploadID, table));
            }
            Program.PoMapping.UploadID = uploadID;
            Program.PoMapping.ClientUploaded = true;
            // Saves the upload ID and the uploaded flag before the objects are replaced, so they
            // survive the simulated restart.
            Program.PoMapping.SetAppSettings();
            // Replacing both statics drops the session in memory; the new ClsMapping reads only
            // what SetAppSettings saved.
            Program.PoMapping = new ClsMapping();
            Program.ClsXml = new ClsXML();
        }

        /// <summary>Clicks button and tells whether that closed its form.</summary>
        private static bool ClickCloses(Button button)
        {
            bool closed = false;
            // FormClosing is raised even if a handler later cancels the close, so true means a
            // close was started during the click.
            FormClosingEventHandler handler = (s, e) => closed = true;
            Form form = button.FindForm();
            // The handler is attached only around the click, so only closings that the click
            // itself causes are counted.
            form.FormClosing += handler;
            button.PerformClick();
            form.FormClosing -= handler;
            return closed;
        }

        [Fact]
        public void NewUserRegistersFromTheLoginFormAndLogsInAgainWithTheSavedEmail()
        {
            string email = NewEmail();
            var login = TestApp.Create(() => new XMLFrmLogin());
            bool closed = false;
            // Returning false for other dialogs lets Run close message boxes and record their
            // text, so an empty list means none appeared.
            var messages = TestApp.Show(login, () => closed = ClickCloses(login.CmdNewUser), dialog =>
            {
                if (!(dialog is XMLFrmUserInfo info))
                    return false;
                // In new-user mode the password box is shown; the edit test expects it hidden.
                Assert.True(info.txtPassword.Visible);
                info.txtEmail.Text = email;
                info.txtPassword.Text = Password;
                info.txtFirstName.Text = "Ann";
                info.txtLastName.Text = "Young";
                Assert.True(ClickCloses(info.CmdSave));
                return true;
            });
            Assert.Empty(messages);
            Assert.True(closed);
            Assert.True(Program.ClsXml.LoginSucceeded);
            var saved = new ClsMapping();
            // The saved settings keep the email and the registered flag but an empty password, so
            // the expected text is email + "||True".
            Assert.Equal(email + "||True", saved.Email + "|" + saved.Password + "|" + saved.Registered);
            Assert.Equal("", TestApp.Query("Select Password From AppSettings").Rows[0][0]);

            Program.PoMapping = saved;
            // The saved settings become the live ones and a new ClsXml is created, as after a
            // restart.
            Program.ClsXml = new ClsXML();
            login = TestApp.Create(() => new XMLFrmLogin());
            TestApp.Show(login, () =>
            {
                // The login form fills the email box from the saved settings.
                Assert.Equal(email, login.txtEmail.Text);
                login.txtPassword.Text = Password;
                closed = ClickCloses(login.CmdLogin);
            });
            Assert.True(closed);
            Assert.True(Program.ClsXml.LoginSucceeded);
            Assert.NotEmpty(Program.ClsXml.Session);
            // The service's log holds each request's URL: none of this user's holds a password.
            string log = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".pzcserv", "pzcserv.log");
            // Checked case-insensitively, and only for lines that contain this user's unique
            // prefix, so earlier tests' log lines cannot affect the result.
            Assert.DoesNotContain(File.ReadAllLines(log), line => line.Contains(email.Substring(0, 36)) && line.ToLower().Contains("password="));
        }

        [Fact]
        public void LoginWithAWrongPasswordIsRefused()
        {
            Register();
            Program.ClsXml = new ClsXML();
            var login = TestApp.Create(() => new XMLFrmLogin());
            // The flag starts at true, so the later Assert.False shows that ClickCloses ran and
            // reported no close.
            bool closed = true;
            var messages = TestApp.Show(login, () =>
            {
                login.txtPassword.Text = "wrong";
                closed = ClickCloses(login.CmdLogin);
            });
            Assert.Equal(new[] { "Login failed. Please check your email and password." }, messages);
            Assert.False(closed);
            Assert.False(Program.ClsXml.LoginSucceeded);
            // A fresh ClsXml with a failed login keeps an empty session.
            Assert.Equal("", Program.ClsXml.Session);
        }

        [Fact]
        public void ForgotPasswordMailsThePasswordOfARegisteredEmailOnly()
        {
            string email = Register();
            string unknown = NewEmail();
            var login = TestApp.Create(() => new XMLFrmLogin());
            var messages = TestApp.Show(login, () =>
            {
                // The first click uses the email the form already shows, which the first expected
                // message shows is the registered one.
                login.CmdForgot.PerformClick();
                login.txtEmail.Text = unknown;
                login.CmdForgot.PerformClick();
            });
            Assert.Equal(new[] { "Your password has been sent to " + email + ".", "The email " + unknown + " is not registered." }, messages);
            string outbox = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".pzcserv", "outbox");
            // Single also checks that exactly one mail in the outbox names this user.
            string mail = Directory.GetFiles(outbox).Select(File.ReadAllText).Single(m => m.Contains(email));
            Assert.StartsWith("To: " + email + "\n", mail);
            Assert.Contains("Your password is: " + Password, mail);
            // An unregistered email gets only the message box and no mail.
            Assert.DoesNotContain(Directory.GetFiles(outbox), f => File.ReadAllText(f).Contains(unknown));
        }

        [Fact]
        public void NewUserWithARegisteredEmailIsToldSoAndStaysLoggedOut()
        {
            string email = Register();
            Program.ClsXml = new ClsXML();
            var login = TestApp.Create(() => new XMLFrmLogin());
            bool closed = true;
            var messages = TestApp.Show(login, () => closed = ClickCloses(login.CmdNewUser), dialog =>
            {
                if (!(dialog is XMLFrmUserInfo info))
                    return false;
                info.txtEmail.Text = email;
                info.txtPassword.Text = "other";
                // Saving with a taken email must leave the dialog open; Cancel then closes it and
                // returns to the login form.
                Assert.False(ClickCloses(info.CmdSave));
                info.CmdCancel.PerformClick();
                return true;
            });
            Assert.Equal(new[] { "The email " + email + " is already registered." }, messages);
            Assert.False(closed);
            Assert.False(Program.ClsXml.LoginSucceeded);
        }

        [Fact]
        public void EditUserShowsTheRegistrationAndSavesAChangeThatAFreshLoginShows()
        {
            string email = Register();
            var info = TestApp.Create(() => new XMLFrmUserInfo());
            TestApp.Show(info, () =>
            {
                // Editing an existing user hides the password box.
                Assert.False(info.txtPassword.Visible);
                Assert.Equal(email + "|Ann|Young|Manager", info.txtEmail.Text + "|" + info.txtFirstName.Text + "|" + info.txtLastName.Text + "|" + info.txtTitle.Text);
                // The ampersand, hash and spaces check that the title comes back unchanged.
                info.txtTitle.Text = "R&D #2 Treasurer";
                Assert.True(ClickCloses(info.CmdSave));
            });
            // A fresh ClsXml with a new login makes the form read the title from the service, not
            // from memory.
            Program.ClsXml = new ClsXML();
            Assert.True(Program.ClsXml.Login(email, Password));
            info = TestApp.Create(() => new XMLFrmUserInfo());
            string title = null;
            TestApp.Show(info, () => title = info.txtTitle.Text);
            Assert.Equal("R&D #2 Treasurer", title);
        }

        [Fact]
        public void CreditUnionIsAddedThroughTheLookupThenEdited()
        {
            Register();
            var form = TestApp.Create(() => new XMLFrmOrgInfo());
            string[] added = null, edited = null;
            var messages = TestApp.Show(form, () =>
            {
                // A newly registered user has no credit unions yet.
                Assert.Empty(form.lstOrgs.Items);
                form.CmdAdd.PerformClick();
                added = form.lstOrgs.Items.Cast<string>().ToArray();
                form.lstOrgs.SelectedIndex = 0;
                form.CmdEdit.PerformClick();
                edited = form.lstOrgs.Items.Cast<string>().ToArray();
            }, dialog =>
            {
                // The lookup is opened from inside XMLFrmAddOrg by cmdfindid, so this branch
                // answers a dialog nested in the add dialog.
                if (dialog is XMLFrmLookupCUID lookup)
                {
                    lookup.txtName.Text = "beehive";
                    lookup.CmdSearch.PerformClick();
                    // A lower-case "beehive" search matches, and the result is listed as "ID -
                    // name, city, state".
                    Assert.Equal(new object[] { "612002 - Beehive Employees Credit Union, Provo, UT" }, lookup.lstCUs.Items.Cast<object>());
                    lookup.lstCUs.SelectedIndex = 0;
                    lookup.CmdSelect.PerformClick();
                    return true;
                }
                if (!(dialog is XMLFrmAddOrg add))
                    return false;
                // Mode 1 is the dialog opened by Add; the Edit button opens it in the other mode,
                // already filled from the selected entry.
                if (add.Mode == 1)
                {
                    // The Add button stays hidden until a credit union has been found.
                    Assert.False(add.CmdAdd.Visible);
                    add.cmdfindid.PerformClick();
                    Assert.Equal("612002|Beehive Employees Credit Union|45 E Center St|Suite 200|Provo|UT|84601|801-555-0102",
                        string.Join("|", add.lblcuid.Text, add.lblname.Text, add.txtadd1.Text, add.txtadd2.Text, add.txtcity.Text, add.txtstate.Text, add.txtZip.Text, add.txtPhone.Text));
                    Assert.True(ClickCloses(add.CmdAdd));
                }
                else
                {
                    Assert.Equal("612002|45 E Center St|Provo", add.lblcuid.Text + "|" + add.txtadd1.Text + "|" + add.txtcity.Text);
                    add.txtcity.Text = "Orem";
                    Assert.True(ClickCloses(add.CmdUpdate));
                }
                return true;
            });
            Assert.Empty(messages);
            // The main list shows entries as "name - city, state (ID)", and the edit replaces
            // Provo with Orem.
            Assert.Equal(new[] { "Beehive Employees Credit Union - Provo, UT (612002)" }, added);
            Assert.Equal(new[] { "Beehive Employees Credit Union - Orem, UT (612002)" }, edited);
        }

        [Fact]
        public void UploadSendsTheMembersAndSavesTheUploadId()
        {
            Register();
            AddOrg();
            Import();
            var form = TestApp.Create(() => new XMLFrmOrgInfo());
            bool closed = false;
            var messages = TestApp.Show(form, () =>
            {
                // Upload is enabled once members are imported and a credit union exists.
                Assert.True(form.CmdUpload.Enabled);
                form.lstOrgs.SelectedIndex = 0;
                closed = ClickCloses(form.CmdUpload);
            });
            Assert.Empty(messages);
            Assert.True(closed);
            var saved = new ClsMapping();
            Assert.True(saved.ClientUploaded);
            Assert.Equal(Program.PoMapping.UploadID, saved.UploadID);
            // GetResults reads back what the service stored under the saved upload ID, in ID order
            // 1 to 3.
            DataTable sent = Program.ClsXml.GetResults(Program.ClsXml.Session, saved.UploadID).Tables[0];
            Assert.Equal(new[] { "1|Ann|84101", "2|Bob|84601", "3|Cy|83702" },
                sent.Rows.Cast<DataRow>().Select(r => r["ID"] + "|" + r["FNAME"] + "|" + r["ZIP5"]));
        }

        [Fact]
        public void UploadNotAcceptedByTheServiceIsReportedAndNothingIsSaved()
        {
            Register();
            AddOrg();
            Import();
            var form = TestApp.Create(() => new XMLFrmOrgInfo());
            bool closed = true;
            var messages = TestApp.Show(form, () =>
            {
                form.lstOrgs.SelectedIndex = 0;
                // The session is changed after the form has loaded, so only the upload call itself
                // is refused.
                Program.ClsXml.Session = "expired";
                closed = ClickCloses(form.CmdUpload);
            });
            Assert.Equal(new[] { "Upload failed: PZC Online did not accept the upload." }, messages);
            Assert.False(closed);
            var saved = new ClsMapping();
            Assert.False(saved.ClientUploaded);
            // A refused upload leaves the saved upload ID at "0".
            Assert.Equal("0", saved.UploadID);
        }

        /// <summary>
        /// Shows XMLFrmMain, presses its Login, answered with the saved settings, then runs then;
        /// a Download opened there is answered with its Download.
        /// </summary>
        private static List<string> LoginFromMain(XMLFrmMain main, Action then)
        {
            return TestApp.Show(main, () =>
            {
                // Download stays hidden until a login has happened.
                Assert.False(main.CmdDownload.Visible);
                main.CmdLogin.PerformClick();
                then();
            }, dialog =>
            {
                // Picks the button by dialog type; any other dialog returns false, so message
                // boxes are closed and recorded by Run.
                Button button = (dialog as XMLFrmLogin)?.CmdLogin ?? (dialog as FrmDownload)?.CmdDownload;
                if (button == null)
                    return false;
                // Only the password is typed; the email comes from the saved settings.
                if (dialog is XMLFrmLogin login)
                    login.txtPassword.Text = Password;
                // A dialog whose button does not close it is closed here; otherwise Run would wait
                // out its 60-second timeout.
                if (!ClickCloses(button))
                    dialog.Close();
                return true;
            });
        }

        [Fact]
        public void LoginShowsTheMatchedStatusAndDownloadFillsTheDatasetWithTheCodes()
        {
            Uploaded(dataSent: true);
            var main = TestApp.Create(() => new XMLFrmMain());
            string status = null;
            bool enabled = false;
            var messages = LoginFromMain(main, () =>
            {
                status = main.lblSatus.Text;
                enabled = main.CmdDownload.Enabled && main.FrameStatus.Visible;
                main.CmdDownload.PerformClick();
            });
            // The count 3 matches the three members sent by Uploaded(dataSent: true).
            Assert.Equal("Matching complete, 3 members matched. Results are ready to download.", status);
            Assert.True(enabled);
            Assert.Equal(new[] { "3 members downloaded." }, messages);
            // These county and district columns are empty after Import, so their values can only
            // come from the download.
            DataTable rows = TestApp.Query("SELECT ID, FNAME, ZIP5, COUNTYNAME, censuscode, FedSenCode, FedHoucode, StaSenCode, StaHouCode FROM ldsout1 ORDER BY ID");
            Assert.Equal(new[]
            {
                "1|Ann|84101|Salt Lake|49035|UT-USS|UT-USH-02|UT-SS-02|UT-SH-02",
                "2|Bob|84601|Utah|49049|UT-USS|UT-USH-01|UT-SS-01|UT-SH-01",
                "3|Cy|83702|Ada|16001|ID-USS|ID-USH-02|ID-SS-01|ID-SH-01",
            }, rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // The downloaded flag is read from a new ClsMapping, which shows it was saved and not
            // only set in memory.
            Assert.True(new ClsMapping().ClientDownloaded);
        }

        [Fact]
        public void LoginShowsAStatusOtherThanMatchedWithDownloadDisabled()
        {
            // Without uploaded data, the service reports a status other than matched.
            Uploaded(dataSent: false);
            var main = TestApp.Create(() => new XMLFrmMain());
            string status = null;
            bool visible = false, enabled = true;
            LoginFromMain(main, () =>
            {
                status = main.lblSatus.Text;
                // The status frame and the Download button are both shown, but the button stays
                // disabled.
                visible = main.FrameStatus.Visible && main.CmdDownload.Visible;
                enabled = main.CmdDownload.Enabled;
            });
            Assert.Equal("Upload received, awaiting data", status);
            Assert.True(visible);
            Assert.False(enabled);
        }
    }
}
