/*
 * Specification header for one collector block, stamped with its creation time; DbSpecItem rows
 * point back to it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataContracts
{
    // Описывает спецификацию коллектора
    public class DbSpecCollector
    {
        public int Id { get; set; }

        // Время создания записи
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// This key points at DbCollectorBlock, while DbSpecItem's CollectorId points at this
        /// class.
        /// </summary>
        public int CollectorId { get; set; }
        [ForeignKey("CollectorId")]
        public DbCollectorBlock Collector { get; set; }

    }
}
