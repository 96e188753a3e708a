/*
 * Names the consnetdiradjinfo table and its CRA_ columns. Here the table name sits under TabelName
 * and the key under IdColumn, not the TableName and ColumnId used by the other column classes.
 * GetColumnsString joins the twelve non-key columns with commas in declaration order.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class ConsnetdiradjinfoReflection
    {
        //数据名
        public const string TabelName = "consnetdiradjinfo";
        //列名集合
        public const string IdColumn = "CRA_ID";  //主键
        public const string ColumnCRAConsID = "CRA_ConsID";
        public const string ColumnCRALineCode = "CRA_LineCode";
        public const string ColumnCRAStartPoint = "CRA_StartPoint";
        public const string ColumnCRAEndPoint = "CRA_EndPoint";
        public const string ColumnCRAObsVal = "CRA_ObsVal";              //观测值
        public const string ColumnCRAM = "CRA_M";                        //长度
        public const string ColumnCRAV = "CRA_V";                        //改正数
        public const string ColumnCRAAdjustVal = "CRA_AdjustVal"; //距离监理后
        public const string ColumnCRARi = "CRA_Ri";                      //距离相对中误差
        public const string ColumnCRARemark = "CRA_Remark";              //备注
        public const string ColumnCRAMOverRun = "CRA_MOverRun";//m值是否超限
        public const string ColumnCRAVOverRun = "CRA_VOverRun";//v值是否超限

        /// <summary>
        /// 获取列字符串
        /// </summary>
        /// <returns></returns>
        public static string GetColumnsString()
        {
            //CRA_ConsID, CRA_LineCode, CRA_StartPoint, CRA_EndPoint, CRA_ObsVal, CRA_M, CRA_V, CRA_AdjustVal, CRA_Ri, CRA_Remark, CRA_MOverRun, CRA_VOverRun
            StringBuilder sb = new StringBuilder();


            // CRA_ConsID is written as a literal with the same text as ColumnCRAConsID; all other
            // entries use constants.
            sb.Append("CRA_ConsID");
            sb.Append(",");

            sb.Append(ColumnCRALineCode);
            sb.Append(",");

            sb.Append(ColumnCRAStartPoint);
            sb.Append(",");

            sb.Append(ColumnCRAEndPoint);
            sb.Append(",");

            // After the two endpoints come the observed value, CRA_M, CRA_V and the adjusted
            // value, in that order. Values supplied with this list must follow the same order.
            sb.Append(ColumnCRAObsVal);
            sb.Append(",");

            sb.Append(ColumnCRAM);
            sb.Append(",");

            sb.Append(ColumnCRAV);
            sb.Append(",");

            sb.Append(ColumnCRAAdjustVal);
            sb.Append(",");

            sb.Append(ColumnCRARi);
            sb.Append(",");

            sb.Append(ColumnCRARemark);
            sb.Append(",");

            // The two OverRun flags close the list, with M before V.
            sb.Append(ColumnCRAMOverRun);
            sb.Append(",");

            // No comma follows this name. The list holds 12 names and leaves out CRA_ID.
            sb.Append(ColumnCRAVOverRun);
            return sb.ToString();
        }
    }
}
