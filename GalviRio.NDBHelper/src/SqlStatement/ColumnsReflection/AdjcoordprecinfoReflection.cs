/*
 * Holds the adjcoordprecinfo table name and its ACP_ column names as constants. GetColumnsString
 * joins every column except ACP_ID into one comma-separated list, ready to be wrapped for INSERT
 * or SELECT text.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class AdjcoordprecinfoReflection
    {
        //数据名
        public const string TableName = "adjcoordprecinfo";
        //列名集合
        public const string ColumnId = "ACP_ID";
        public const string ColumnACPSpliteId = "ACP_SpliteId";
        public const string ColumnACPLineCode = "ACP_LineCode";
        public const string ColumnACPPointName = "ACP_PointName";
        public const string ColumnACPX = "ACP_X";
        public const string ColumnACPY = "ACP_Y";
        public const string ColumnACPMX = "ACP_MX";
        public const string ColumnACPMY = "ACP_MY";
        public const string ColumnACPMP = "ACP_MP";
        public const string ColumnACPE = "ACP_E";
        public const string ColumnACPF = "ACP_F";
        public const string ColumnACPT = "ACP_T";
        public const string ColumnACPRemark = "ACP_Remark";
        public const string ColumnACPConsId = "ACP_ConsId";
        public const string ColumnACPMPOverRun = "ACP_MPOverRun";

        /// <summary>
        /// 获取列字符串
        /// </summary>
        /// <returns></returns>
        public static string GetColumnsString()
        {
            // The result has no spaces and no parentheses; callers add the parentheses themselves,
            // for example for Insert.
            StringBuilder sb = new StringBuilder();

            sb.Append(ColumnACPLineCode);
            sb.Append(",");

            sb.Append(ColumnACPPointName);
            sb.Append(",");

            sb.Append(ColumnACPX);
            sb.Append(",");

            sb.Append(ColumnACPY);
            sb.Append(",");

            sb.Append(ColumnACPMX);
            sb.Append(",");

            sb.Append(ColumnACPMY);
            sb.Append(",");

            sb.Append(ColumnACPMP);
            sb.Append(",");

            sb.Append(ColumnACPE);
            sb.Append(",");

            sb.Append(ColumnACPF);
            sb.Append(",");

            sb.Append(ColumnACPT);
            sb.Append(",");

            sb.Append(ColumnACPRemark);
            sb.Append(",");

            sb.Append(ColumnACPConsId);
            sb.Append(",");

            // ACP_SpliteId is declared second but appended thirteenth, so a VALUES list must
            // follow this order, not the declaration order.
            sb.Append(ColumnACPSpliteId);
            sb.Append(",");

            // The last column gets no trailing comma. The full string holds 14 names and begins
            // ACP_LineCode,ACP_PointName,ACP_X.
            sb.Append(ColumnACPMPOverRun);
            return sb.ToString();
        }

    }
}
