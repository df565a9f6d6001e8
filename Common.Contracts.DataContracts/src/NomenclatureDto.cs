/*
 * Data contract whose single member is the integer ParentId property, read and written freely.
 */
namespace Common.Contracts.DataContracts
{
    public class NomenclatureDto
    {
        public int ParentId { get; set; }
    }
}
