using System;

namespace Common.Contracts.DataContracts
{
    /// <summary>
    /// Name and prices of the variant a specification row shows.
    /// </summary>
    [Serializable]
    public class CurrentSpecItemDto
    {
        public string CurrentName { get; set; }

        public double CurrentPrice { get; set; }

        public double CurrentPriceTotal { get; set; }
    }
}
