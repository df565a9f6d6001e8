/*
 * Finish coating record with a name and two depth and thermal conductivity pairs, one plain and
 * one prefixed Cool; DbFlat references it through FinishTypeId.
 */
namespace DataContracts
{
    public class DbFinishCoating
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public double Depth { get; set; }
        public double ThermalConductivity { get; set; }
        public double CoolInstallDepth { get; set; }
        public double CoolInstallThermalConductivity { get; set; }


    }
}
