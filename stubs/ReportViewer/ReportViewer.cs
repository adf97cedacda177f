// Stand-in for Microsoft.Reporting.WinForms (the report viewer control): the real one is a report
// renderer that is not available here. This plain version shows the report's data in a grid:
// RefreshReport reads the embedded .rdlc (its first DataSet and that DataSet's Fields) and lists
// those fields of the matching ReportDataSource, one column per field, one row per record.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named data source of a local report; Value is the data (table, view, binding source, list).</summary>
    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>The report definition and its data sources.</summary>
    public class LocalReport
    {
        private string embeddedResource;

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
        public string DisplayName { get; set; } = "";

        /// <summary>Manifest name of the .rdlc; read from the assembly whose code set this property.</summary>
        public string ReportEmbeddedResource
        {
            get { return embeddedResource; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { embeddedResource = value; ResourceAssembly = Assembly.GetCallingAssembly(); }
        }

        internal Assembly ResourceAssembly { get; private set; }
    }

    /// <summary>Shows the data of a local report in a read-only grid.</summary>
    public class ReportViewer : UserControl
    {
        private readonly DataGridView grid;

        public ReportViewer()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                RowHeadersVisible = false,
                Name = "Grid",
            };
            Controls.Add(grid);
        }

        /// <summary>The grid showing the report's rows (read by tests).</summary>
        public DataGridView Grid => grid;

        public LocalReport LocalReport { get; } = new LocalReport();

        public int DocumentMapWidth { get; set; }

        /// <summary>Reads the report definition and fills the grid from the matching data source.</summary>
        public void RefreshReport()
        {
            var report = LocalReport;
            if (string.IsNullOrEmpty(report.ReportEmbeddedResource) || report.ResourceAssembly == null)
                throw new InvalidOperationException("No report definition has been specified.");
            XDocument rdl;
            using (Stream s = report.ResourceAssembly.GetManifestResourceStream(report.ReportEmbeddedResource))
            {
                if (s == null)
                    throw new InvalidOperationException("Report definition '" + report.ReportEmbeddedResource + "' is not embedded in " + report.ResourceAssembly.GetName().Name + ".");
                rdl = XDocument.Load(s);
            }
            XElement dataSet = rdl.Descendants().FirstOrDefault(e => e.Name.LocalName == "DataSet")
                ?? throw new InvalidOperationException("The report definition has no DataSet.");
            string dataSetName = (string)dataSet.Attribute("Name") ?? "";
            var fields = dataSet.Elements().Where(e => e.Name.LocalName == "Fields").Elements()
                .Where(e => e.Name.LocalName == "Field")
                .Select(f => new
                {
                    Name = (string)f.Attribute("Name") ?? "",
                    DataField = f.Elements().FirstOrDefault(e => e.Name.LocalName == "DataField")?.Value
                        ?? (string)f.Attribute("Name") ?? "",
                })
                .ToList();
            ReportDataSource source = report.DataSources.FirstOrDefault(d => string.Equals(d.Name, dataSetName, StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + dataSetName + "'.");

            IList rows = ToList(source.Value);
            PropertyDescriptorCollection props = rows is ITypedList typed
                ? typed.GetItemProperties(null)
                : (rows.Count > 0 ? TypeDescriptor.GetProperties(rows[0]) : PropertyDescriptorCollection.Empty);

            grid.SuspendLayout();
            grid.DataSource = null;
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (var f in fields)
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = f.Name, HeaderText = f.Name });
            var getters = fields.Select(f => props.Find(f.DataField, true)).ToArray();
            foreach (object row in rows)
            {
                var values = new object[getters.Length];
                for (int i = 0; i < getters.Length; i++)
                {
                    object v = getters[i] == null ? null : getters[i].GetValue(row);
                    values[i] = v == null || v is DBNull ? "" : Convert.ToString(v);
                }
                grid.Rows.Add(values);
            }
            grid.ResumeLayout();
        }

        // A DataTable, DataSet, DataView, BindingSource (its List, or DataSource + DataMember) or any IEnumerable.
        private static IList ToList(object value)
        {
            switch (value)
            {
                case null: return new object[0];
                case BindingSource bs:
                    try { return bs.List; }
                    catch (Exception) { return ToList(ListBindingHelper.GetList(bs.DataSource, bs.DataMember)); }
                case IListSource ls:
                    return ls.ContainsListCollection && value is DataSet ds && ds.Tables.Count > 0
                        ? ds.Tables[0].DefaultView : ls.GetList();
                case IList list: return list;
                case IEnumerable e: return e.Cast<object>().ToList();
                default: return new[] { value };
            }
        }
    }
}
