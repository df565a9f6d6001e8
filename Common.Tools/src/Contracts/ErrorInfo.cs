namespace Common.Contracts.DataContracts
{
    public enum ErrorType
    {
        Warning
    }

    /// <summary>
    /// Implemented by validation attributes that give their failures a code and a type.
    /// </summary>
    public interface IErrorInfo
    {
        int ErrorCode { get; }

        ErrorType ErrorType { get; }
    }

    /// <summary>
    /// One failed validation rule of a property.
    /// </summary>
    public class ErrorInfo
    {
        public string PropertyName { get; set; }

        public string Message { get; set; }

        public int ErrorCode { get; set; }

        public ErrorType ErrorType { get; set; }
    }
}
