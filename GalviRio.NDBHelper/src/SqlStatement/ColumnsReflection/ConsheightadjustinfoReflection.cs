/*
 * Names the consheightadjustinfo table and its APH_ columns. GetColumnsString returns the six
 * non-ID columns comma-separated, starting with APH_LineCode.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class ConsheightadjustinfoReflection
    {
        //数据名
        public const string TableName = "consheightadjustinfo";
        //列名集合
        public const string ColumnId = "APH_ID";
        public const string ColumnAPHLineCode = "APH_LineCode";
        public const string ColumnAPHConsID = "APH_ConsID";
        public const string ColumnAPHName = "APH_Name";
        public const string ColumnAPHHeight = "APH_Height";
        public const string ColumnAPHMh = "APH_Mh";
        public const string ColumnAPHMhOverRun = "APH_MhOverRun";
        /// <summary>
        /// 获取列字符串
        /// </summary>
        /// <returns></returns>
        public static string GetColumnsString()
        {
          //   APH_LineCode,APH_ConsID,APH_Name,APH_Height,APH_Mh,APH_MhOverRun 
            StringBuilder sb = new StringBuilder();

            // The first and last entries use constants, and the middle four are literals with the
            // same text, so all six stay in declaration order.
            sb.Append(ColumnAPHLineCode);
            sb.Append(",");

            sb.Append("APH_ConsID");
            sb.Append(",");

            sb.Append("APH_Name");
            sb.Append(",");

            sb.Append("APH_Height");
            sb.Append(",");

            sb.Append("APH_Mh");
            sb.Append(",");

            // No comma follows the final name. A matching VALUES tuple needs six values in this
            // order, ending with APH_MhOverRun.
            sb.Append(ColumnAPHMhOverRun);
            return sb.ToString();
        }

    }
}
