using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENDARIA.Tests
{
    public class DashboardTests
    {
        [Fact]
        public void PortDialogListsTheLineAndOpensItOrSaysNoPortIsChosen()
        {
            using (var line = new Line())
            {
                Ui.Run(() =>
                {
                    var serial = new SerialManager();
                    using (var form3 = new Form3(serial, false))
                    {
                        form3.Show();
                        var ports = Ui.Find<ComboBox>(form3, "comports");
                        Assert.Contains(line.PortName, ports.Items.Cast<string>());

                        ports.SelectedItem = null;
                        string seen = null;
                        Ui.AnswerMessage(DialogResult.OK, text => seen = text);
                        Ui.Click(form3, "OpenPortButton");
                        Assert.Equal("未选择串口", seen);

                        ports.SelectedItem = line.PortName;
                        Ui.Click(form3, "OpenPortButton");
                        Assert.True(serial.IsOpen);
                        Assert.Equal(line.PortName, serial.Port.PortName);
                        Assert.Equal(9600, serial.Port.BaudRate);
                    }
                    serial.Close();
                });
            }
        }

        [Fact]
        public void DashboardShowsReadingsUnitsAlarmOfflineAndSavesHistory()
        {
            using (var line = new Line())
            {
                Ui.Run(() =>
                {
                    DateTime start = DateTime.Now;
                    Ui.FreshStart(4);
                    Form1 form1 = Ui.StartForm1(line);
                    Label Of(string name, int address) => Ui.Find<Label>(form1, name + address);

                    Assert.True(Ui.WaitUntil(() => Of("DItemRValue", 3).Text == "7.40", 20000));
                    Assert.Equal("3.25", Of("DItemRValue", 1).Text);
                    Assert.Equal("12.5", Of("DItemAValue", 1).Text);
                    Assert.Equal("mA", Of("DItemAUnit", 1).Text);
                    Assert.Equal(Color.White, Of("DItemRValue", 1).ForeColor);
                    Assert.Equal(Color.Red, Of("DItemRValue", 2).ForeColor);
                    Assert.Equal("🔊", Of("DItemAlarmStatusLabel", 2).Text);
                    Assert.Equal("0.8", Of("DItemAValue", 3).Text);
                    Assert.Equal("A", Of("DItemAUnit", 3).Text);
                    Assert.True(Ui.WaitUntil(() => Of("DItemRValue", 4).ForeColor == Color.Yellow, 20000));

                    var saved = new HistoryManager().QueryByTimeRange(start, DateTime.Now);
                    Assert.Equal(new[] { 1, 2, 3 }, saved.Select(r => r.Address).Distinct().OrderBy(a => a));
                    Ui.Close(form1);
                });
            }
        }
    }
}
