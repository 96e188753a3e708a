/*
 * Prepares string values for embedding inside single-quoted SQL and HQL literals.
 */
namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// SQL/HQL字符串常量转义
    /// </summary>
    internal static class SqlValue
    {
        public static string Escape(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Backslashes are doubled before quotes, so a'b\c becomes a''b\\c, and null returns
            // null.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
