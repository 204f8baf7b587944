using System.Text.RegularExpressions;

namespace ZENROVIA.Audit.DataCompare.DataAccess
{
    public static class SqlHelper
    {
        /// <summary>
        /// Quotes a value for a filter expression: O'Brien gives 'O''Brien'.
        /// </summary>
        public static string QuotedStr(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Brackets the wildcard characters of a LIKE pattern so they match themselves: a*b[1]
        /// gives a[*]b[[]1[]].
        /// </summary>
        public static string EscapeLike(string value)
        {
            return Regex.Replace(value ?? string.Empty, @"[*%\[\]]", "[$0]");
        }
    }
}
