using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FENDARIA.DeviceStandIn;
using Timer = System.Windows.Forms.Timer;

namespace FENDARIA.Tests
{
    /// <summary>
    /// Runs test bodies one after another on one UI thread, which pumps messages between them: Mono posts every
    /// await continuation to the first thread that made a control, as the program's one UI thread is.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> Jobs = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                while (true)
                {
                    if (Jobs.TryTake(out Action job, 20))
                        job();
                    else
                        Application.DoEvents();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Jobs.Add(() =>
                {
                    // As Program.Main does.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
                    try { body(); }
                    catch (Exception e) { failure = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>Runs body with a port open on a new line, as Form1 hands its own to a dialog.</summary>
        public static void RunWithPort(Action<Line, SerialManager> body)
        {
            using (var line = new Line())
            {
                Run(() =>
                {
                    var serial = new SerialManager();
                    serial.Open(line.PortName, 9600);
                    try { body(line, serial); }
                    finally { serial.Close(); }
                });
            }
        }

        public static bool WaitUntil(Func<bool> condition, int timeoutMs = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Pump(int ms) => WaitUntil(() => false, ms);

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string buttonName) => Find<Button>(parent, buttonName).PerformClick();

        /// <summary>Clicks a control that has no PerformClick, such as a label.</summary>
        public static void ClickControl(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Answers the next shown form that matches (a modal dialog, say) from a Forms timer.</summary>
        public static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        public static bool IsMessageBox(Form form) => form.GetType().Name == "MessageBoxForm";

        /// <summary>The text of a message box, or of the program's own non-blocking message form.</summary>
        public static string TextOf(Form form)
        {
            if (IsMessageBox(form))
                return Field<string>(form, "msgbox_text");
            return string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
        }

        /// <summary>Answers the next message box with the given button and hands its text to the caller.</summary>
        public static void AnswerMessage(DialogResult answer, Action<string> seen = null)
        {
            Answer(IsMessageBox, box =>
            {
                seen?.Invoke(TextOf(box));
                box.DialogResult = answer;
            });
        }

        /// <summary>The text of the newest open message (box or non-blocking form) that contains part.</summary>
        public static bool MessageShown(string part, int timeoutMs = 10000)
        {
            return WaitUntil(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && TextOf(f).Contains(part)), timeoutMs);
        }

        /// <summary>Starts Form1 as the program does, choosing the line's port in the first-start Form3.</summary>
        public static Form1 StartForm1(Line line)
        {
            Answer(f => f is Form3, form3 =>
            {
                Find<ComboBox>(form3, "comports").SelectedItem = line.PortName;
                Click(form3, "OpenPortButton");
            });
            var form1 = new Form1();
            return form1;
        }

        /// <summary>Runs body with Form1 started on a new line with that many points, and closes it after.</summary>
        public static void RunWithForm1(int siteNum, Action<Line, Form1> body)
        {
            using (var line = new Line())
            {
                Run(() =>
                {
                    FreshStart(siteNum);
                    Form1 form1 = StartForm1(line);
                    body(line, form1);
                    Close(form1);
                });
            }
        }

        /// <summary>Closes Form1, answering Yes to its question.</summary>
        public static void Close(Form1 form1)
        {
            AnswerMessage(DialogResult.Yes);
            form1.Close();
            WaitUntil(() => form1.IsDisposed, 5000);
        }

        /// <summary>A fresh program folder: no sites.dat, no history, settings back to their defaults.</summary>
        public static void FreshStart(int siteNum)
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites.dat"));
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.SiteNum = siteNum;
        }
    }

    /// <summary>A socat pseudo-terminal pair: one end linked as /dev/ttyUSB(n), the device stand-in on the other.</summary>
    internal sealed class Line : IDisposable
    {
        public static readonly string[] Devices =
        {
            "--4g=localhost,1883,60,device01,secret01",
            "addr=1,r=3.25,i=12.5,unit=mA,ralarm=10,ialarm=30,liner=5.7,temp=25.3,sn=2800.25.101",
            "addr=2,r=18.6,i=3.2,unit=mA,ralarm=10,ialarm=30,check51=fail",
            "addr=3,r=7.4,i=0.8,unit=A,ralarm=10,ialarm=900",
        };

        private static int next = 40;
        private readonly Process socat;
        private readonly string other;
        public readonly string PortName;
        public readonly Bus Bus;

        public Line() : this(Devices) { }

        public Line(params string[] devices)
        {
            int n = Interlocked.Increment(ref next);
            PortName = "/dev/ttyUSB" + n;
            other = Path.Combine(Path.GetTempPath(), $"fendaria-test-{Process.GetCurrentProcess().Id}-{n}");
            File.Delete(PortName);
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={PortName} pty,raw,echo=0,link={other}")
            {
                UseShellExecute = false,
            });
            var watch = Stopwatch.StartNew();
            while (!(File.Exists(PortName) && File.Exists(other)) && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            Bus = Bus.Parse(devices);
            Bus.Open(other);
        }

        /// <summary>
        /// A device by its address. Tests set a device's address to 0 to keep it silent while a window with a poller
        /// opens: Mono can throw inside a NumericUpDown's text box when the first reply lands while the window shows.
        /// </summary>
        public StandInDevice Device(byte address) => Bus.Devices.Single(d => d.Address == address);

        public void Dispose()
        {
            Bus.Close();
            socat.Kill();
            socat.WaitForExit();
            File.Delete(PortName);
            File.Delete(other);
        }
    }
}
