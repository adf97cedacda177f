/*
 * Runs the jobs that use only the local database and checks what each one shows or writes:
 * start-up, the county and district queries, CSV export, the two fixed reports and the options
 * form. Tests that need members call TestApp.AddMatchedMembers first. Each form is built with
 * TestApp.Create and driven with TestApp.Show or Run, whose handler answers the dialogs the form
 * opens and whose result is the list of messages shown. Report contents are read from the
 * ReportViewer's grid, so the columns follow the report's DataSet fields and the cells hold text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace ProjectZipCode.Tests
{
    /// <summary>The jobs that run on the local database alone: start, queries, export, reports, options.</summary>
    public class LocalJobTests
    {
        public LocalJobTests()
        {
            // xUnit builds a new instance for each test, so TestApp.Start runs before every test.
            TestApp.Start();
        }

        private static DataGridView Grid(Form form)
        {
            // Single throws unless exactly one DataGridView sits among the form's direct controls,
            // so a missing grid fails the test at once.
            return form.Controls.OfType<DataGridView>().Single();
        }

        private static DataTable ShownReport(Form report)
        {
            DataTable shown = null;
            // The report form is shown only while the copy is taken. The grid's header texts
            // become the column names, so callers can look up cells by field name.
            TestApp.Show(report, () =>
            {
                var grid = report.Controls.OfType<ReportViewer>().Single().Grid;
                shown = new DataTable();
                foreach (DataGridViewColumn column in grid.Columns)
                    shown.Columns.Add(column.HeaderText);
                foreach (DataGridViewRow row in grid.Rows)
                    shown.Rows.Add(row.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
            });
            return shown;
        }

        [Fact]
        public void StartShowsTheSplashThenTheMainWindowWithTheSavedSettings()
        {
            var splash = TestApp.Create(() => new FrmSplash());
            // Set before ShowDialog so that the splash has a version to display.
            Program.Version = "Version 9.9";
            TestApp.Run(() => splash.ShowDialog());
            Assert.Equal("Version 9.9", splash.lblVersion.Text);
            // Checked right after the splash closes: the saved service URL and the XML helper are
            // already in place by then.
            Assert.Equal("https://localhost:8443/", Program.PoMapping.PZCURL);
            Assert.True(Program.ClsXml.Test("test"));
            var main = TestApp.Create(() => new Main());
            // Exit is expected to hide the main window, which the Visible check confirms.
            TestApp.Show(main, () => main.cmdExit.PerformClick());
            Assert.False(main.Visible);
        }

        [Fact]
        public void QueryByCountyListsTheMembersOfTheChosenCountiesAndExportsThem()
        {
            TestApp.AddMatchedMembers();
            var form = TestApp.Create(() => new FrmQueryCounty());
            string file = Path.GetTempFileName() + ".csv";
            var rows = new List<string>();
            TestApp.Show(form, () =>
            {
                // The states are listed in name order, so index 2 below is Utah, which fills the
                // criteria list with Utah's two counties.
                Assert.Equal(new[] { "Idaho", "Nevada", "Utah" }, form.lstState.Items.Cast<ComboboxItem>().Select(i => i.Text));
                form.lstState.SetSelected(2, true);
                Assert.Equal(new[] { "UT - Salt Lake", "UT - Utah" }, form.lstCriteria.Items.Cast<ComboboxItem>().Select(i => i.Text));
                form.lstCriteria.SetSelected(0, true);
                form.cboSortBy.SelectedIndex = 1;
                form.cmdOK.PerformClick();
            }, dialog =>
            {
                if (dialog is frmView view)
                {
                    // TestApp.When waits until the view's grid is visible before reading it.
                    TestApp.When(view, () => Grid(view).Visible, () =>
                    {
                        rows.AddRange(Grid(view).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FNAME"].Value.ToString()));
                        // Export from the view opens FrmExport, which the next branch answers,
                        // before the view is closed.
                        view.CmdExport.PerformClick();
                        view.Close();
                    });
                    return true;
                }
                if (dialog is FrmExport export)
                {
                    export.Txtfileloc.Text = file;
                    export.CmdExport.PerformClick();
                    export.Close();
                    return true;
                }
                return false;
            });
            Assert.Equal(new[] { "Ann", "Di" }, rows);
            string[] lines = File.ReadAllLines(file);
            // One header line plus the two Salt Lake members.
            Assert.Equal(3, lines.Length);
            // Every field is written in double quotes, header names included.
            Assert.StartsWith("\"ID\",\"FNAME\",\"MNAME\",\"LNAME\"", lines[0]);
            Assert.StartsWith("\"1\",\"Ann\",\"B\",\"Young\"", lines[1]);
        }

        [Fact]
        public void QueryByCountyCountsTheMembersOfEachCounty()
        {
            TestApp.AddMatchedMembers();
            var form = TestApp.Create(() => new FrmQueryCounty());
            var counts = new List<string>();
            TestApp.Show(form, () =>
            {
                // Command1 and Select All choose the counties. Query type 1 gives the view
                // COUNTYNAME and TOTALS columns and disables sorting.
                form.Command1.PerformClick();
                form.cmdSelectAll.PerformClick();
                form.CboQueryType.SelectedIndex = 1;
                Assert.False(form.cboSortBy.Enabled);
                form.cmdOK.PerformClick();
            }, dialog =>
            {
                if (!(dialog is frmView view))
                    return false;
                TestApp.When(view, () => Grid(view).Visible, () =>
                {
                    counts.AddRange(Grid(view).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["COUNTYNAME"].Value + "=" + r.Cells["TOTALS"].Value));
                    view.Close();
                });
                return true;
            });
            // One row per county that has members, in the order shown.
            Assert.Equal(new[] { "Ada=1", "Salt Lake=2", "Utah=1" }, counts);
        }

        [Fact]
        public void QueryViewReportsAQueryThatFailsInsteadOfAnEmptyGrid()
        {
            // The SQL names a column that ldsout1 does not have, so the query fails.
            var view = TestApp.Create(() => new frmView { SQL = "Select NOSUCHCOLUMN From ldsout1" });
            bool told = false, gridShown = true;
            var messages = TestApp.Run(() => view.ShowDialog(), dialog =>
            {
                // Any dialog other than the view is the error message. It is flagged here and left
                // to TestApp by returning false.
                if (dialog != view)
                {
                    told = true;
                    return false;
                }
                // Waiting for either the message or a visible grid lets the test finish whichever
                // one happens.
                TestApp.When(view, () => told || Grid(view).Visible, () =>
                {
                    gridShown = Grid(view).Visible;
                    view.Close();
                });
                return true;
            });
            TestApp.Run(view.Dispose);
            // Exactly one message, the failure text, and the grid never became visible.
            Assert.StartsWith("The query failed: ", Assert.Single(messages));
            Assert.False(gridShown);
        }

        [Fact]
        public void QueryByCountyAsksForASelectionBeforeRunning()
        {
            TestApp.AddMatchedMembers();
            var form = TestApp.Create(() => new FrmQueryCounty());
            // An opened frmView would count as handled, but the only message expected is the
            // request to pick something, so OK with nothing chosen must stop before running a
            // query.
            var messages = TestApp.Show(form, () => form.cmdOK.PerformClick(), dialog => dialog is frmView);
            Assert.Equal(new[] { "Please select something from the list or click on the [Cancel] button to return to the previous form." }, messages);
        }

        [Fact]
        public void QueryByGeographicAreaReportsTheMembersOfTheChosenDistricts()
        {
            TestApp.AddMatchedMembers();
            var form = TestApp.Create(() => new FrmDistrictReport());
            DataTable shown = null;
            TestApp.Show(form, () =>
            {
                // Utah is found by its text rather than by a fixed index.
                form.lstState.SetSelected(form.lstState.Items.Cast<ComboboxItem>().ToList().FindIndex(i => i.Text == "Utah"), true);
                // Level index 1 lists the congressional districts, as the next assert shows.
                form.lstLevels.SetSelected(1, true);
                Assert.Equal(new[] { "UT - Congressional District 1", "UT - Congressional District 2" }, form.lstCriteria.Items.Cast<ComboboxItem>().Select(i => i.Text));
                form.lstCriteria.SetSelected(0, true);
                form.cmdOK.PerformClick();
            }, dialog =>
            {
                if (!(dialog is ReportByDistrict report))
                    return false;
                // The district report's grid is read directly here. The handler closes the report
                // itself and returns true.
                var grid = report.Controls.OfType<ReportViewer>().Single().Grid;
                shown = new DataTable();
                shown.Columns.Add("NAME");
                shown.Columns.Add("LNAME");
                foreach (DataGridViewRow row in grid.Rows)
                    shown.Rows.Add(row.Cells["NAME"].Value, row.Cells["LNAME"].Value);
                report.Close();
                return true;
            });
            // The rows are sorted before comparing, so the report's own row order does not matter.
            // Both members found are in district 1.
            Assert.Equal(new[] { "UT - Congressional District 1|Young", "UT - Congressional District 1|Zane" },
                shown.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).OrderBy(s => s));
        }

        [Fact]
        public void ExportWritesASavedQueryAsQuotedCsv()
        {
            TestApp.AddMatchedMembers();
            var form = TestApp.Create(() => new FrmExport());
            string file = Path.GetTempFileName() + ".csv";
            var messages = TestApp.Show(form, () =>
            {
                // The saved query is picked by its display text, so its position in the list does
                // not matter.
                form.CmbQuery.SelectedIndex = form.CmbQuery.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "All Members");
                form.Txtfileloc.Text = file;
                form.CmdExport.PerformClick();
            });
            Assert.Equal(new[] { "Export to " + file + " Complete" }, messages);
            string[] lines = File.ReadAllLines(file);
            // Quotes inside a value are doubled, so 2 "Oak" Ave is written as "2 ""Oak"" Ave", and
            // an empty value becomes a pair of quotes.
            Assert.Equal("\"2\",\"Bob\",\"C\",\"Adams\",\"2 \"\"Oak\"\" Ave\",\"\",\"Provo\",\"UT\",\"84601\",\"\",\"Utah\"", lines[1]);
        }

        [Fact]
        public void ExportAsksForAQueryFirst()
        {
            var form = TestApp.Create(() => new FrmExport());
            var messages = TestApp.Show(form, () =>
            {
                // A file is named but no query is chosen, so Export stops and asks for step 1.
                form.Txtfileloc.Text = Path.GetTempFileName();
                form.CmdExport.PerformClick();
            });
            Assert.Equal(new[] { "Please Complete Step 1" }, messages);
        }

        [Fact]
        public void OfficialReportListsEachLegislativeBody()
        {
            DataTable shown = ShownReport(TestApp.Create(() => new ReportOfficial()));
            // Twelve rows, one per legislative body. The columns follow the report's DataSet
            // fields in their declared order.
            Assert.Equal(12, shown.Rows.Count);
            Assert.Equal(new[] { "legfull", "MEMCOUNT", "statefull", "Leveltext" }, shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("Idaho U.S. Senators", shown.Rows[0]["legfull"]);
        }

        [Fact]
        public void StrengthReportListsEachDistrictWithItsStateAndLevel()
        {
            DataTable shown = ShownReport(TestApp.Create(() => new ReportStrength()));
            Assert.Equal(21, shown.Rows.Count);
            DataRow first = shown.Rows[0];
            Assert.Equal("ID-SH-01|16|Idaho|State House", first["DISTRICTCODE"] + "|" + first["STATE"] + "|" + first["FullName"] + "|" + first["Leveltext"]);
            // Every STATE value is one of the three codes listed.
            Assert.All(shown.Rows.Cast<DataRow>(), row => Assert.Contains(row["STATE"].ToString(), new[] { "16", "32", "49" }));
        }

        [Fact]
        public void OptionsShowTheSettingsAndApplySavesTheServiceUrl()
        {
            // Added before the form opens, so the mapping list has one entry, displayed as CITY =
            // city.
            Program.PoMapping.FieldMapping.Add("CITY", "city");
            var form = TestApp.Create(() => new frmOptions());
            TestApp.Show(form, () =>
            {
                Assert.Equal("False", form.txtMapped.Text);
                Assert.Equal(new object[] { "CITY = city" }, form.lstFieldMappings.Items.Cast<object>());
                Assert.Equal("https://localhost:8443/", form.txtURL.Text);
                // Padded with spaces, so the saved value below shows that Apply trims the URL.
                form.txtURL.Text = " https://127.0.0.1:8443/ ";
                form.cmdApply.PerformClick();
            });
            // Read back through a new ClsMapping, so this checks the stored setting.
            Assert.Equal("https://127.0.0.1:8443/", new ClsMapping().PZCURL);
        }
    }
}
