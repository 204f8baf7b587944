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
    }
}
