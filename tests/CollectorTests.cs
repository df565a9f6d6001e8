/*
 * Tests the specification collector and its rows: adding a mixing unit should append an end-kit
 * row and, with the bypass flag, a bypass row; the cabinet flag marks those rows built-in;
 * renaming the unit to its SIMPLEX variant removes them; and row values are read at the row's
 * Position.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Contracts.DataContracts;
using Xunit;

namespace Tests
{
    public class CollectorTests
    {
        /// <summary>
        /// Builds a collector holding one row whose current name is unitName; the tests expect this
        /// single add to bring in the rows the collector derives from that name.
        /// </summary>
        private static SpecificCollectorDTO Collector(string unitName)
        {
            var collector = new SpecificCollectorDTO();
            collector.Items.Add(new SpecificItemDTO { CurrItem = new CurrentSpecItemDto { CurrentName = unitName } });
            return collector;
        }

        [Fact]
        public void MixingUnitGetsPricedEndKitAndBypassOnce()
        {
            var collector = Collector("Смесительный узел Neptun IWS");
            collector.IsBypas = true;

            // Setting IsBypas after the row exists is expected to append the bypass row, so the
            // list runs unit, end kit, bypass; Skip(1) drops the unit, and totals equal prices
            // because each added row counts once.
            var rows = collector.Items.Skip(1).ToList();
            Assert.Equal(new[] { "Торцевой комплект Neptun IWS 1", "Байпас Neptun IWS 1" }, rows.Select(r => r.CurrItem.CurrentName));
            Assert.Equal(new[] { 1250.5, 2100 }, rows.Select(r => r.CurrentPrice));
            Assert.Equal(new[] { 1250.5, 2100 }, rows.Select(r => r.CurrentPriceTotal));
            Assert.All(rows, r => Assert.False(r.IsBuiltIn));
            Assert.Equal(3, collector.Items.Count);
        }

        [Fact]
        public void InsideCabinetAddsBuiltInRows()
        {
            var collector = Collector("Смесительный узел Neptun IWS");
            collector.IsBypas = true;
            // Setting the cabinet flag after the rows exist is expected to mark the added rows
            // built-in without adding any, so the count stays 3.
            collector.isInsideCabinet = true;

            Assert.All(collector.Items.Skip(1), r => Assert.True(r.IsBuiltIn));
            Assert.Equal(3, collector.Items.Count);
        }

        [Fact]
        public void WithoutBypassOnlyTheEndKitIsAdded()
        {
            // With no bypass flag only the end-kit row follows the unit, identified here by
            // GrandName rather than its full current name.
            var items = Collector("Смесительный узел Neptun IWS").Items;
            Assert.Equal(2, items.Count);
            Assert.Equal("Торцевой комплект", items[1].GrandName);
        }

        [Fact]
        public void SimplexUnitRemovesEndKitAndBypass()
        {
            var collector = Collector("Смесительный узел Neptun IWS");
            collector.IsBypas = true;
            Assert.Equal(3, collector.Items.Count);

            // Renaming the unit row in place, not re-adding it, is expected to drop both derived
            // rows, leaving only the unit.
            collector.Items[0].CurrItem.CurrentName = "Смесительный узел Neptun IWS SIMPLEX";
            Assert.Single(collector.Items);
        }

        [Fact]
        public void RowValuesAreReadAtPosition()
        {
            // Position 1 selects the second entry of each list, so Price gives 20 and PriceTotal
            // gives 80, while CurrentCount falls back to Count 4 when no MatsCounts are set.
            var row = new SpecificItemDTO { Count = 4, Position = 1, Price = new List<double> { 10, 20 }, PriceTotal = new List<double> { 40, 80 } };
            Assert.Equal(4, row.CurrentCount);
            Assert.Equal(20, row.CurrentPrice);
            Assert.Equal(80, row.CurrentPriceTotal);

            // Once MatsCounts is set, CurrentCount reads MatsCounts at Position, giving 6 instead
            // of Count.
            row.MatsCounts = new List<int> { 5, 6 };
            Assert.Equal(6, row.CurrentCount);

            // A row with no price lists and the default Position yields 0 for price and total
            // rather than throwing.
            var empty = new SpecificItemDTO();
            Assert.Equal(0, empty.CurrentPrice);
            Assert.Equal(0, empty.CurrentPriceTotal);
        }
    }
}
