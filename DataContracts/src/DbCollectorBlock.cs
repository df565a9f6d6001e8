/*
 * Plain data class holding one collector block's totals and settings: loop and pipe lengths,
 * heating power, counts, pressure and water-flow sums, pump mode and three layout flags. DbFlat,
 * DbSpecCollector and DbSpecItemHelper all point to it through a foreign key.
 */
namespace DataContracts
{
    public class DbCollectorBlock
    {
        public int Id { get; set; }
        public int FullLoopLength { get; set; }
        public double FullPowerHeating { get; set; }
        public int Number { get; set; }
        public int TermoCount { get; set; }
        public int FlatWithTermoCount { get; set; }
        public int SummMats { get; set; }
        public int DemphSquare { get; set; }
        public int LoopCount { get; set; }
        public string Flats { get; set; }
        public string FlatsSquare { get; set; }
        public double SumdP { get; set; }
        public double SumdGsWater { get; set; }
        public int ModePump { get; set; }
        public bool IsMixingMode { get; set; }
        public bool IsBypas { get; set; }
        public bool IsInsideCabinet { get; set; }


    }
}
