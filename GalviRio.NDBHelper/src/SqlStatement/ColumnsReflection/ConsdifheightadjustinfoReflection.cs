/*
 * Names the consdifheightadjustinfo table and its ADH_ columns. GetColumnsString builds a
 * comma-separated list of the 10 non-ID columns in declaration order.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class ConsdifheightadjustinfoReflection
    {
        //数据名
        public const string TableName = "consdifheightadjustinfo";
        //列名集合
        public const string ColumnId = "ADH_ID";
        public const string ColumnADHConsID = "ADH_ConsID";
        public const string ColumnADHFROM = "ADH_FROM";
        public const string ColumnADHTo = "ADH_To";
        public const string ColumnADHVALUE = "ADH_VALUE";
        public const string ColumnADHMdh = "ADH_Mdh";
        public const string ColumnADHV = "ADH_V";
        public const string ColumnADHRESULT = "ADH_RESULT";
        public const string ColumnADHProjectNo = "ADH_ProjectNo";
        public const string ColumnADHMdhOverRun = "ADH_MdhOverRun";
        public const string ColumnADHVOverRun = "ADH_VOverRun";

        public static string GetColumnsString()
        {
            StringBuilder sb = new StringBuilder();

            // Most entries are string literals that match the constants' text. Renaming a constant
            // does not change this list unless the literal is changed too.
            sb.Append("ADH_ConsID");
            sb.Append(",");

            sb.Append("ADH_FROM");
            sb.Append(",");

            sb.Append("ADH_To");
            sb.Append(",");

            sb.Append("ADH_VALUE");
            sb.Append(",");

            sb.Append("ADH_Mdh");
            sb.Append(",");

            sb.Append("ADH_V");
            sb.Append(",");

            sb.Append("ADH_RESULT");
            sb.Append(",");

            sb.Append("ADH_ProjectNo");
            sb.Append(",");

            sb.Append("ADH_MdhOverRun");
            sb.Append(",");

            // Only the final column uses its constant, and no comma follows it, so the result ends
            // ADH_MdhOverRun,ADH_VOverRun.
            sb.Append(ColumnADHVOverRun);
            return sb.ToString();
        }

    }
}
