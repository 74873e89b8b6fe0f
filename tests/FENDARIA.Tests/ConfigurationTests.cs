using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENDARIA.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Fails, naming the button, if the named control is not enabled within WaitUntil's default
        /// wait. The tests call this before any click that follows an earlier request.
        /// </summary>
        private static void OnceEnabled(Control form, string button)
        {
            Assert.True(Ui.WaitUntil(() => Ui.Find<Control>(form, button).Enabled), button);
        }

        /// <summary>Types an address into Form5's box and lets its half-second check run.</summary>
        private static void ChooseAddress(Form5 form5, string text)
        {
            Ui.Find<ComboBox>(form5, "ComboBoxOldUrl").Text = text;
            // 700 ms of pumping is longer than the half-second check, so the check, and any
            // message it brings up, has run before the caller goes on.
            Ui.Pump(700);
        }

        [Fact]
        public void Rs485ScanListsTheDevicesReadsTheirValuesAndChangesAnAddress()
        {
            Ui.RunWithPort((line, serial) =>
            {
                using (var form5 = new Form5(serial))
                {
                    form5.Show();
                    var addresses = Ui.Find<ComboBox>(form5, "ComboBoxOldUrl");
                    Ui.Click(form5, "ButtonReadUrls");
                    // The scan gets up to 15 s, longer than the default wait, to list three
                    // addresses before it is stopped. The list must then hold them as bytes, in
                    // the order 1, 2, 3.
                    Assert.True(Ui.WaitUntil(() => addresses.Items.Count == 3, 15000));
                    Ui.Click(form5, "ButtonStopRead");
                    Assert.True(Ui.WaitUntil(() => Ui.Find<Label>(form5, "LabelReadStatus").Text == "查询结束"));
                    Assert.Equal(new object[] { (byte)1, (byte)2, (byte)3 }, addresses.Items.Cast<object>());
                    Ui.Pump(2500);  // as a user would: the scan's last poll ends and lets go of the line

                    var unit = Ui.Find<Label>(form5, "IUnitValue");
                    // Records whether the unit label's text is ever changed from a thread other
                    // than the window's. InvokeRequired is read inside the handler, so it reflects
                    // whichever thread made the change.
                    bool offThread = false;
                    unit.TextChanged += (s, e) => offThread |= unit.InvokeRequired;
                    ChooseAddress(form5, "3");
                    Ui.Click(form5, "ButtonReadR");
                    Assert.True(Ui.WaitUntil(() => Ui.Find<TextBox>(form5, "RValue").Text == "7.40"));
                    OnceEnabled(form5, "ButtonReadI");
                    Ui.Click(form5, "ButtonReadI");
                    Assert.True(Ui.WaitUntil(() => Ui.Find<TextBox>(form5, "IValue").Text == "0.8"));
                    Assert.Equal("A", unit.Text);
                    Assert.False(offThread, "the unit is set on the window's thread");

                    // Moves device 2 to address 7 and captures the confirming message's text in
                    // seen. It then reads R at 7, expecting 18.60, to prove the device answers at
                    // its new address.
                    ChooseAddress(form5, "2");
                    Ui.Find<NumericUpDown>(form5, "UpDownNewUrl").Value = 7;
                    string seen = null;
                    Ui.AnswerMessage(DialogResult.OK, text => seen = text);
                    OnceEnabled(form5, "ButtonSetUrl");
                    Ui.Click(form5, "ButtonSetUrl");
                    Assert.True(Ui.WaitUntil(() => seen != null));
                    Assert.Equal("地址修改成功", seen);
                    ChooseAddress(form5, "7");
                    OnceEnabled(form5, "ButtonReadR");
                    Ui.Click(form5, "ButtonReadR");
                    Assert.True(Ui.WaitUntil(() => Ui.Find<TextBox>(form5, "RValue").Text == "18.60"));

                    // Asking to move device 1 to 3, an address device 3 already holds, must be
                    // refused with a message saying the address is taken. That message must close
                    // by itself within 5 s.
                    ChooseAddress(form5, "1");
                    Ui.Find<NumericUpDown>(form5, "UpDownNewUrl").Value = 3;
                    OnceEnabled(form5, "ButtonSetUrl");
                    Ui.Click(form5, "ButtonSetUrl");
                    Assert.True(Ui.MessageShown("新地址已被其他设备占用"));
                    Assert.True(Ui.WaitUntil(() => !Ui.MessageShown("新地址已被其他设备占用", 0), 5000), "the message closes after its 3 s");
                    // Address 9 has no device on the line, so asking to change it must bring up
                    // the not-found message.
                    ChooseAddress(form5, "9");
                    OnceEnabled(form5, "ButtonSetUrl");
                    Ui.Click(form5, "ButtonSetUrl");
                    Assert.True(Ui.MessageShown("未找到该地址的设备"));
                    Assert.Equal(new byte[] { 1, 7, 3 }, line.Bus.Devices.Select(d => d.Address));
                    form5.Close();
                }
            });
        }

        [Fact]
        public void Rs485AddressBoxRefusesZeroAboveTwoFiftyFiveAndText()
        {
            Ui.RunWithPort((line, serial) =>
            {
                using (var form5 = new Form5(serial))
                {
                    form5.Show();
                    // Each bad entry must bring up its own message and leave the address box
                    // empty. 0, 300 and non-numeric text give the three messages in turn.
                    foreach (var (text, message) in new[] { ("0", "地址必须大于0"), ("300", "地址不能大于255"), ("abc", "请输入数字地址") })
                    {
                        string seen = null;
                        Ui.AnswerMessage(DialogResult.OK, shown => seen = shown);
                        ChooseAddress(form5, text);
                        Assert.True(Ui.WaitUntil(() => seen != null));
                        Assert.Equal(message, seen);
                        Assert.Equal("", Ui.Find<ComboBox>(form5, "ComboBoxOldUrl").Text);
                    }
                    form5.Close();
                }
            });
        }

        /// <summary>Clicks a Form6 button and answers its one-device question with Yes.</summary>
        private static void Confirmed(Form6 form6, string button)
        {
            OnceEnabled(form6, button);
            // The Yes is armed before the click so that it is ready when the confirmation box
            // opens.
            Ui.AnswerMessage(DialogResult.Yes);
            Ui.ClickControl(Ui.Find<Control>(form6, button));
        }

        [Fact]
        public void FourGServerSettingsAreReadSetAndReadBackAndASerialNumberIsRead()
        {
            Ui.RunWithPort((line, serial) =>
            {
                using (var form6 = new Form6(serial))
                {
                    form6.Show();
                    var server = Ui.Find<TextBox>(form6, "TextIPUrl");
                    // The module's starting server, port and interval are expected to read back as
                    // localhost, 1883 and 60.
                    Confirmed(form6, "buttonGet");
                    Assert.True(Ui.WaitUntil(() => server.Text == "localhost"));
                    Assert.Equal("1883", Ui.Find<TextBox>(form6, "TextPortNum").Text);
                    Assert.Equal(60, Ui.Find<NumericUpDown>(form6, "IntervalTime").Value);

                    // Writes a new server and interval, clears the server box, then reads again.
                    // The values shown must therefore come back from the module, not from the
                    // box's old text.
                    server.Text = "server.test";
                    Ui.Find<NumericUpDown>(form6, "IntervalTime").Value = 30;
                    Confirmed(form6, "Set4GInfoButton");
                    Assert.True(Ui.MessageShown("OK dst saved"));
                    server.Text = "";
                    Confirmed(form6, "buttonGet");
                    Assert.True(Ui.WaitUntil(() => server.Text == "server.test"));
                    Assert.Equal(30, Ui.Find<NumericUpDown>(form6, "IntervalTime").Value);

                    Confirmed(form6, "buttonGetDNum");
                    Assert.True(Ui.WaitUntil(() => Ui.Find<TextBox>(form6, "TextDNum").Text == "2800250101"));
                    // A reply whose first byte the port hands on alone.
                    Ui.Find<NumericUpDown>(form6, "ValueAddr").Value = 9;
                    Confirmed(form6, "buttonGetDNum");
                    byte[] reply = CRC16.AddCRC(new byte[] { 9, 0x03, 0x06, 0, 0, 0, 0, 0, 0x2A, 0, 0 });
                    var received = Ui.Field<System.Action<byte[]>>(serial, "DataReceived");
                    received(reply.Take(1).ToArray());
                    received(reply.Skip(1).ToArray());
                    Assert.True(Ui.WaitUntil(() => Ui.Find<TextBox>(form6, "TextDNum").Text == "2800250042"));

                    // Address 9 again, this time with nothing fed in: the request must time out
                    // and leave the number box empty.
                    Confirmed(form6, "buttonGetDNum");
                    Assert.True(Ui.MessageShown("响应超时"));
                    Assert.Equal("", Ui.Find<TextBox>(form6, "TextDNum").Text);

                    // Last: the no-change path leaves the reply timer running, which would end the next request early.
                    string seen = null;
                    OnceEnabled(form6, "Set4GInfoButton");
                    // Answers the confirmation with Yes and, from inside that answer, arms the OK
                    // for the message that follows. The settings match the last read, so that
                    // message must be the no-change message.
                    Ui.Answer(Ui.IsMessageBox, box => { box.DialogResult = DialogResult.Yes; Ui.AnswerMessage(DialogResult.OK, text => seen = text); });
                    Ui.Click(form6, "Set4GInfoButton");
                    Assert.Equal("数据未修改", seen);
                    OnceEnabled(form6, "buttonGet");
                    form6.Close();
                }
            });
        }

        [Fact]
        public void FourGAccountIsReadCheckedSetAndReset()
        {
            Ui.RunWithPort((line, serial) =>
            {
                using (var form6 = new Form6(serial))
                {
                    form6.Show();
                    var user = Ui.Find<TextBox>(form6, "TextUserName");
                    var password = Ui.Find<TextBox>(form6, "TextPassword");
                    // The module's starting account is expected to read back as device01 and
                    // secret01.
                    Confirmed(form6, "buttonGet1");
                    Assert.True(Ui.WaitUntil(() => user.Text == "device01"));
                    Assert.Equal("secret01", password.Text);

                    // Clicking the ShowText label must turn off the password masking.
                    Ui.ClickControl(Ui.Find<Label>(form6, "ShowText"));
                    Assert.False(password.UseSystemPasswordChar);

                    // A 20-character name is over the 13-character limit, so after Yes the length
                    // message must appear.
                    user.Text = "a-user-name-too-long";
                    string seen = null;
                    Ui.Answer(Ui.IsMessageBox, box => { box.DialogResult = DialogResult.Yes; Ui.AnswerMessage(DialogResult.OK, text => seen = text); });
                    Ui.Click(form6, "SetUserInfoButton");
                    Assert.Equal("用户名长度应为1-13位", seen);

                    user.Text = "user02";
                    password.Text = "pass02";
                    Confirmed(form6, "SetUserInfoButton");
                    Assert.True(Ui.MessageShown("OK account saved"));
                    Assert.Equal("user02", line.Bus.Module.User);
                    Assert.Equal("pass02", line.Bus.Module.Password);

                    // Reset must put the module back to the account it started with, device01.
                    Confirmed(form6, "resetUserInfoButton");
                    Assert.True(Ui.MessageShown("OK account reset"));
                    Assert.Equal("device01", line.Bus.Module.User);
                    OnceEnabled(form6, "buttonGet1");
                    form6.Close();
                }
            });
        }
    }
}
