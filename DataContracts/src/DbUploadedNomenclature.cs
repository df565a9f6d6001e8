/*
 * Upload batch record with a date and a boolean status, referenced by DbNomenclaturePrice rows.
 */
using System;

namespace DataContracts
{
    public class DbUploadedNomenclature
    {
        public int Id { get; set; }

        public DateTime Date { get; set; }

        public bool Status { get; set; }
    }
}
