/*
 * Walks every PrinterModel value by index and checks that the mapper's Values and Drivers arrays
 * are in enum order: position i holds model i's name and driver, each convertible both ways. It
 * also checks that "TSP654" resolves to TSP650_Cutter. Out-of-range values, and names that differ
 * in case or spelling, throw.
 */
using System;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Xunit;

namespace Jalmetix.Tests.PrinterUtilityFn
{
    public class PrinterModelEnumMapperTests
    {
        [Fact]
        public void EveryModelMapsToItsNameAndDriverAndBack()
        {
            string[] names = PrinterModelEnumMapper.Values;
            string[] drivers = PrinterModelEnumMapper.Drivers;
            // Pins the model count. Adding a model means extending both arrays in enum order, or
            // this check and the index checks below fail.
            Assert.Equal(19, names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                // Casting the index assumes the members are numbered 0 to 18 with no gaps.
                PrinterModel model = (PrinterModel)i;
                Assert.Equal(names[i], PrinterModelEnumMapper.MapValue(model));
                Assert.Equal(model, PrinterModelEnumMapper.MapValue(names[i]));
                Assert.Equal(drivers[i], PrinterModelEnumMapper.MapDriver(model));
                Assert.Equal(model, PrinterModelEnumMapper.MapDriver(drivers[i]));
            }
            Assert.Equal(PrinterModel.TSP650_Cutter, PrinterModelEnumMapper.MapValue("TSP654"));
        }

        [Fact]
        public void UnknownValuesAndNamesThrow()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterModelEnumMapper.MapValue((PrinterModel)99));
            // Lower case fails, so name lookup is case-sensitive.
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterModelEnumMapper.MapValue("tsp654"));
            // "TSP654" is accepted as a name but "Star TSP654" is not accepted as a driver.
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterModelEnumMapper.MapDriver("Star TSP654"));
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterModelEnumMapper.MapDriver((PrinterModel)99));
        }
    }
}
