using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ProjectZipCode
{
    public partial class ReportOfficial : Form
    {

        public ReportOfficial()
        {
            InitializeComponent();
        }

        private void Report_Official_Load(object sender, EventArgs e)
        {
            DataTable dataTable1 = new DataTable("Totals");

            reportViewer1.DocumentMapWidth = 150;

            try
            {
                // The inner joins drop leg rows whose STATE or TYPE has no match, and ordering by
                // level id then name sets the grouping order.
                String strCmd =
                    "SELECT LEG.FULLNAME as legfull, LEG.MEMCOUNT, States.FullName as statefull, Type.Leveltext " +
                    "FROM Type INNER JOIN (States INNER JOIN leg ON States.statenum = leg.STATE) " +
                    "ON Type.Levelid = LEG.TYPE order by Type.levelid,LEG.FULLNAME  ";

                // Reuses the shared connection; since it is already open, Fill leaves it open.
                SqlCeDataAdapter dataAdapter1 = new SqlCeDataAdapter(strCmd, Program.PZCDatabaseConnection);
                dataAdapter1.Fill(dataTable1);
                totalsBindingSource.DataSource = dataTable1;
                reportViewer1.RefreshReport();
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to connect to data source");                
            }


        }
    }
}
