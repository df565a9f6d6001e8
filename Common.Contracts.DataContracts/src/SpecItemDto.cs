/*
 * Data carrier for one specification line, holding its position, naming, unit, count, price, type
 * and report keys. It also links a nomenclature record, and the nomenclature id is derived from
 * that record.
 */
using System;
using Common.Contracts.Enums;

namespace Common.Contracts.DataContracts
{
    public class SpecItemDto
    {
        public int Id { get; set; }

        public SpecCollectorDto Collector { get; set; }

        public double Position { get; set; }

        public string Name { get; set; }

        public string Designation { get; set; }

        public string UnitMeasure { get; set; }

        public int Count { get; set; }

        public int Price { get; set; }

        public SpecItemType Type { get; set; }

        public int SubType { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// Not stored: it is read from NomenclatureChild.ParentId on each access, so
        /// NomenclatureChild must be assigned before this is read or a NullReferenceException is
        /// thrown.
        /// </summary>
        public int NomenclatureId { get { return NomenclatureChild.ParentId; } }


        public int ChildCount { get; set; }

        public string KeyChild { get; set; }

        public int AttrHelpNumber { get; set; }

        public int SquareUnit { get; set; }

        public string ItemReportKey { get; set; }

        public bool UseInReport { get; set; }

        public NomenclatureDto NomenclatureChild { get; set; }

        #region Новый функционал расчета количества элементов в спец-ии
        public int CollectorInputCount { get; set; }
        #endregion
    }
}
