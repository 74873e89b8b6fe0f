/*
 * Drives the running dashboard end to end over a socat line whose far end answers as the devices
 * in Line.Devices, on the shared UI thread that Ui.Run provides. Most tests start Form1 through
 * Ui.RunWithForm1, which picks the line's port in the first-start Form3. They then read labels,
 * and private fields by reflection, by name. Modal boxes are answered by Ui.Answer or
 * Ui.AnswerMessage, which must be armed before the click that opens them, because that click does
 * not return until the box closes. The polling test uses SerialManager and PollingManager with no
 * window at all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace FENDARIA.Tests
{
    public class DashboardTests
    {
        [Fact]
        public void PortDialogListsTheLineAndOpensItOrSaysNoPortIsChosen()
        {
            // Each Line links a new /dev/ttyUSB name, so tests never share a port.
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

                        // With no port chosen, the open button must refuse and show a message. The
                        // answer is armed first because PerformClick blocks while that box is
                        // modal.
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
            // Taken before the window starts, so the history query below only sees rows saved from
            // here on.
            DateTime start = DateTime.Now;
            // Four points, but only addresses 1 to 3 exist on the line, so point 4 is the one that
            // goes offline.
            Ui.RunWithForm1(4, (line, form1) =>
            {
                Label Of(string name, int address) => Ui.Find<Label>(form1, name + address);

                // Only point 3's reading is waited for. Points 1 and 2 are then read without
                // waiting, so these asserts rely on them having been filled by the time 7.4 shows
                // as 7.40.
                Assert.True(Ui.WaitUntil(() => Of("DItemRValue", 3).Text == "7.40", 20000));
                Assert.Equal("3.25", Of("DItemRValue", 1).Text);
                Assert.Equal("12.5", Of("DItemAValue", 1).Text);
                Assert.Equal("mA", Of("DItemAUnit", 1).Text);
                // Device 1's 3.25 is under its ralarm of 10 and stays white. Device 2's 18.6 is
                // over it, so it turns red and shows the alarm icon.
                Assert.Equal(Color.White, Of("DItemRValue", 1).ForeColor);
                Assert.Equal(Color.Red, Of("DItemRValue", 2).ForeColor);
                Assert.Equal("🔊", Of("DItemAlarmStatusLabel", 2).Text);
                // Device 3 reports its current in A rather than mA, and the unit label follows the
                // device.
                Assert.Equal("0.8", Of("DItemAValue", 3).Text);
                Assert.Equal("A", Of("DItemAUnit", 3).Text);
                // Point 4 has no device, so it turns yellow only after its requests go unanswered;
                // hence the long wait.
                Assert.True(Ui.WaitUntil(() => Of("DItemRValue", 4).ForeColor == Color.Yellow, 20000));

                var saved = new HistoryManager().QueryByTimeRange(start, DateTime.Now);
                // Point 4 never replied, so only addresses 1, 2 and 3 have saved readings.
                Assert.Equal(new[] { 1, 2, 3 }, saved.Select(r => r.Address).Distinct().OrderBy(a => a));
            });
        }
    
        [Fact]
        public void AddingAPointWithCurrentAddsAPanelAndDeletingRemovesTheLast()
        {
            Ui.RunWithForm1(1, (line, form1) =>
            {
                var first = Ui.Find<Panel>(form1, "PanelDItem1");
                // The add label opens a modal choice titled 请选择. This answer picks the button for
                // a point with current, so the new point 2 gets a current value label.
                Ui.Answer(f => f.Text == "请选择", choice => choice.Controls.OfType<Button>().Single(b => b.Text == "带电流").PerformClick());
                Ui.ClickControl(Ui.Find<Label>(form1, "AddLabel"));
                Assert.Single(form1.Controls.Find("DItemAValue2", true));
                Assert.True(first.IsDisposed, "the rebuild lets go of the old panels");

                Ui.AnswerMessage(DialogResult.Yes);
                // Deleting from point 1's label, after a Yes, still removes the last panel,
                // PanelDItem2.
                Ui.ClickControl(Ui.Find<Label>(form1, "LabelDItemDel1"));
                Assert.Empty(form1.Controls.Find("PanelDItem2", true));
                Assert.Single(form1.Controls.Find("PanelDItem1", true));
            });
        }

        [Fact]
        public void ClosingAndReopeningThePortFromTheMenuResumesMonitoring()
        {
            Ui.RunWithForm1(1, (line, form1) =>
            {
                var serial = Ui.Field<SerialManager>(form1, "serial");
                Assert.True(Ui.WaitUntil(() => Ui.Find<Label>(form1, "DItemRValue1").Text == "3.25"));

                // The menu opens Form3 modally, so this answer is armed before the menu click and
                // runs inside that dialog's loop.
                Ui.Answer(f => f is Form3, form3 =>
                {
                    Ui.Click(form3, "ClosePortButton");
                    Assert.False(serial.IsOpen);
                    // Register 0x01 of device 1 is changed while the port is closed. The next
                    // reading, 444 shown as 4.44, then proves polling resumed rather than a stale
                    // 3.25 staying on screen.
                    line.Device(1).Registers[0x01] = 444;
                    Ui.Find<ComboBox>(form3, "comports").SelectedItem = line.PortName;
                    Ui.Click(form3, "OpenPortButton");
                });
                form1.MainMenuStrip.Items["MenuItemSerial"].PerformClick();
                Assert.True(serial.IsOpen);
                Assert.True(Ui.WaitUntil(() => Ui.Find<Label>(form1, "DItemRValue1").Text == "4.44"));
            });
        }

        [Fact]
        public void PollingEndsWhenThePortClosesAndStartsAgainOnceItReopens()
        {
            using (var line = new Line())
            {
                var serial = new SerialManager();
                serial.Open(line.PortName, 9600);
                // No window here: the poller is driven straight from a SerialManager opened on the
                // line.
                var polling = new PollingManager(serial, new List<Device> { new Device(1) });
                int frames = 0;
                polling.PutDataReceived += frame => frames++;
                polling.StartPolling();
                // Closing the port under a running poller must end its loop on its own, within 5
                // seconds.
                serial.Close();
                Assert.True(Ui.WaitUntil(() => !polling.IsRunning, 5000), "polling ends with the port");

                serial.Open(line.PortName, 9600);
                // Reset after reopening so only frames from the second run count.
                frames = 0;
                polling.StartPolling();
                Assert.True(Ui.WaitUntil(() => frames > 0, 5000), "polling starts again");
                polling.StopPolling();
                serial.Close();
            }
        }

        [Fact]
        public void LanguageSwitchTurnsTheWindowAndLaterDialogsIntoEnglishAndBack()
        {
            Ui.RunWithForm1(1, (line, form1) =>
            {
                ToolStripItem settings = form1.MainMenuStrip.Items["MenuItemBaseSetting"];
                Assert.Equal("基本设置", settings.Text);

                // The label toggles the language. Menu, labels and point captions change in place,
                // and a FormHelp made afterwards also opens in English.
                Ui.ClickControl(Ui.Find<Label>(form1, "ChangeLanguage"));
                Assert.Equal("Basic settings", settings.Text);
                Assert.Equal("Tel.:", Ui.Find<Label>(form1, "LabelTel").Text);
                Assert.Equal("R:", Ui.Find<Label>(form1, "LabelDItemR1").Text);
                using (var help = new FormHelp())
                    Assert.Equal("Help", help.Text);

                // A second click restores the Chinese texts that Ui.Run starts with under zh-CN.
                Ui.ClickControl(Ui.Find<Label>(form1, "ChangeLanguage"));
                Assert.Equal("基本设置", settings.Text);
                Assert.Equal("电阻：", Ui.Find<Label>(form1, "LabelDItemR1").Text);
            });
        }

        [Fact]
        public void ClosingAsksFirstThenStopsPollingClosesThePortAndSavesThePoints()
        {
            // FreshStart deletes this file, so the one read at the end was written by this run.
            string sites = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites.dat");
            using (var line = new Line())
            {
                Ui.Run(() =>
                {
                    Ui.FreshStart(2);
                    Form1 form1 = Ui.StartForm1(line);
                    var serial = Ui.Field<SerialManager>(form1, "serial");
                    // Answering No to the close question keeps the window and its open port.
                    Ui.AnswerMessage(DialogResult.No);
                    form1.Close();
                    Assert.False(form1.IsDisposed);
                    Assert.True(serial.IsOpen);

                    // The program's own message loop, whose end saves the points, as Program.Main runs it.
                    Ui.Answer(f => f == form1, f =>
                    {
                        // Inside Application.Run the form is visible, so this answer closes it
                        // with Yes, which ends the loop.
                        Ui.AnswerMessage(DialogResult.Yes);
                        f.Close();
                    });
                    // Returns once form1 has closed; by then the port must be closed and the
                    // poller stopped.
                    Application.Run(form1);
                    Assert.False(serial.IsOpen);
                    Assert.False(Ui.Field<PollingManager>(form1, "pollingAll").IsRunning);
                });
            }
            // Read after Ui.Run returns. The file holds an XML list of SiteData, one per point, so
            // its count matches the SiteNum of 2 set by FreshStart.
            var saved = (List<SiteData>)new XmlSerializer(typeof(List<SiteData>)).Deserialize(new StringReader(File.ReadAllText(sites)));
            Assert.Equal(2, saved.Count);
            Assert.Equal(2, Properties.Settings.Default.SiteNum);
        }
    }
}
