/*
 * Named count row attached to a collector block and tagged with EnumReportId; its CollectorId
 * targets DbCollectorBlock, not DbSpecCollector.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataContracts
{
    public class DbSpecItemHelper
    {
        public int Id { get; set; }
        public int CollectorId { get; set; }
        [ForeignKey("CollectorId")]
        public DbCollectorBlock Collector { get; set; }
        public int EnumReportId { get; set; }
        public string Name { get; set; }
        public int Count { get; set; }

    }
}
