/*
 * Names the nearheightdjresultinfo table and its NearH_ columns. GetColumnsString joins the four
 * non-ID columns with commas.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class NearheightdjresultinfoReflection
    {
        //数据名
        public const string TableName = "nearheightdjresultinfo";
        public const string ColumnId = "NearH_ID";
        public const string ColumnNearHProjectNo = "NearH_ProjectNo";
        public const string ColumnNearHConsID = "NearH_ConsID";
        public const string ColumnNearHName = "NearH_Name";
        public const string ColumnNearHH = "NearH_H";
        public static string GetColumnsString()
        {
            //NearH_ProjectNo,NearH_ConsID,NearH_Name,NearH_H
            StringBuilder sb = new StringBuilder();

            // Every entry is built from its constant, so renaming a constant also updates the
            // list.
            sb.Append(ColumnNearHProjectNo);
            sb.Append(",");

            sb.Append(ColumnNearHConsID);
            sb.Append(",");

            sb.Append(ColumnNearHName);
            sb.Append(",");

            // The last column has no trailing comma. A matching VALUES tuple holds four values and
            // omits NearH_ID.
            sb.Append(ColumnNearHH);
            return sb.ToString();
        }

    }
}
