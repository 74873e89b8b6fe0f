/*
 * Exercises HistoryManager against its real store, which keeps data between runs, so each test
 * first deletes the months it uses. Records are kept per month. The tests save, query by month and
 * address, list months with data, delete per device or per month, and export to xlsx and csv.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace FENDARIA.Tests
{
    public class HistoryManagerTests
    {
        /// <summary>
        /// A record at 10:00 on the given day with fixed current and unit; only the day, address
        /// and resistance vary.
        /// </summary>
        private static DeviceHistoryRecord Record(int year, int month, int day, int address, double r = 3.5)
        {
            return new DeviceHistoryRecord { Timestamp = new DateTime(year, month, day, 10, 0, 0), Address = address, RValue = r, IValue = 12.5, Unit = 0 };
        }

        [Fact]
        public void SavedRecordsAreQueriedByMonthAndDeviceDeletedAndExported()
        {
            var history = new HistoryManager();
            history.DeleteDataByYearAndMonth(2001, 3);
            history.Save(Record(2001, 3, 5, 1));
            history.Save(Record(2001, 3, 6, 2));

            Assert.Equal(2, history.QueryByTimeRangeByYearAndMonth(2001, 3).Count);
            var one = history.QueryByTimeRangeByYearAndMonth(2001, 3, 1).Single();
            Assert.Equal(new DateTime(2001, 3, 5, 10, 0, 0), one.Timestamp);
            Assert.Equal(3.5, one.RValue);
            // A month with data comes back as the first day of that month.
            Assert.Contains(new DateTime(2001, 3, 1), history.GetMonthsWithDataByYear(2001));

            string xlsx = Path.Combine(Path.GetTempPath(), "fendaria-history-test.xlsx");
            File.Delete(xlsx);
            history.ExportToExcel(xlsx, history.QueryByTimeRangeByYearAndMonth(2001, 3));
            Assert.True(new FileInfo(xlsx).Length > 0);

            // Removes only device 1's rows for March 2001; device 2's stay.
            history.DeleteDeviceDataInMonthNum(2001, 3, 1);
            Assert.Empty(history.QueryByTimeRangeByYearAndMonth(2001, 3, 1));
            Assert.Single(history.QueryByTimeRangeByYearAndMonth(2001, 3, 2));

            history.DeleteDataByYearAndMonth(2001, 3);
            Assert.DoesNotContain(new DateTime(2001, 3, 1), history.GetMonthsWithDataByYear(2001));
            Assert.Empty(history.QueryByTimeRangeByYearAndMonth(2001, 3));
        }

        [Fact]
        public void RangeQueriesSpanMonthTablesAndTop100StopsAtAHundred()
        {
            var history = new HistoryManager();
            history.DeleteDataByYearAndMonth(2002, 1);
            history.DeleteDataByYearAndMonth(2002, 2);
            for (int i = 0; i < 60; i++)
                history.Save(new DeviceHistoryRecord { Timestamp = new DateTime(2002, 1, 1).AddMinutes(i), Address = 7, RValue = i });
            for (int i = 0; i < 60; i++)
                history.Save(new DeviceHistoryRecord { Timestamp = new DateTime(2002, 2, 1).AddMinutes(i), Address = 7, RValue = i + 0.5 });

            // Both ends are inclusive: January minutes 30 to 59 give 30 rows, and February minutes
            // 0 to 9 give 10.
            var range = history.QueryByTimeRange(new DateTime(2002, 1, 1, 0, 30, 0), new DateTime(2002, 2, 1, 0, 9, 0), 7);
            Assert.Equal(30 + 10, range.Count);
            // The range holds 120 rows for address 7, and the call caps the result at 100.
            Assert.Equal(100, history.GetTop100Records(new DateTime(2002, 1, 1), new DateTime(2002, 2, 28), 7).Count);
            Assert.Equal(new[] { 1, 2 }, history.GetMonthsWithDataByYearReturnNumber(2002));

            string csv = Path.Combine(Path.GetTempPath(), "fendaria-history-test.csv");
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");  // a comma as the decimal separator
            try { history.ExportToCsv(csv, new DateTime(2002, 2, 1), new DateTime(2002, 2, 1, 0, 1, 0), 7); }
            finally { CultureInfo.CurrentCulture = culture; }
            // Two records fall in range, minutes 0 and 1, and the file has one line more. Five
            // fields per line shows the de-DE decimal comma split no value.
            Assert.Equal(3, File.ReadAllLines(csv).Length);
            Assert.All(File.ReadAllLines(csv), line => Assert.Equal(5, line.Split(',').Length));
        }
    }
}
