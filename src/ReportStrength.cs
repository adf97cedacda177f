/*
 * Shows district records in the embedded strength report, each joined with its state name and
 * level text from the local database. The designer links the viewer's "totals" data source to
 * TotalsBindingSource, so the Load handler fills a table, points that binding source at it and
 * refreshes the viewer.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ProjectZipCode
{
    public partial class ReportStrength : Form
    {
        public ReportStrength()
        {
            InitializeComponent();
        }

        private void ReportStrength_Load(object sender, EventArgs e)
        {
            DataTable StrengthTotals = new DataTable("Totals");
            reportViewer1.DocumentMapWidth = 150;
            try
            {
                // The inner joins drop any LDCODE row whose STATE or TYPE has no match.
                SqlCeDataAdapter dAdapter = new SqlCeDataAdapter("SELECT LDCODE.*, States.FullName, Type.Leveltext FROM Type INNER JOIN (States INNER JOIN LDCODE ON States.statenum = LDCODE.STATE) ON Type.Levelid = LDCODE.TYPE order by districtcode", Program.PZCDatabaseConnection);
                dAdapter.Fill(StrengthTotals);
                TotalsBindingSource.DataSource = StrengthTotals;
                reportViewer1.RefreshReport();
            }
            catch (Exception error)
            {
                // On failure the viewer is not refreshed.
                MessageBox.Show("Failed to load the report: " + error.Message);
            }

        }
    }
}
