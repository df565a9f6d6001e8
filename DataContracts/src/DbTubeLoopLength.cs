using System.ComponentModel.DataAnnotations.Schema;

namespace DataContracts
{
    // Таблица описывает связь между видом трубы, габаритами помещения и длиной петли 
    public class DbTubeLoopLength
    {

        /// <summary>
        /// Loop length per tube type and group; no uniqueness over TubeId and GroupNumber is
        /// declared.
        /// </summary>
        public int Id { get; set; }

        //Тип трубы
        public int TubeId { get; set; }
        [ForeignKey("TubeId")]
        public DbTube Tube { get; set; }
        
     

        
        //Длина петли
        public double LoopLength { get; set; }

        /// <summary>
        /// Plain int with no foreign key; nothing here ties it to room dimensions.
        /// </summary>
        public int GroupNumber { get; set; }
    }
}
