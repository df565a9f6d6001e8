/*
 * Runs a console demonstration: it starts logging, fills a collector flagged for bypass with one
 * mixing-unit row and prints each row's name, count, price and total, then validates a fresh Room,
 * prints the validator's error text and logs completion.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Common.Contracts.DataContracts;
using Common.Tools;
using Common.Tools.Logger;

namespace Example
{
    public class Room
    {
        [Required]
        public string Name { get; set; }

        [Range(1, 100)]
        public int Loops { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            Logger.InitLogger();
            Logger.Log.Info("Example started");

            var collector = new SpecificCollectorDTO { IsBypas = true };
            collector.Items.Add(new SpecificItemDTO { Count = 1, CurrItem = new CurrentSpecItemDto { CurrentName = "Смесительный узел Neptun IWS" } });
            foreach (var row in collector.Items)
            {
                Console.WriteLine("{0}: {1} x {2} = {3}", row.CurrItem.CurrentName, row.CurrentCount, row.CurrentPrice, row.CurrentPriceTotal);
            }

            // A new Room has a null Name and Loops of 0, so both the Required rule and the
            // Range(1, 100) rule fail.
            var validator = new PropertyValidator(new Room());
            validator.Initialize();
            Console.WriteLine(validator.Error);

            typeof(Program).LogInfo("Example finished");
        }
    }
}
