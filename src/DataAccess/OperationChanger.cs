namespace ZENROVIA.Audit.DataCompare.DataAccess
{
    /// <summary>
    /// Turns an AutoMatch rule's Operation into the operator and operand of a DataTable.Select
    /// expression: Equal, NotEqual, Contains, StartsWith and EndsWith. Any other name compares
    /// for equality.
    /// </summary>
    public class OperationChanger
    {
        public static readonly OperationChanger Instance = new OperationChanger();

        private OperationChanger()
        {
        }

        public string GetOperator(string operation)
        {
            switch (operation)
            {
                case "NotEqual":
                    return "<>";
                case "Contains":
                case "StartsWith":
                case "EndsWith":
                    return "like";
                default:
                    return "=";
            }
        }

        public string GetStringAfterOperator(string operation, string value)
        {
            switch (operation)
            {
                case "Contains":
                    return SqlHelper.QuotedStr("%" + value + "%");
                case "StartsWith":
                    return SqlHelper.QuotedStr(value + "%");
                case "EndsWith":
                    return SqlHelper.QuotedStr("%" + value);
                default:
                    return SqlHelper.QuotedStr(value);
            }
        }
    }
}
