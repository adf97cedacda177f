using System.Data;

namespace ProjectZipCode
{
    // The typed DataSets the report forms bind to at design time, in their plainest form: each
    // holds one empty table "Totals" (the binding sources' DataMember). The forms replace it with
    // the filled table at load.

    /// <summary>Design-time data set of ReportByDistrict.</summary>
    public class Report_ByDistrict_xsd : DataSet
    {
        public Report_ByDistrict_xsd()
        {
            DataSetName = "Report_ByDistrict_xsd";
            Tables.Add(new DataTable("Totals"));
        }
    }

    /// <summary>Design-time data set of ReportOfficial.</summary>
    public class Report_official_xsd : DataSet
    {
        public Report_official_xsd()
        {
            DataSetName = "Report_official_xsd";
            Tables.Add(new DataTable("Totals"));
        }
    }

    /// <summary>Design-time data set of ReportStrength and Report_Strength.</summary>
    public class Report_Strength_xsd : DataSet
    {
        public Report_Strength_xsd()
        {
            DataSetName = "Report_Strength_xsd";
            Tables.Add(new DataTable("Totals"));
        }
    }
}
