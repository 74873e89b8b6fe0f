/*
 * Shows one device's stored history for a chosen month as a read-only grid and a line chart, and
 * lets the user delete or export it. The query button parses the picker's year and month, fetches
 * that device's records from HistoryManager, rebuilds the chart from the shared record list and
 * then fills the grid. The delete buttons clear the list and grid, call HistoryManager, and
 * rebuild the chart, which leaves the chart tab empty. The chart's click, wheel and right-drag
 * handlers read the same list and chart fields, so they act on whatever the last CreateChart
 * built. Export writes the current list, not a fresh query, to a numbered workbook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FENDARIA
{
    public partial class FormHistory : Form
    {
        /// <summary>
        /// One tooltip is reused by the chart click handler: a click on a point shows it for 2000
        /// ms, and a click anywhere else hides it.
        /// </summary>
        ToolTip toolTip1 = new ToolTip();

        HistoryManager historyManager = new HistoryManager();
        /// <summary>
        /// Holds the last query's records, treated as newest first: index 0 is used as the latest
        /// time and the last index as the earliest. It is replaced on each query and emptied on
        /// delete, and the chart, series, wheel zoom and export all read it.
        /// </summary>
        List<DeviceHistoryRecord> deviceHistoryRecords = new List<DeviceHistoryRecord>();
        /// <summary>
        /// The device address is fixed at construction and passed to the query and to the
        /// single-device delete.
        /// </summary>
        byte address;
        ChartArea chartArea1;
        /// <summary>
        /// Rebuilt by every CreateChart, and null until the first query that returns records;
        /// chartArea1 always belongs to the current instance.
        /// </summary>
        Chart chart1;
        /// <summary>
        /// Set only while the right mouse button is held on the chart; it gates panning in
        /// Chart_MouseMove.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Pointer position at the last pan step; it is reset after each scroll so the next move is
        /// measured from there.
        /// </summary>
        private Point mouseDownPoint;

        public FormHistory(byte address)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer controls exist when the language is
            // applied to them.
            InitializeLanguage();
            this.address = address;
            // Replaces the designer's fixed date so the picker opens on the current month.
            this.dateTimePicker1.Value = System.DateTime.Now;
        }
        private void InitializeLanguage()
        {

            // 设置当前语言
            LanguageManager.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

            // 应用语言设置到当前表单
            LanguageManager.ApplyLanguageToForm(this);

        }


        private void FormHistory_Load(object sender, EventArgs e)
        {
            // Columns are added in code so their headers use the current language. Their order
            // must match the seven values ButtonSelect_Click passes per row.
            this.dataGridView1.Columns.Add("No.", LanguageManager.GetString("FormHistory_Colums_No"));
            this.dataGridView1.Columns.Add("Timestamp", LanguageManager.GetString("FormHistory_Colums_Time"));
            // With Fill sizing and the default weight of 100 on the other columns, the time column
            // gets twice their share of the width.
            this.dataGridView1.Columns[1].FillWeight = 200;
            this.dataGridView1.Columns.Add("Address", LanguageManager.GetString("FormHistory_Colums_Addr"));
            this.dataGridView1.Columns.Add("RValue", LanguageManager.GetString("FormHistory_Colums_RValue"));
            this.dataGridView1.Columns.Add("RUnit", LanguageManager.GetString("FormHistory_Colums_Unit"));
            this.dataGridView1.Columns.Add("IValue", LanguageManager.GetString("FormHistory_Colums_IValue"));
            this.dataGridView1.Columns.Add("IUnit", LanguageManager.GetString("FormHistory_Colums_Unit"));
        }

        private void CreateChart()
        {
            // Each query or delete disposes of the previous chart and builds a new one with fresh
            // handlers. With no records, the tab is left empty.
            chart1?.Dispose();
            this.PageChart.Controls.Clear();
            // Returning here also keeps CreateSeries from indexing into an empty list.
            if (deviceHistoryRecords.Count == 0)
                return;
            chart1 = new Chart();
            chart1.Dock = DockStyle.Fill;
            chartArea1 = new ChartArea();
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.IsMarginVisible = true;
            chartArea1.AxisX.LabelStyle.Format = "HH:mm\n yyyy-MM-dd";
            chartArea1.AxisX.IntervalType = DateTimeIntervalType.Auto;

            // 根据数据动态调整坐标轴范围
            double startDate = deviceHistoryRecords[0].Timestamp.ToOADate();
            double endDate = deviceHistoryRecords[deviceHistoryRecords.Count - 1].Timestamp.ToOADate();
            // Because index 0 is the newest record, startDate is the later time and range is a
            // small positive padding. Example: records spanning 30 days give range 0.015 days,
            // about 21.6 minutes added on each side.
            double range = (startDate - endDate) * 0.0005;

            // These padded bounds also serve as the pan limits in Chart_MouseMove.
            chartArea1.AxisX.Minimum = endDate - range;
            chartArea1.AxisX.Maximum = startDate + range;

            chartArea1.AxisX.MajorGrid.LineColor = Color.LightGray;
            chartArea1.AxisY.MajorGrid.LineColor = Color.LightGray;

            // 增强滚动功能 - 修改缩放和滚动设置
            chartArea1.AxisX.ScaleView.Zoomable = true;
            chartArea1.AxisX.ScrollBar.Enabled = true;
            chartArea1.AxisX.ScrollBar.Enabled = true;

            // 增强滚动功能 - 修改缩放和滚动设置
            chartArea1.AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.All; // 显示所有翻页按钮
            chartArea1.AxisX.ScrollBar.BackColor = Color.LightGray; // 设置滚动条背景
            chartArea1.AxisX.ScrollBar.ButtonColor = Color.Gray; // 设置按钮颜色

            chartArea1.AxisX.Title = LanguageManager.GetString("FormHistory_Colums_Time");

            Title title = new Title(
            LanguageManager.GetString("FormHistory_Chart_Title"),
            Docking.Top,
            new Font("微软雅黑", 12, FontStyle.Bold),
            Color.Black
            );
            this.chart1.Titles.Add(title);

            this.chart1.Series.Add(CreateSeries("R", Color.Red));
            this.chart1.Series.Add(CreateSeries("I", Color.Blue));

            // The initial view is the exact data span, inside the padded axis bounds.
            chartArea1.AxisX.ScaleView.Zoom(endDate, startDate);

            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Legends.Add(new Legend());
            // 添加鼠标点击显示数据值
            this.chart1.MouseClick += new MouseEventHandler((sender, e) =>
            {
                HitTestResult result = this.chart1.HitTest(e.X, e.Y);
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    DataPoint point = result.Series.Points[result.PointIndex];
                    string unit = result.Series.Name == "R" ? "Ω" : "A";
                    string seriesName = result.Series.Name == "R" ?
                        LanguageManager.GetString("FormHistory_Colums_R") :
                        LanguageManager.GetString("FormHistory_Colums_I");
                    // The time is recovered from the point's OA-date X value, and the value is
                    // shown with up to three decimals, 10 pixels below and right of the pointer.
                    toolTip1.Show($"{seriesName}\n" + $"{LanguageManager.GetString("FormHistory_Colums_Time")}: {DateTime.FromOADate(point.XValue)}\n" +
                                 $"{LanguageManager.GetString("FormHistory_Colums_Value")}: {point.YValues[0]:0.###}{unit}",
                                 this.chart1, e.X + 10, e.Y + 10, 2000);
                }
                else
                {
                    toolTip1.Hide(this.chart1);
                }
            });

            // 添加鼠标事件支持
            this.chart1.MouseWheel += Chart_MouseWheel;
            this.chart1.MouseDown += Chart_MouseDown;
            this.chart1.MouseMove += Chart_MouseMove;
            this.chart1.MouseUp += Chart_MouseUp;
            // 修改图例位置 - 设置为底部
            this.chart1.Legends[0].Docking = Docking.Bottom;
            this.chart1.Legends[0].Alignment = StringAlignment.Center;
            this.chart1.Legends[0].Font = new Font("微软雅黑", 9);
            this.chart1.Legends[0].BorderColor = Color.LightGray;

            this.PageChart.Controls.Add(this.chart1);
        }




        // 鼠标滚轮事件处理
        private void Chart_MouseWheel(object sender, MouseEventArgs e)
        {
            // While dragging, wheel events outside the plot area are ignored.
            if (isDragging && this.chart1.HitTest(e.X, e.Y).ChartArea != this.chartArea1)
                return; // 正在拖动且鼠标不在图表区域内时，不处理鼠标滚轮事件
            // Any exception from the axis calls is swallowed, leaving the view as it was.
            try
            {
                // 当前显示范围
                var currentMin = chartArea1.AxisX.ScaleView.ViewMinimum;
                var currentMax = chartArea1.AxisX.ScaleView.ViewMaximum;

                // 完整数据范围
                var dataStart = deviceHistoryRecords[deviceHistoryRecords.Count - 1].Timestamp.ToOADate();
                var dataEnd = deviceHistoryRecords[0].Timestamp.ToOADate();

                // 获取鼠标在图表中的位置
                var chartPos = chartArea1.AxisX.PixelPositionToValue(e.X);
                var currentRange = currentMax - currentMin;
                // Zooming in stops at one ten-thousandth of the full span, and zooming out stops
                // at the full span.
                var minRange = (dataEnd - dataStart) * 0.0001;
                var maxRange = dataEnd - dataStart;

                // A negative Delta widens the view by 20% and a positive one narrows it by 20%.
                // Example: a 10-day view with the pointer at its centre becomes 12 days (one day
                // added on each side) or 8 days (one day removed on each side).
                if (e.Delta < 0) // 放大
                {
                    // 计算新范围(20%变化率)
                    double newRange = currentRange * 1.2; // 放大时范围增大
                    // 确保缩放后范围不超过全部数据范围
                    if (newRange > maxRange)
                    {
                        // Because double.Epsilon is the smallest positive double, this returns
                        // only when the view equals the full span exactly.
                        if (Math.Abs(currentRange - maxRange) < double.Epsilon)
                            return; // 已经是最大范围，不再缩放
                        // 设置为全部数据范围
                        newRange = maxRange;
                    }

                    // Each side's distance from the pointer is scaled by the same ratio, so the
                    // time under the pointer stays put.
                    double newMin = chartPos - (chartPos - currentMin) * (newRange / currentRange);
                    double newMax = chartPos + (currentMax - chartPos) * (newRange / currentRange);

                    // 确保范围不超过完整数据范围
                    if (newMin < dataStart)
                    {
                        // When the lower bound is clamped, the upper bound is left as computed;
                        // the upper bound is capped only when the lower one is in range.
                        newMin = dataStart;
                    }
                    else if (newMax > dataEnd)
                    {
                        newMax = dataEnd;
                    }

                    chartArea1.AxisX.ScaleView.Zoom(newMin, newMax);
                }
                else // 缩小
                {
                    // 计算新范围(20%变化率)
                    double newRange = currentRange * 0.8; // 缩小到原范围的80%

                    // 确保缩小后范围不小于最小范围
                    if (newRange < minRange)
                    {
                        if (Math.Abs(currentRange - minRange) < double.Epsilon)
                            return; // 已经是最小范围，不再缩小
                        // 设置为最小范围
                        newRange = minRange;
                    }

                    double newMin = chartPos - (chartPos - currentMin) * (newRange / currentRange);
                    double newMax = chartPos + (currentMax - chartPos) * (newRange / currentRange);

                    // 确保范围不超过完整数据范围
                    if (newMin < dataStart)
                    {
                        newMin = dataStart;
                    }
                    else if (newMax > dataEnd)
                    {
                        newMax = dataEnd;
                    }

                    chartArea1.AxisX.ScaleView.Zoom(newMin, newMax);
                }
            }
            catch (Exception)
            {
                // 防止意外错误
            }
        }

        // 鼠标右键按下事件
        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button starts a pan, which leaves left clicks free for the point
            // tooltip.
            if (e.Button == MouseButtons.Right)
            {
                mouseDownPoint = e.Location;
                isDragging = true;
                chart1.Cursor = Cursors.Hand;
            }
        }

        // 鼠标移动事件
        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            // Panning happens only while dragging with the pointer over the plot area.
            if (isDragging && this.chart1.HitTest(e.X, e.Y).ChartArea == this.chartArea1)
            {
                try
                {
                    // 转换坐标到图表值
                    double xMouseMoveSpace = chartArea1.AxisX.PixelPositionToValue(mouseDownPoint.X) - chartArea1.AxisX.PixelPositionToValue(e.X);

                    // 获取当前视图范围
                    double currentMin = chartArea1.AxisX.ScaleView.ViewMinimum;
                    double currentRange = chartArea1.AxisX.ScaleView.ViewMaximum - currentMin;
                    // CreateChart always sets Minimum and Maximum, so the NaN fallback to the
                    // first series' X values applies only when the axis has no explicit bounds.
                    double dataMinValue = double.IsNaN(chartArea1.AxisX.Minimum)
                        ? chart1.Series[0].Points.Min(p => p.XValue)
                        : chartArea1.AxisX.Minimum;
                    double dataMaxValue = double.IsNaN(chartArea1.AxisX.Maximum)
                        ? chart1.Series[0].Points.Max(p => p.XValue)
                        : chartArea1.AxisX.Maximum;

                    // The pointer's axis offset is multiplied by 10 to move the view. Dragging
                    // right gives a negative offset and moves the view earlier; for example, a
                    // 0.01-day drag lowers newMin by 0.1 day.
                    double newMin = currentMin + xMouseMoveSpace * 10;
                    // 当新的最小值小于 dataMinValue 时，将其设置为 dataMinValue
                    if (newMin < dataMinValue)
                    {
                        newMin = dataMinValue;
                    }
                    // 当新的最小值加上当前范围大于等于 dataMaxValue 时，将新的最小值设置为 dataMaxValue - currentRange

                    if (newMin + currentRange >= dataMaxValue)
                    {
                        // This keeps the current width by pinning the right edge to the maximum.
                        // It runs after the lower clamp and wins when both apply.
                        newMin = dataMaxValue - currentRange;
                    }

                    // 只在有实际移动时更新视图
                    if (Math.Abs(xMouseMoveSpace) > 0)
                    {
                        chartArea1.AxisX.ScaleView.Scroll(newMin);
                        mouseDownPoint = e.Location;
                    }
                }
                catch (Exception)
                {
                    // 防止意外错误
                }
            }
        }

        // 鼠标右键释放事件
        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Releasing the right button ends the pan and restores the cursor.
                isDragging = false;
                chart1.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds one line series from the shared records: the name R takes RValue and any other
        /// name takes IValue. It needs at least one record, which CreateChart ensures.
        /// </summary>
        Series CreateSeries(string name, Color c)
        {
            Series series = new Series();
            series.ChartType = SeriesChartType.Line;
            series.Name = name;
            TimeSpan maxGap = TimeSpan.FromMinutes(5);
            // Copying before reversing leaves the shared list newest first while the points are
            // added oldest first.
            List<DeviceHistoryRecord> reversedRecords = new List<DeviceHistoryRecord>(deviceHistoryRecords);
            reversedRecords.Reverse();
            DateTime prevTime = reversedRecords[0].Timestamp; // 初始化序列
            reversedRecords.ForEach((item) =>
            {
                // For current, Unit 0 values are divided by 1000, and the grid labels Unit 0 as
                // mA, so the chart plots amps.
                double v = (name == "R") ? item.RValue : ((item.Unit == 0) ? item.IValue / 1000 : item.IValue);
                // 时间差检查
                if (item.Timestamp - prevTime > maxGap)
                {
                    // A gap of more than 5 minutes inserts an empty point 5 minutes after the
                    // previous reading, which breaks the line there. Example: readings at 10:00
                    // and 10:12 get an empty point at 10:05.
                    DataPoint nanPoint = new DataPoint(prevTime.AddMinutes(5).ToOADate(), double.NaN);
                    nanPoint.IsEmpty = true;
                    series.Points.Add(nanPoint);
                }
                prevTime = item.Timestamp; // 更新时间记录

                series.Points.AddXY(item.Timestamp, v);
            });

            series.Color = c; // 使用传入的颜色参数
            series.BorderWidth = 2;
            series.ShadowOffset = 1;
            series.MarkerStyle = MarkerStyle.Circle;
            series.MarkerSize = 5;
            series.MarkerColor = c; // 使用传入的颜色参数
            // X stays as real time rather than an index, so gaps are drawn at their true width.
            series.IsXValueIndexed = false;

            return series;
        }

        private void ButtonSelect_Click(object sender, EventArgs e)
        {
            // The picker uses the custom yyyy-MM format, so text such as 2025-08 splits into year
            // 2025 and month 8.
            if (string.IsNullOrEmpty(dateTimePicker1.Text))
                return;
            deviceHistoryRecords.Clear();
            dataGridView1.Rows.Clear();

            string[] yearMonth = dateTimePicker1.Text.Split('-');
            // The returned list replaces the shared one; the axis and wheel code depend on it
            // being newest first.
            deviceHistoryRecords = historyManager.QueryByTimeRangeByYearAndMonth(int.Parse(yearMonth[0]), int.Parse(yearMonth[1]), address);
            // 更新图表
            CreateChart();
            deviceHistoryRecords.ForEach(record =>
            {
                // The row number is the row count before the add, plus one.
                int i = dataGridView1.Rows.Count;
                string unit = record.Unit == 0 ? "mA" : "A";

                // Resistance of 205 or more is shown as OL, otherwise with two decimals. Current
                // is shown unconverted, with mA for Unit 0 and A otherwise.
                dataGridView1.Rows.Add(i + 1, record.Timestamp, record.Address, record.RValue >= 205 ? "OL" : $"{record.RValue:0.00}", "Ω", record.IValue, unit);
            });
        }

        private void ButtonDel_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(dateTimePicker1.Text))
                return;
            if (MessageBox.Show(LanguageManager.GetString("Message_DelData"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                DialogResult.Yes)
            {
                deviceHistoryRecords.Clear();
                dataGridView1.Rows.Clear();
                string[] yearMonth = dateTimePicker1.Text.Split('-');
                // Passes the device address, unlike the delete-all handler.
                historyManager.DeleteDeviceDataInMonthNum(int.Parse(yearMonth[0]), int.Parse(yearMonth[1]), address);
                // The list is empty here, so CreateChart only disposes the old chart and clears
                // the tab.
                CreateChart();
            }
        }

        private void ButtonExport_Click(object sender, EventArgs e)
        {
            // The file name comes from the picker text at click time, while the contents are
            // whatever the list holds: the last query's records, or none after a delete.
            string path = AppDomain.CurrentDomain.BaseDirectory + $@"\export\{dateTimePicker1.Text}.xlsx";
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            int index = 1;
            // Each clash appends a suffix to the current name, so names build up: 2025-08.xlsx,
            // then 2025-08_1.xlsx, then 2025-08_1_2.xlsx.
            while (File.Exists(path))
            {
                path = Path.Combine(Path.GetDirectoryName(path), $"{Path.GetFileNameWithoutExtension(path)}_{index}{Path.GetExtension(path)}");
                index++;
            }
            historyManager.ExportToExcel(path, deviceHistoryRecords);
            // The message shows the folder, not the file name, for 3000 ms.
            Utils.ShowNonBlockingMessage(LanguageManager.GetString("Message_ExportSuccess") + $"{dir}", 3000);
        }

        // 删除该月所有数据
        private void ButtonDelAll_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(dateTimePicker1.Text))
                return;
            if (MessageBox.Show(LanguageManager.GetString("Message_DelAllData"), LanguageManager.GetString("Message_Notice"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                DialogResult.Yes)
            {
                deviceHistoryRecords.Clear();
                dataGridView1.Rows.Clear();
                string[] yearMonth = dateTimePicker1.Text.Split('-');
                // Unlike ButtonDel_Click, this passes no device address, only the year and month.
                historyManager.DeleteDataByYearAndMonth(int.Parse(yearMonth[0]), int.Parse(yearMonth[1]));
                CreateChart();
            }
        }
    }
}
