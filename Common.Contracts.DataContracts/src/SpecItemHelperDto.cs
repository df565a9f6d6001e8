/*
 * Plain data carrier for a helper specification line: id, collector block, name, count and the
 * report it belongs to.
 */
using Common.Contracts.Enums;

namespace Common.Contracts.DataContracts
{
    public class SpecItemHelperDto
    {
        public int Id { get; set; }

        public CollectorBlockDto Collector { get; set; }

        public string Name { get; set; }

        public int Count { get; set; }

        public ItemHelperReportType Report { get; set; }
    }
}
