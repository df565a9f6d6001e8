using System;

namespace DataContracts
{
    // Описывает тип трубы
    public class DbTube
    {       
        //Id трубы
        public int Id { get; set; }

        //Тип трубы
        public int Type { get; set; }

        //Сокращенное имя
        public string ShortName { get; set; }

        //Полное имя
        public string Name { get; set; }
    }
}
