/*
 * Escapes text for use between single quotes in SQL or HQL by doubling each backslash and each
 * single quote, so it\'s becomes it\\''s, while null passes through as null.
 */
namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 拼写SQL/HQL字符串字面量时的转义
    /// </summary>
    internal static class SqlTextHelper
    {
        public static string Escape(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
