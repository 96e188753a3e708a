/*
 * Names the consnetdisadjinfo table and its CSA_ columns. GetColumnsString joins the twelve
 * non-key columns with commas. The layout mirrors the CRA_ columns of ConsnetdiradjinfoReflection,
 * except that CSA_LineCode comes before CSA_ConsID here.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class ConsnetdisadjinfoReflection
    {
        //数据名
        public const string TableName = "consnetdisadjinfo";
        //列名集合
        public const string ColumnId = "CSA_ID";      //主键
        public const string ColumnCSALineCode = "CSA_LineCode";
        public const string ColumnCSAConsID = "CSA_ConsID";
        public const string ColumnCSAStartPoint = "CSA_StartPoint";
        public const string ColumnCSAEndPoint = "CSA_EndPoint";
        public const string ColumnCSAObsVal = "CSA_ObsVal";             //观测值
        public const string ColumnCSAM = "CSA_M";                       //长度
        public const string ColumnCSAV = "CSA_V";                       //改正数
         public const string ColumnCSAAdjustVal = "CSA_AdjustVal"; //距离监理后
        public const string ColumnCSARi = "CSA_Ri";                     //距离相对中误差
        public const string ColumnCSARemark = "CSA_Remark";             //备注
        public const string ColumnCSAMOverRun = "CSA_MOverRun";//m值是否超限
        public const string ColumnCSAVOverRun = "CSA_VOverRun";//v值是否超限



        /// <summary>
        /// 获取列字符串
        /// </summary>
        /// <returns></returns>
        public static string GetColumnsString()
        {
            //CSA_LineCode, CSA_ConsID, CSA_StartPoint, CSA_EndPoint, CSA_ObsVal, CSA_M, CSA_V, CSA_AdjustVal, CSA_Ri, CSA_Remark, CSA_MOverRun, CSA_VOverRun
            StringBuilder sb = new StringBuilder();

            // CSA_LineCode is both declared and appended first, ahead of CSA_ConsID. CSA_ConsID is
            // added as a literal with the same text as its constant.
            sb.Append(ColumnCSALineCode);
            sb.Append(",");

            sb.Append("CSA_ConsID");
            sb.Append(",");

            sb.Append(ColumnCSAStartPoint);
            sb.Append(",");

            sb.Append(ColumnCSAEndPoint);
            sb.Append(",");

            sb.Append(ColumnCSAObsVal);
            sb.Append(",");

            sb.Append(ColumnCSAM);
            sb.Append(",");

            sb.Append(ColumnCSAV);
            sb.Append(",");

            // CSA_AdjustVal follows CSA_V and comes before CSA_Ri. Callers that pair values with
            // this list must keep that order.
            sb.Append(ColumnCSAAdjustVal);
            sb.Append(",");

            sb.Append(ColumnCSARi);
            sb.Append(",");

            sb.Append(ColumnCSARemark);
            sb.Append(",");

            sb.Append(ColumnCSAMOverRun);
            sb.Append(",");

            // This is the last of 12 names, with no trailing comma. CSA_ID is not included.
            sb.Append(ColumnCSAVOverRun);
            return sb.ToString();
        }

    }
}
