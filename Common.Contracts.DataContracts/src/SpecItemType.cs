/*
 * Declares an enumeration in the shared enums namespace with no members defined.
 */
namespace Common.Contracts.Enums
{
    public enum SpecItemType
    {
    }
}
