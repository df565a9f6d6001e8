/*
 * Declares an empty data contract class with no properties or methods at all.
 */
namespace Common.Contracts.DataContracts
{
    public class SpecCollectorDto
    {
    }
}
