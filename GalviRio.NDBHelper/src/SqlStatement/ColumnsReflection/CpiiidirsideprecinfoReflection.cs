/*
 * Names the cpiiidirsideprecinfo table and its DSP_ columns. GetColumnsString joins the fifteen
 * non-ID constants with commas in declaration order. The column names and their order are the same
 * as in DirsideprecinfoReflection, so both classes produce identical column strings and differ
 * only in TableName.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class CpiiidirsideprecinfoReflection
    {
        //数据名
        public const string TableName = "cpiiidirsideprecinfo";
        //列名集合
        public const string ColumnId = "DSP_ID";
        public const string ColumnDSPLineCode = "DSP_LineCode";
        public const string ColumnDSPConsId = "DSP_ConsId";
        public const string ColumnDSPStartPoint = "DSP_StartPoint";
        public const string ColumnDSPEndPoint = "DSP_EndPoint";
        public const string ColumnDSPA = "DSP_A";
        public const string ColumnDSPMA = "DSP_MA";
        public const string ColumnDSPS = "DSP_S";
        public const string ColumnDSPMS = "DSP_MS";
        public const string ColumnDSPSRatioMS = "DSP_SRatioMS";
        public const string ColumnDSPE = "DSP_E";
        public const string ColumnDSPF = "DSP_F";
        public const string ColumnDSPT = "DSP_T";
        public const string ColumnDSPRemark = "DSP_Remark";
        public const string ColumnDSPMAOverRun = "DSP_MAOverRun";
        public const string ColumnDSPMSOverRun = "DSP_MSOverRun";

        public static string GetColumnsString()
        {
            StringBuilder sb = new StringBuilder();
            // Every entry uses its constant; DSP_ID is left out.
            sb.Append(ColumnDSPLineCode);
            sb.Append(",");

            sb.Append(ColumnDSPConsId);
            sb.Append(",");

            sb.Append(ColumnDSPStartPoint);
            sb.Append(",");

            sb.Append(ColumnDSPEndPoint);
            sb.Append(",");

            sb.Append(ColumnDSPA);
            sb.Append(",");

            sb.Append(ColumnDSPMA);
            sb.Append(",");

            sb.Append(ColumnDSPS);
            sb.Append(",");

            sb.Append(ColumnDSPMS);
            sb.Append(",");

            // DSP_SRatioMS sits between DSP_MS and DSP_E, so a VALUES list must put its value
            // ninth.
            sb.Append(ColumnDSPSRatioMS);
            sb.Append(",");

            sb.Append(ColumnDSPE);
            sb.Append(",");

            sb.Append(ColumnDSPF);
            sb.Append(",");

            sb.Append(ColumnDSPT);
            sb.Append(",");

            sb.Append(ColumnDSPRemark);
            sb.Append(",");

            sb.Append(ColumnDSPMAOverRun);
            sb.Append(",");

            // The list ends with the two OverRun flags, MA before MS, and has no trailing comma.
            sb.Append(ColumnDSPMSOverRun);
            return sb.ToString();
        }
    }
}
