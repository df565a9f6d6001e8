/*
 * Price row linking one uploaded nomenclature batch to one nomenclature item.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DataContracts
{
    public class DbNomenclaturePrice
    {
        public int Id { get; set; }

        public int UploadedNomenclatureId { get; set; }
        [ForeignKey("UploadedNomenclatureId")]
        public DbUploadedNomenclature UploadedNomenclature { get; set; }

        public int NomenclatureId { get; set; }
        /// <summary>
        /// Unlike UploadedNomenclature, this navigation carries no ForeignKey attribute naming
        /// NomenclatureId.
        /// </summary>
        public DbNomenclature Nomenclature { get; set; }

        /// <summary>
        /// Whole-number price, so fractional amounts cannot be stored.
        /// </summary>
        public int Price { get; set; }
    }
}
