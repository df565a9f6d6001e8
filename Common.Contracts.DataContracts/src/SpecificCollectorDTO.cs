/*
 * Holds a collector's specification rows and its tube-cut lists, and keeps the end-kit and bypass
 * rows in step with the mixing-unit row each time Items is read. The Items getter checks the
 * current row names, removes or adds rows, then returns the same collection it changed. Added rows
 * come from four builders that differ only in the IsBuiltIn flag and the item name, and each
 * prices its row through GetPrice, which reads an XML price file from disk. IsBypas and
 * isInsideCabinet are consulted only when rows are added, so they must be set before the first
 * read of Items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace Common.Contracts.DataContracts
{
    [Serializable]
    public class SpecificCollectorDTO
    {
        /// <summary>
        /// Starts empty and non-null so the Items getter can query it at once; the Items setter
        /// replaces it wholesale.
        /// </summary>
        private ObservableCollection<SpecificItemDTO> _items = new ObservableCollection<SpecificItemDTO>();

        /// <summary>
        /// List current cuts
        /// </summary>
        public List<TubeCut> CutsList
        {
            get { return _cutsList; }
            set { _cutsList = value; }
        }
        private List<TubeCut> _cutsList = new List<TubeCut>();
        
        public bool IsSmes { get; set; }
        public bool IsBypas { get; set; }

        public bool isInsideCabinet { get; set; }

        public ObservableCollection<SpecificItemDTO> Items
        {
            get
            {
                // When any row's current name is the SIMPLEX mixing unit, every end-kit row and
                // every bypass row (matched by GrandName) is removed; ToList takes a snapshot, so
                // the ObservableCollection is not modified while it is being enumerated.
                if (_items.Any(x=>x.CurrItem.CurrentName == "Смесительный узел Neptun IWS SIMPLEX"))
                {
                    var elements = _items.ToList().FindAll(x => x.GrandName == "Торцевой комплект");
                    if (elements.Count>0)
                    {
                        foreach (var element in elements)
                        {
                            _items.Remove(element);
                        }
                    }
                    elements = _items.ToList().FindAll(x => x.GrandName == "Байпас Neptun IWS 1");
                    if (elements.Count > 0)
                    {
                        foreach (var element in elements)
                        {
                            _items.Remove(element);
                        }
                    }
                }
                // This is an exact string match, so a SIMPLEX row does not satisfy it, and the two
                // branches act on different mixing-unit rows.
                if (_items.Any(x=>x.CurrItem.CurrentName == "Смесительный узел Neptun IWS"))
                {
                    // Rows are added only when no end-kit row exists yet, so repeated reads do not
                    // add duplicates; the bypass is added only together with a fresh end kit, so
                    // turning IsBypas on after the end kit is present adds nothing.
                    if (!_items.Any(x=>x.GrandName == "Торцевой комплект"))
                    {
                      // isInsideCabinet selects the built-in variant, which differs only in having
                      // IsBuiltIn set to true.
                      _items.Add(isInsideCabinet ? EndKitBuilt() : EndKit());
                      if (IsBypas)
                      {
                          _items.Add(isInsideCabinet ? BypassBuilt() : Bypass());
                      }
                       
                    }
                }
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        private double GetPrice(string name)
        {
            // Reloads the price file from a relative path on every call, so each added row costs
            // one file read, and a missing file makes Load throw; the XmlResolver is cleared so
            // external DTDs or entities referenced by the file are not fetched.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load("./Download/Vtp_price.xml");
            
            XmlNodeList xnList = xmlDoc.GetElementsByTagName(@"Item");

            // Parses with '.' as the decimal separator whatever the current culture, e.g. a Price
            // attribute of "1250.50" yields 1250.5.
            System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";

            // Returns the price of the first Item whose Name attribute equals the name exactly;
            // when none matches the result is 0, so the row is priced at zero instead of failing.
            foreach (XmlNode xn in xnList)
            {
                if (xn.Attributes["Name"].Value == name)
                {
                    return Convert.ToDouble(xn.Attributes["Price"].Value, provider);
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds a single-variant end-kit row with one name, one price and one total at index 0,
        /// matching the default Position of 0 so CurrentPrice and CurrentPriceTotal read these
        /// entries.
        /// </summary>
        private SpecificItemDTO EndKit()
        {
            var item = new SpecificItemDTO();
            item.IsCommon = false;
            item.IsBuiltIn = false;
            item.IsSmes = true;
            item.IsTotal = false;
            item.Count = 1;
            item.GrandName = "Торцевой комплект";
            item.SeniorName = "Торцевой комплект";
            item.NamesList = new List<string>()
            {
                "Торцевой комплект Neptun IWS 1"
            };
            item.Price = new List<double>()
            {
                GetPrice(item.NamesList[0])
            };
            // The total is price times Count, e.g. a price of 1200 with Count 1 gives 1200.
            item.PriceTotal = new List<double>()
            {
                item.Price[0]*item.Count
            };
            // CurrItem repeats the index-0 values and is also appended to CurrList, so both hold
            // the same selected variant.
            item.CurrItem = new CurrentSpecItemDto()
            {
                CurrentName = item.NamesList[0],
                CurrentPrice = item.Price[0],
                CurrentPriceTotal = item.PriceTotal[0]
            };
            item.CurrList.Add(item.CurrItem);
            return item;
        }
        private SpecificItemDTO Bypass()
        {
            var item = new SpecificItemDTO()
            {
                IsCommon = false,
                IsBuiltIn = false,
                IsSmes = true,
                IsTotal = false,
                Count = 1,
                GrandName = "Байпас Neptun IWS 1",
                SeniorName = "Байпас Neptun IWS 1",
                NamesList = new List<string>()
                {
                    "Байпас Neptun IWS 1"
                },
                Price = new List<double>()
                {
                    GetPrice("Байпас Neptun IWS 1")
                },
            };
            // Set after the initializer because the total reads item.Price, and item cannot be
            // referenced inside its own object initializer.
            item.PriceTotal = new List<double>()
            {
                item.Price[0]*item.Count
            };
            item.CurrItem = new CurrentSpecItemDto()
            {
                CurrentName = item.NamesList[0],
                CurrentPrice = item.Price[0],
                CurrentPriceTotal = item.PriceTotal[0]
            };
            item.CurrList.Add(item.CurrItem);
            return item;
        }

        /// <summary>
        /// Same row as Bypass but with IsBuiltIn set, for mounting inside a cabinet.
        /// </summary>
        private SpecificItemDTO BypassBuilt()
        {
            var item = new SpecificItemDTO()
            {
                IsCommon = false,
                IsBuiltIn = true,
                IsSmes = true,
                IsTotal = false,
                Count = 1,
                GrandName = "Байпас Neptun IWS 1",
                SeniorName = "Байпас Neptun IWS 1",
                NamesList = new List<string>()
                {
                    "Байпас Neptun IWS 1"
                },
                Price = new List<double>()
                {
                    GetPrice("Байпас Neptun IWS 1")
                },
            };
            item.PriceTotal = new List<double>()
            {
                item.Price[0]*item.Count
            };
            item.CurrItem = new CurrentSpecItemDto()
            {
                CurrentName = item.NamesList[0],
                CurrentPrice = item.Price[0],
                CurrentPriceTotal = item.PriceTotal[0]
            };
            item.CurrList.Add(item.CurrItem);
            return item;
        }

        /// <summary>
        /// Same row as EndKit but with IsBuiltIn set, for mounting inside a cabinet.
        /// </summary>
        private SpecificItemDTO EndKitBuilt()
        {
            var item = new SpecificItemDTO();
            item.IsCommon = false;
            item.IsBuiltIn = true;
            item.IsSmes = true;
            item.IsTotal = false;
            item.Count = 1;
            item.GrandName = "Торцевой комплект";
            item.SeniorName = "Торцевой комплект";
            item.NamesList = new List<string>()
            {
                "Торцевой комплект Neptun IWS 1"
            };
            item.Price = new List<double>()
            {
                GetPrice(item.NamesList[0])
            };
            item.PriceTotal = new List<double>()
            {
                item.Price[0]*item.Count
            };
            item.CurrItem = new CurrentSpecItemDto()
            {
                CurrentName = item.NamesList[0],
                CurrentPrice = item.Price[0],
                CurrentPriceTotal = item.PriceTotal[0]
            };
            item.CurrList.Add(item.CurrItem);
            return item;
        }
    }

    /// <summary>
    /// A numbered tube with a name and the cut numbers made in it; both constructors create an
    /// empty CutsList so callers can add cuts directly, and the parameterless one leaves Tube at 0.
    /// </summary>
    public class TubeCut
    {
        public int Tube;
        public List<int> CutsList; // cut numbers
        public string Name;
        public TubeCut(int tube)
        {
            Tube = tube;
            CutsList = new List<int>();
        }

        public TubeCut()
        {
            Tube = 0;
            CutsList = new List<int>();
        }
    }
}
