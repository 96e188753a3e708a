/*
 * Escapes a string for use inside a single-quoted query literal by doubling each backslash and
 * each single quote, so O'Brien becomes O''Brien.
 */
namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 查询语句中字符串常量的转义
    /// </summary>
    internal static class HqlLiteral
    {
        /// <summary>
        /// 转义反斜杠和单引号，使值可以放入单引号之间
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        public static string Escape(string value)
        {
            // Null comes back as null, and concatenating it into a query adds nothing, which
            // leaves ''.
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
