/*
 * Names the table given by TableName, which, unlike the other table names here, ends with an
 * underscore. Its 27 column names carry no prefix, unlike the other column classes.
 * GetColumnsString joins 26 of them with commas in declaration order, leaving out only ID.
 */
using System.Text;
namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class SleeperoutgeoinfoResultReflection
    {
        //数据名
        public const string TableName = "sleeperoutgeoinfo_result_";
        /// <summary>
        /// ID is the only column kept out of GetColumnsString.
        /// </summary>
        public const string ColumnId = "ID";
        public const string ColumnSleeperName = "SleeperName";
        public const string ColumnSleeperDK = "SleeperDK";
        public const string ColumnDesignMiddleX = "DesignMiddleX";
        public const string ColumnDesignMiddleY = "DesignMiddleY";
        public const string ColumnDesignMiddleH = "DesignMiddleH";
        public const string ColumnRealMiddleX = "RealMiddleX";
        public const string ColumnRealMiddleY = "RealMiddleY";
        public const string ColumnRealMiddleH = "RealMiddleH";
        public const string ColumnMiddleXYF = "MiddleXYF";
        public const string ColumnMiddleHF = "MiddleHF";
        public const string ColumnLeftXYF = "LeftXYF";
        public const string ColumnRightXYF = "RightXYF";
        public const string ColumnLeftHF = "LeftHF";
        public const string ColumnRightHF = "RightHF";
        public const string ColumnDesignExtraHigh = "DesignExtraHigh";
        public const string ColumnRealExtraHigh = "RealExtraHigh";
        public const string ColumnExtraHighF = "ExtraHighF";
        public const string ColumnDesignGauge = "DesignGauge";
        public const string ColumnRealGauge = "RealGauge";
        public const string ColumnGaugeF = "GaugeF";
        public const string ColumnSlabName = "SlabName";
        public const string ColumnJobCode = "JobCode";
        public const string ColumnObsDate = "ObsDate";
        public const string ColumnObsNum = "ObsNum";
        public const string ColumnSplitNum = "SplitNum";
        public const string ColumnProjectNo = "ProjectNo";

        //获取列字符串
        public static string GetColumnsString()
        {
            // The order follows the declarations. First come the Design and Real middle X, Y and
            // H, then the F columns for middle, left and right. The extra-high and gauge triples
            // follow, and the list ends with the slab, job, observation and project columns.
            StringBuilder sb = new StringBuilder();
            sb.Append(ColumnSleeperName);
            sb.Append(",");

            sb.Append(ColumnSleeperDK);
            sb.Append(",");

            sb.Append(ColumnDesignMiddleX);
            sb.Append(",");

            sb.Append(ColumnDesignMiddleY);
            sb.Append(",");

            sb.Append(ColumnDesignMiddleH);
            sb.Append(",");

            sb.Append(ColumnRealMiddleX);
            sb.Append(",");

            sb.Append(ColumnRealMiddleY);
            sb.Append(",");

            sb.Append(ColumnRealMiddleH);
            sb.Append(",");

            // MiddleXYF is the ninth name, directly after the six Design and Real middle
            // coordinates.
            sb.Append(ColumnMiddleXYF);
            sb.Append(",");

            sb.Append(ColumnMiddleHF);
            sb.Append(",");

            sb.Append(ColumnLeftXYF);
            sb.Append(",");

            sb.Append(ColumnRightXYF);
            sb.Append(",");

            sb.Append(ColumnLeftHF);
            sb.Append(",");

            sb.Append(ColumnRightHF);
            sb.Append(",");

            sb.Append(ColumnDesignExtraHigh);
            sb.Append(",");

            sb.Append(ColumnRealExtraHigh);
            sb.Append(",");

            sb.Append(ColumnExtraHighF);
            sb.Append(",");

            sb.Append(ColumnDesignGauge);
            sb.Append(",");

            sb.Append(ColumnRealGauge);
            sb.Append(",");

            sb.Append(ColumnGaugeF);
            sb.Append(",");

            sb.Append(ColumnSlabName);
            sb.Append(",");

            sb.Append(ColumnJobCode);
            sb.Append(",");

            // ObsDate is passed here as a column name only; whoever builds the matching VALUES
            // text decides the value format.
            sb.Append(ColumnObsDate);
            sb.Append(",");

            sb.Append(ColumnObsNum);
            sb.Append(",");

            sb.Append(ColumnSplitNum);
            sb.Append(",");

            // This is the twenty-sixth and last name, with no trailing comma, so the list ends
            // SplitNum,ProjectNo.
            sb.Append(ColumnProjectNo);
            return sb.ToString();
        }
    }
}
