/*
 * Drives FormHistory for device 5 through a month query, the chart, an export and both deletes,
 * using the store HistoryManager writes to. Device 6 gets a row in the same month so the checks
 * can tell a per-device delete from a whole-month one. The export count is taken beforehand
 * because the export folder keeps files from earlier runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace FENDARIA.Tests
{
    public class HistoryWindowTests
    {
        [Fact]
        public void MonthQueryFillsTableAndChartExportsAndDeletesTheDevicesMonth()
        {
            var history = new HistoryManager();
            history.DeleteDataByYearAndMonth(2003, 5);
            history.Save(new DeviceHistoryRecord { Timestamp = new DateTime(2003, 5, 2, 8, 0, 0), Address = 5, RValue = 3.5, IValue = 12.5, Unit = 0 });
            // Unit 1 marks this current as A. Its resistance of 205 shows as OL in the table.
            history.Save(new DeviceHistoryRecord { Timestamp = new DateTime(2003, 5, 2, 8, 1, 0), Address = 5, RValue = 205, IValue = 1.5, Unit = 1 });
            history.Save(new DeviceHistoryRecord { Timestamp = new DateTime(2003, 5, 2, 8, 1, 0), Address = 6, RValue = 4, IValue = 1, Unit = 0 });
            string exports = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "export");
            int exported = Directory.Exists(exports) ? Directory.GetFiles(exports, "2003-05*.xlsx").Length : 0;

            Ui.Run(() =>
            {
                using (var form = new FormHistory(5))
                {
                    form.Show();
                    Ui.Find<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2003, 5, 1);
                    Ui.Click(form, "ButtonSelect");
                    var table = Ui.Find<DataGridView>(form, "dataGridView1");
                    // Only device 5's two rows, newest first, so the 8:01 row is row 0.
                    Assert.Equal(2, table.Rows.Count);
                    Assert.Equal("OL", table.Rows[0].Cells["RValue"].Value);
                    Assert.Equal("A", table.Rows[0].Cells["IUnit"].Value);
                    Assert.Equal("3.50", table.Rows[1].Cells["RValue"].Value);
                    var page = Ui.Find<TabPage>(form, "PageChart");
                    var chart = page.Controls.OfType<Chart>().Single();
                    Assert.Equal(new[] { "R", "I" }, chart.Series.Select(s => s.Name));
                    // Currents are plotted in A, oldest first: 12.5 with unit 0 becomes 0.0125,
                    // and 1.5 with unit 1 stays 1.5. Reversed, the points read 1.5 then 0.0125.
                    Assert.Equal(new[] { 1.5, 0.0125 }, chart.Series[1].Points.Select(p => p.YValues[0]).Reverse());

                    Ui.Click(form, "ButtonExport");
                    Assert.Equal(exported + 1, Directory.GetFiles(exports, "2003-05*.xlsx").Length);

                    Ui.AnswerMessage(DialogResult.Yes);
                    // Deletes device 5's month only: the chart goes, the table requeries empty and
                    // device 6's row survives.
                    Ui.Click(form, "ButtonDel");
                    Assert.Empty(page.Controls);
                    Ui.Click(form, "ButtonSelect");
                    Assert.Equal(0, table.Rows.Count);
                    Assert.Single(history.QueryByTimeRangeByYearAndMonth(2003, 5));

                    history.Save(new DeviceHistoryRecord { Timestamp = new DateTime(2003, 5, 3, 8, 0, 0), Address = 5, RValue = 3.5, IValue = 12.5, Unit = 0 });
                    Ui.Click(form, "ButtonSelect");
                    Assert.Single(page.Controls);
                    Ui.AnswerMessage(DialogResult.Yes);
                    // Deleting all removes the whole month, so it drops out of the year's month
                    // list.
                    Ui.Click(form, "ButtonDelAll");
                    Assert.Empty(page.Controls);
                    Assert.DoesNotContain(new DateTime(2003, 5, 1), history.GetMonthsWithDataByYear(2003));
                    form.Close();
                }
            });
        }
    }
}
