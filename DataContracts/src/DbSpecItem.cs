using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataContracts
{
    // Описывает состав спецификации
    public class DbSpecItem
    {
        // Идентификатор
        public int Id { get; set; }

        // Идентификатор коллектора
        public int CollectorId { get; set; }
        [ForeignKey("CollectorId")]
        public DbSpecCollector Collector { get; set; }

        // Предполагаемый номер позиции из экселя
        public double Position { get; set; }

        // Наименование
        public string Name { get; set; }

        // Обозначение
        public string Designation { get; set; }

        // Единица измерения
        public string UnitMeasure { get; set; }

        // Количество
        public int Count { get; set; }

        // Цена
        public int Price { get; set; }

        // Группа
        public int Type { get; set; }

        // подГруппа
        public int SubType { get; set; }

        /// <summary>
        /// Free-form key string; uniqueness is not enforced by this class.
        /// </summary>
        public string Key { get; set; }

        // Ид номенклатуры, для возможности поменять сред. тип. реализовал только для секций
        public int NomenclatureId { get; set; }

        /// <summary>
        /// Child fields are stored values only; nothing here keeps them consistent with KeyChild.
        /// </summary>
        public int ChildCount { get; set; }

        public string KeyChild { get; set; }

        public int AttrHelpNumber { get; set; }

        public int SquareUnit { get; set; }

        public string ItemReportKey { get; set; }

        /// <summary>
        /// Rows stay stored when false; the flag only controls whether they appear in reports.
        /// </summary>
        public bool UseInReport { get; set; }

        // Поле, указывающее на объект из номенклатуры
        public int NomenclatureChildId { get; set; }
        /// <summary>
        /// This navigation uses NomenclatureChildId, not NomenclatureId, so the two ids may refer
        /// to different items.
        /// </summary>
        [ForeignKey("NomenclatureChildId")]
        public DbNomenclature Nomenclature { get; set; }

        public int CollectorInputCount { get; set; }
    }
}
