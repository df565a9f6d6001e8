/*
 * Declares an empty data contract class that carries no members or behaviour.
 */
namespace Common.Contracts.DataContracts
{
    public class CollectorBlockDto
    {
    }
}
