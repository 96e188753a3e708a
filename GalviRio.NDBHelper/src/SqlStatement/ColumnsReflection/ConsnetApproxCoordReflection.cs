/*
 * Names the consnet_approx_coord table and its NearC_ columns. GetColumnsString joins the six
 * non-ID constants with commas.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class ConsnetApproxCoordReflection
    {
        //数据名
        public const string TableName = "consnet_approx_coord";
        public const string ColumnId = "NearC_ID";
        public const string ColumnNearCLineCode = "NearC_LineCode";
        public const string ColumnNearCSplite = "NearC_Splite";
        public const string ColumnNearCConsID = "NearC_ConsID";
        public const string ColumnNearCName = "NearC_Name";
        public const string ColumnNearCX = "NearC_X";
        public const string ColumnNearCY = "NearC_Y";

        public static string GetColumnsString()
        {
            // NearC_LineCode,NearC_Splite,NearC_ConsID,NearC_Name,NearC_X,NearC_Y
            StringBuilder sb = new StringBuilder();

            // Every entry uses its constant, so renaming a constant also updates the list.
            // NearC_ID is not included.
            sb.Append(ColumnNearCLineCode);
            sb.Append(",");

            sb.Append(ColumnNearCSplite);
            sb.Append(",");

            sb.Append(ColumnNearCConsID);
            sb.Append(",");

            sb.Append(ColumnNearCName);
            sb.Append(",");

            sb.Append(ColumnNearCX);
            sb.Append(",");

            // The coordinates come last with no trailing comma, so a matching values list must end
            // with X and then Y.
            sb.Append(ColumnNearCY);
            return sb.ToString();
        }

    }
}
