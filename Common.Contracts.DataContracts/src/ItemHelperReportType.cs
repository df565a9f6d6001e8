/*
 * Declares an enumeration in the shared enums namespace that defines no values.
 */
namespace Common.Contracts.Enums
{
    public enum ItemHelperReportType
    {
    }
}
