/*
 * Data contract whose single member is the integer Id property, read and written freely.
 */
namespace DataContracts
{
    public class DbNomenclature
    {
        public int Id { get; set; }
    }
}
