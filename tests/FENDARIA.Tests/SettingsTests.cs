/*
 * Drives the application's forms against device objects taken from a Line. Settings entered on
 * Form2 are checked on the Form1 dashboard, and again on a second Form1 built from the same line.
 * The all-points alarm write is checked in each device's registers, and Form4's reads, writes,
 * mode change and self-check are checked against register values and message texts. Per the tests'
 * own comments, register 0x02 holds the address a device answers at, so setting it to 0 or 9
 * silences the device; the tests use this to control when reads succeed and to force failures.
 */
using System.Windows.Forms;
using FENDARIA.DeviceStandIn;
using Xunit;

namespace FENDARIA.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void BasicSettingsReachTheDashboardAndAreReadBackAfterARestart()
        {
            // The same line object is used by both Form1 instances, so the second form talks to
            // the same devices as the first.
            using (var line = new Line())
            {
                Ui.Run(() =>
                {
                    Ui.FreshStart(1);
                    Form1 form1 = Ui.StartForm1(line);
                    Ui.Answer(f => f is Form2, form2 =>
                    {
                        // SiteTotal 2 and ViewCol 3 are the values the dashboard asserts below: a
                        // second point panel exists, and the grid has three columns.
                        Ui.Find<NumericUpDown>(form2, "SiteTotal").Value = 2;
                        Ui.Find<NumericUpDown>(form2, "ViewCol").Value = 3;
                        Ui.Find<RadioButton>(form2, "RadioWithoutCurrent").Checked = true;
                        Ui.Find<TextBox>(form2, "OfficeText").Text = "Test office";
                        Ui.Find<TextBox>(form2, "TelephoneNum").Text = "0755-1234";
                        Ui.Click(form2, "SaveBaseSetButton");
                    });
                    form1.MainMenuStrip.Items["MenuItemBaseSetting"].PerformClick();
                    // Exactly one PanelDItem2 must exist after saving with SiteTotal 2.
                    Assert.Single(form1.Controls.Find("PanelDItem2", true));
                    // With RadioWithoutCurrent checked, no DItemAValue1 control may exist on the
                    // dashboard.
                    Assert.Empty(form1.Controls.Find("DItemAValue1", true));
                    Assert.Equal(3, Ui.Find<TableLayoutPanel>(form1, "ParentPanel").ColumnCount);
                    Assert.Equal("Test office", Ui.Find<Label>(form1, "OfficeText").Text);
                    Ui.Answer(f => f == form1, f =>
                    {
                        // The Yes answer is registered before Close, so a confirmation shown while
                        // form1 closes is answered and Application.Run below can return.
                        Ui.AnswerMessage(DialogResult.Yes);
                        f.Close();
                    });
                    Application.Run(form1);

                    // A new Form1 on the same line must show the saved settings without Form2
                    // being opened again: point 2's panel, no current value, three columns and the
                    // telephone text.
                    Form1 again = Ui.StartForm1(line);
                    Assert.Single(again.Controls.Find("PanelDItem2", true));
                    Assert.Empty(again.Controls.Find("DItemAValue2", true));
                    Assert.Equal(3, Ui.Find<TableLayoutPanel>(again, "ParentPanel").ColumnCount);
                    Assert.Equal("0755-1234", Ui.Find<Label>(again, "TelephoneNum").Text);
                    Ui.Close(again);
                });
            }
        }

        [Fact]
        public void SettingAllPointsSendsTheResistanceThenTheCurrentThresholdToEveryDevice()
        {
            Ui.RunWithForm1(3, (line, form1) =>
            {
                Ui.Answer(f => f is Form2, form2 =>
                {
                    // Resistance alarm 15 and current alarm 45 are later expected, unscaled, in
                    // registers 0x03 and 0x09 of every device.
                    Ui.Find<NumericUpDown>(form2, "AllRAlarm").Value = 15;
                    Ui.Find<NumericUpDown>(form2, "AllIAlarm").Value = 45;
                    Ui.Click(form2, "SetAllAlarmButton");
                    // The test waits for the status label's completion text before exiting, so the
                    // register checks below run only after all writes are done.
                    Assert.True(Ui.WaitUntil(() => Ui.Find<Label>(form2, "LabelSetSatus").Text == "所有测点电阻和电流报警值设置完成"));
                    Ui.Click(form2, "ExitBaseSetButton");
                });
                form1.MainMenuStrip.Items["MenuItemBaseSetting"].PerformClick();
                // Addresses 1, 2 and 3 are each checked, so a write that skips any device fails
                // the test.
                foreach (byte address in new byte[] { 1, 2, 3 })
                {
                    Assert.Equal(15, line.Device(address).Registers[0x03]);
                    Assert.Equal(45, line.Device(address).Registers[0x09]);
                }
            });
        }

        [Fact]
        public void PointSettingsShowTheDeviceWriteItsValuesAndModeAndReportFailure()
        {
            Ui.RunWithForm1(1, (line, form1) =>
            {
                StandInDevice device1 = line.Device(1);
                Ui.Answer(f => f is Form4, form4 =>
                {
                    // Setting register 0x02 back to 1 lets device 1 answer again after it was
                    // silenced before Form4 opened; ButtonSetRAlarm becoming enabled marks the end
                    // of the first read.
                    device1.Registers[0x02] = 1;
                    Assert.True(Ui.WaitUntil(() => Ui.Find<Button>(form4, "ButtonSetRAlarm").Enabled));
                    // These values are what Form4 shows after reading device 1, before any write.
                    Assert.Equal(10, Ui.Find<NumericUpDown>(form4, "RAlarmValue").Value);
                    Assert.Equal(30, Ui.Find<NumericUpDown>(form4, "IAlarmValue").Value);
                    Assert.Equal(5.7m, Ui.Find<NumericUpDown>(form4, "LineRValue").Value);
                    Assert.Equal("25.3", Ui.Find<TextBox>(form4, "DTValue").Text);
                    Assert.True(Ui.Find<RadioButton>(form4, "RadioRealMode").Checked);

                    // Waits for the button to be enabled, sets the field, captures the text of the
                    // next message, clicks, then waits for that message and compares it with the
                    // expected text.
                    void Set(string field, decimal value, string button, string expected)
                    {
                        Assert.True(Ui.WaitUntil(() => Ui.Find<Button>(form4, button).Enabled), "enabled " + button);
                        Ui.Find<NumericUpDown>(form4, field).Value = value;
                        string seen = null;
                        Ui.AnswerMessage(DialogResult.OK, text => seen = text);
                        Ui.Click(form4, button);
                        Assert.True(Ui.WaitUntil(() => seen != null), "seen " + button);
                        Assert.Equal(expected, seen);
                    }
                    Set("RAlarmValue", 12, "ButtonSetRAlarm", "设置成功");
                    Set("IAlarmValue", 40, "ButtonSetIAlarm", "设置成功");
                    Set("LineRValue", 6.2m, "ButtonSetLineR", "设置成功");
                    // Line resistance 6.2 lands in register 0x06 as 62, so that value is written
                    // scaled by ten, while the two alarm values are written as entered.
                    Assert.Equal(new ushort[] { 12, 40, 62 }, new[] { device1.Registers[0x03], device1.Registers[0x09], device1.Registers[0x06] });

                    Assert.True(Ui.WaitUntil(() => Ui.Find<RadioButton>(form4, "RadioControlMode").Enabled));
                    Ui.AnswerMessage(DialogResult.OK);
                    // The OK answer is registered before the mode radio is checked; the change to
                    // control mode is expected as 1 in register 0x05.
                    Ui.Find<RadioButton>(form4, "RadioControlMode").Checked = true;
                    Assert.True(Ui.WaitUntil(() => device1.Registers[0x05] == 1));

                    // The site name is set before the failing write, and after the window closes
                    // it must appear on the dashboard button followed by the expected suffix.
                    Ui.Find<TextBox>(form4, "SiteName").Text = "东门";
                    device1.Registers[0x02] = 9;  // the device no longer answers at address 1
                    // At address 9 the device does not answer at address 1, so this write must
                    // report the failure text.
                    Set("RAlarmValue", 20, "ButtonSetRAlarm", "设置失败");
                    form4.Close();
                });
                device1.Registers[0x02] = 0;  // silent while the window opens (see Line.Device)
                // Clicking ButtonDItem1 brings up the Form4 whose steps run above; the button text
                // is checked once that window has closed.
                Ui.Click(form1, "ButtonDItem1");
                Assert.Equal("东门设置", Ui.Find<Button>(form1, "ButtonDItem1").Text);
            });
        }

        [Fact]
        public void SelfCheckReportsPassAndFailAsTheDeviceAnswers()
        {
            Ui.RunWithPort((line, serial) =>
            {
                // Address 1 is expected to pass the self-check and address 2 to fail it, each text
                // compared exactly.
                foreach (var (address, expected) in new[] { (1, "5.1欧姆自检通过"), (2, "5.1欧姆自检失败") })
                {
                    using (var form4 = new Form4(serial) { siteUrl = address })
                    {
                        StandInDevice device = line.Device((byte)address);
                        // The device is silent while Show runs and gets its address only
                        // afterwards, so the enabled self-check button marks a completed read.
                        device.Registers[0x02] = 0;  // silent while the window opens (see Line.Device)
                        form4.Show();
                        device.Registers[0x02] = (ushort)address;
                        Assert.True(Ui.WaitUntil(() => Ui.Find<Button>(form4, "Button5Dot1R").Enabled));
                        string seen = null;
                        Ui.AnswerMessage(DialogResult.OK, text => seen = text);
                        Ui.Click(form4, "Button5Dot1R");
                        // A checking message must appear before the final result message.
                        Assert.True(Ui.MessageShown("自检中"), "checking " + address);
                        Assert.True(Ui.WaitUntil(() => seen != null), "seen " + address);
                        Assert.Equal(expected, seen);
                        form4.Close();
                    }
                }

                // Closed while a write waits for its echo: polling does not start again behind the closed window.
                using (var form4 = new Form4(serial) { siteUrl = 1 })
                {
                    StandInDevice device = line.Device(1);
                    device.Registers[0x02] = 0;
                    form4.Show();
                    device.Registers[0x02] = 1;
                    Assert.True(Ui.WaitUntil(() => Ui.Find<Button>(form4, "ButtonSetRAlarm").Enabled));
                    // Moving the device to address 9 after the first read means the next write
                    // gets no echo.
                    device.Registers[0x02] = 9;
                    string seen = null;
                    Ui.AnswerMessage(DialogResult.OK, text => seen = text);
                    Ui.Click(form4, "ButtonSetRAlarm");
                    form4.Close();
                    Assert.True(Ui.WaitUntil(() => seen != null));
                    // Pumping for 500 ms gives any restart of polling time to happen before
                    // pollingSingle is checked.
                    Ui.Pump(500);
                    Assert.False(Ui.Field<PollingManager>(form4, "pollingSingle").IsRunning);
                }
            });
        }
    }
}
