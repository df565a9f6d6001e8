/*
 * One row of a collector's specification, holding display names, flags and parallel lists of
 * counts, prices and totals. Position selects which index of MatsCounts, Price and PriceTotal the
 * Current properties read, so each non-null list must be at least Position+1 long. CurrItem and
 * CurrList carry the selected variant as a separate object.
 */
using System;
using System.Collections.Generic;

namespace Common.Contracts.DataContracts
{
    [Serializable]
    public class SpecificItemDTO
    {       
        #region Link to collector
        /// <summary>
        /// Back-reference to the owning collector; the collector's own row builders do not set it.
        /// </summary>
        public SpecificCollectorDTO Collector { get; set; }
        #endregion

        #region Human name of materials
        /// <summary>
        /// Показывает номенклатуру записи
        /// </summary>
        public string GrandName { get; set; }
        
        /// <summary>
        /// Старшее наименование записи в модальном окне
        /// </summary>
        public string SeniorName { get; set; }
       
        /// <summary>
        /// Наименвоания записей модального окна
        /// </summary>
        public List<string> NamesList { get; set; }
        #endregion

        #region Mats and count for item

        private bool _isCommon;

        /// <summary>
        /// Если это элемент отображающий Итог и является счетчиком количества колонок
        /// </summary>
        public bool IsCommon
        {
            get { return _isCommon; }
            set { _isCommon = value; }
        }

        private bool _isTotal;
        public bool IsTotal
        {
            get { return _isTotal; }
            set { _isTotal = value; }
        }
        
        private bool _isSmes;

        /// <summary>
        /// Для отображения/скрытия записи для Смесительного узла
        /// </summary>
        public bool IsSmes
        {
            get { return _isSmes; }
            set { _isSmes = value; }
        }

        private bool _isBuiltIn;

        /// <summary>
        /// Для отображения записи для Торцевого комплекта и байпаса при установке в щит
        /// </summary>
        public bool IsBuiltIn
        {
            get { return _isBuiltIn; }
            set { _isBuiltIn = value; }
        }
        
        /// <summary>
        /// Единица измерения
        /// </summary>
        public string Measure { get { return "шт"; } set { } }

        /// <summary>
        /// Количество
        /// </summary>
        public int Count { get; set; }
        
        /// <summary>
        /// Optional per-variant counts indexed by Position; when null, CurrentCount falls back to
        /// Count.
        /// </summary>
        public List<int> MatsCounts { get; set; }

        /// <summary>
        /// Reads MatsCounts at Position, e.g. MatsCounts [2, 5] with Position 1 gives 5; a Position
        /// outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public int CurrentCount
        {
            get
            {
                if (MatsCounts != null)
                {
                    return MatsCounts[Position];
                }
                else
                {
                    return Count;
                }
            }
        }

        /// <summary>
        /// Plain index with no range check; setting it is not validated against the lists it
        /// selects into.
        /// </summary>
        private int _position;
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }
        #endregion

        #region Designation of materials
        /// <summary>
        /// Поле обозначения
        /// </summary>
        public string Number { get; set; }
        #endregion

        #region Prices for materials

        public List<double> Price
        {
            get;
            set;
        }

        /// <summary>
        /// Returns Price at Position, or 0 when Price is null; an empty list still throws at any
        /// Position.
        /// </summary>
        public double CurrentPrice
        {
            get
            {
                if (Price != null)
                {
                    return Price[Position];
                }
                else
                {
                    return 0;
                }
            }
        }

        public List<double> PriceTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Same selection for totals, e.g. PriceTotal [1200] at Position 0 gives 1200; a null list
        /// gives 0.
        /// </summary>
        public double CurrentPriceTotal
        {
            get
            {
                if (PriceTotal != null)
                {
                    return PriceTotal[Position];
                }
                else
                {
                    return 0;
                }
            }
        }

       

        #endregion

        #region Additional mats and counts
        /// <summary>
        /// Both start non-null so row builders can assign CurrItem and call CurrList.Add without
        /// creating them first; CurrItem is not automatically a member of CurrList.
        /// </summary>
        private List<CurrentSpecItemDto> _currList = new List<CurrentSpecItemDto>();
        private CurrentSpecItemDto _currItem = new CurrentSpecItemDto();

        public List<CurrentSpecItemDto> CurrList
        {
            get { return _currList; }
            set { _currList = value; }
        }

        public CurrentSpecItemDto CurrItem
        {
            get { return _currItem; }
            set { _currItem = value; }
        }
        #endregion

    }
}
