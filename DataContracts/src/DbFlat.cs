using System.ComponentModel.DataAnnotations.Schema;

namespace DataContracts
{
    public class DbFlat
    {
        // Id квартиры
        public int Id { get; set; }

        // Имя/номер квартиры
        public string Name { get; set; }

        //номер квартиры
        public int RoomNumber { get; set; }

        // Id коллектора
        public int CollectorNumber { get; set; }

        // Этаж
        public int Floor { get; set; }

        // Температура воды
        public int TempWaterInPipe { get; set; }

        // Температура воздуха в помещениях 
        public int TempAirInside { get; set; }

        // Комментарий
        public string Comment { get; set; }

        //Id коллектора
        
        public int CollectorBlockId { get; set; }
        /// <summary>
        /// Required link: CollectorBlockId is a non-nullable int, so every flat must point at an
        /// existing collector block.
        /// </summary>
        [ForeignKey("CollectorBlockId")]
        public virtual DbCollectorBlock Collector { get; set; }

        //Отапливаемая площадь
        public int WarmSquare { get; set; }
        //Температура воздуха в помещении снизу
        public int TempAirDownRoom { get; set; }
        //Температура поверхности пола ТП
        public double TempSurfaceFloor { get; set; }
        //Тепловая мощность ТП в режиме нагрева использование мощности Q (для ТН) или Q2 (для ХС)
        public double PowerHeatTransferUp { get; set; }
        //Длина трубки 
        public int SupplyTubeLength { get; set; }
        //Тип помещения
        public int RoomTypeId { get; set; }
        /// <summary>
        /// Non-nullable key, so a flat cannot be saved without a room type.
        /// </summary>
        [ForeignKey("RoomTypeId")]
        public virtual DbRoomType RoomType { get; set; }
        //Тип покрытия
        public int FinishTypeId { get; set; }
        /// <summary>
        /// Non-nullable key, so every flat needs a finish coating row.
        /// </summary>
        [ForeignKey("FinishTypeId")]
        public virtual DbFinishCoating FinishType { get; set; }
        //Тип помещения снизу - 0 - неотапливаемое помещение 1 - отапливаемое 
        public int RoomDownType { get; set; }
        //Тип системы управления  
        public int ControlSystemType { get; set; }
        //Тепловая мощность ТП в режиме нагрева полная Q
        public double FullPowerHeating { get; set; }
        //Объемный расход воды
        public double WaterConsumption { get; set; }
        //Длина петли трубы
        public double LoopLength { get; set; }
        //Минимальное количество петель
        public int LoopCountMin { get; set; }
        //Полная длина трубы
        public int FullPipeLength { get; set; }
        //Падение давления
        public double PressureFall { get; set; }
        //Режим - true нагрев false охлаждение
        public bool IsHeatingTypeBase { get; set; }
        //Шаг укладки
        public double StepPacking { get; set; }
        // Необогреваемая площадь
        public int NotWarmSquare { get; set; }
        //Шаг укладки монтажный для охлаждения
        public double StepPackingCoolMontaj { get; set; }
        //тип трубы
        public int TubeId { get; set; }
        /// <summary>
        /// Non-nullable key, so a tube type must exist before the flat is stored.
        /// </summary>
        [ForeignKey("TubeId")]
        public virtual DbTube Tube { get; set; }
    }
}
