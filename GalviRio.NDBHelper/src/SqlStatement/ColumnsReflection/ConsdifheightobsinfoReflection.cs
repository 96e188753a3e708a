/*
 * Names the consdifheightobsinfo table and its DHO_ columns. GetColumnsString returns the seven
 * non-ID columns, comma-separated, in declaration order.
 */
using System.Text;

namespace GalviRio.NDBHelper.SqlStatement.ColumnsReflection
{
    public class ConsdifheightobsinfoReflection
    {
        public const string TableName = "consdifheightobsinfo";
        public const string ColumnId = "DHO_ID";
        public const string ColumnDHOProjectNo = "DHO_ProjectNo";
        public const string ColumnDHOConsID = "DHO_ConsID";
        public const string ColumnDHOFrom = "DHO_From";
        public const string ColumnDHOTo = "DHO_To";
        public const string ColumnDHOObserve = "DHO_Observe";
        public const string ColumnDHODistance = "DHO_Distance";
        public const string ColumnDHOWeight = "DHO_Weight";

        //DHO_ProjectNo,DHO_ConsID,DHO_From,DHO_To,DHO_Observe,DHO_Distance,DHO_Weight
        public static string GetColumnsString()
        {
            StringBuilder sb = new StringBuilder();
            // The literals match the constants' text. DHO_ID is left out, so values paired with
            // this list start at DHO_ProjectNo.
            sb.Append("DHO_ProjectNo");
            sb.Append(",");

            sb.Append("DHO_ConsID");
            sb.Append(",");

            sb.Append("DHO_From");
            sb.Append(",");

            sb.Append("DHO_To");
            sb.Append(",");

            sb.Append("DHO_Observe");
            sb.Append(",");

            sb.Append("DHO_Distance");
            sb.Append(",");

            // Only this last name comes from a constant, and it gets no trailing comma.
            sb.Append(ColumnDHOWeight);
            return sb.ToString();
        }

    }
}
