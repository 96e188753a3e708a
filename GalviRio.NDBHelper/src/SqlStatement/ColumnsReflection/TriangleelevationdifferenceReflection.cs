/*
 * Names the triangle_elevation_difference table and its camelCase columns. GetColumnsString joins
 * the nine non-id columns with commas, in an order that differs from the declarations.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class TriangleelevationdifferenceReflection
    {
        //数据名
        public const string TableName = "triangle_elevation_difference";
        //列名集合
        public const string ColumnId = "id";                         //主键

        public const string ColumnLineCode = "lineCode";                         //线路
        public const string ColumnChainage = "chainage";                         //里程

        public const string ColumnStartPoint = "startPoint";                     //起点名称
        public const string ColumnEndPoint = "endPoint";                         //终点名称
        public const string ColumnLevelDist = "levelDist";               //水准路线长度
        public const string ColumnLevelDiff = "levelDiff";                          //高差值
        /// <summary>
        /// Declared before travelType and staNum, but appended last by GetColumnsString.
        /// </summary>
        public const string ColumnStatus = "status";     //导人时的状态
        public const string ColumnTravelType = "travelType";                              //标志
        public const string ColumnStaNum = "staNum";       //站数
        

        public static string GetColumnsString()
        {
            //lineCode,chainage,startPoint,endPoint,levelDist,levelDiff,travelType,staNum,status;
       
            StringBuilder sb = new StringBuilder();

            // Every entry uses its constant. id is excluded, so a matching VALUES tuple has nine
            // values, starting with lineCode.
            sb.Append(ColumnLineCode);
            sb.Append(",");

            sb.Append(ColumnChainage);
            sb.Append(",");

            sb.Append(ColumnStartPoint);
            sb.Append(",");

            sb.Append(ColumnEndPoint);
            sb.Append(",");

            sb.Append(ColumnLevelDist);
            sb.Append(",");

            sb.Append(ColumnLevelDiff);
            sb.Append(",");

            // travelType and staNum are appended before status, so these two columns keep their
            // declared relative order.
            sb.Append(ColumnTravelType);

            sb.Append(",");

            sb.Append(ColumnStaNum);
            sb.Append(",");

            // status goes ninth and last, after staNum, even though it is declared earlier. In a
            // VALUES tuple paired with this list, the ninth value fills status.
            sb.Append(ColumnStatus);

            return sb.ToString();
        }

    }
}
