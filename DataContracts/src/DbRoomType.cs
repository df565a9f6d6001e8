namespace DataContracts
{
    // Тип помещения, с температурой воздуха и шагом укладки
    public class DbRoomType
    {
        /// <summary>
        /// Supplies default air temperature and laying step for flats of this type.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public int AirTemperature { get; set; }       
        public double StepPacking { get; set; }    
    }
}
