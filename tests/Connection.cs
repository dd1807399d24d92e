using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Stubs;
using TWCv1_0_0;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NdcuTests
{
    /// <summary>
    /// The unit's stand-in, stubs/bin/ndcuunit, on a pseudo-terminal of its own. It is reached
    /// from the connection's AppDomain by reference.
    /// </summary>
    public sealed class Unit : MarshalByRefObject, IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public readonly string Link = Path.Combine(Path.GetTempPath(), "ndcu-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;
        private readonly List<string> output = new List<string>();

        public Unit(string type, int baud)
        {
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Root, "stubs/bin/ndcuunit"), type + " " + Link + " " + baud)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.GetEncoding("iso-8859-1"),
            };
            process = Process.Start(start);
            process.OutputDataReceived += (sender, e) => { lock (output) { if (e.Data != null) output.Add(e.Data); } };
            process.BeginOutputReadLine();
            Assert.True(Printed("linked at"), "the unit did not start");
        }
        /// <summary>
        /// Sends a line as if typed on the unit's standard input.
        /// </summary>
        public void Type(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }
        /// <summary>
        /// Waits up to 10 s for a line of the unit's output that holds the text.
        /// </summary>
        public bool Printed(string text)
        {
            for (int waited = 0; waited < 10000; waited += 20, Thread.Sleep(20))
                if (Count(text) > 0)
                    return true;
            return false;
        }
        /// <summary>
        /// How many lines of the unit's output so far hold the text.
        /// </summary>
        public int Count(string text)
        {
            lock (output)
                return output.Count(line => line.Contains(text));
        }
        public override object InitializeLifetimeService()
        {
            return null;
        }
        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Link);
        }
    }

    /// <summary>
    /// Runs a connection in a fresh AppDomain, since SerialPortTwc keeps one connection per
    /// process in static fields, and collects what the scenario saw there.
    /// </summary>
    public static class Connection
    {
        public static string[] Run(Unit unit, CrossAppDomainDelegate scenario)
        {
            AppDomain domain = AppDomain.CreateDomain("connection", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                domain.SetData("unit", unit);
                domain.DoCallBack(scenario);
                return (string[])domain.GetData("seen");
            }
            finally
            {
                domain.DoCallBack(() => { if (MainForm._MainForm != null) SerialPortTwc.Close(); });
                AppDomain.Unload(domain);
            }
        }

        // What follows runs in the connection's AppDomain.
        public static Unit Unit
        {
            get { return (Unit)AppDomain.CurrentDomain.GetData("unit"); }
        }
        /// <summary>
        /// Starts the main form, as the program does, and the DataReceived poller.
        /// </summary>
        public static MainForm Start()
        {
            MainForm main = new MainForm();
            main.Show();
            DataReceivedPoller.Start(typeof(SerialPortTwc).Assembly);
            return main;
        }
        /// <summary>
        /// Types the link into the COM port box and presses Connect.
        /// </summary>
        public static void Connect(MainForm main, string link)
        {
            Find<ComboBox>(main, "COMPcbox").Text = link;
            Find<Button>(main, "Opentbtn").PerformClick();
        }
        /// <summary>
        /// Does what the user and the program do: starts the main form, connects to the unit's
        /// link, then waits for the settings form to show the unit's port-1 rate.
        /// </summary>
        public static Form Open()
        {
            MainForm main = Start();
            Connect(main, Unit.Link);
            return SettingsForm(main);
        }
        /// <summary>
        /// Waits for the form other than the main one to show the unit's port-1 rate.
        /// </summary>
        public static Form SettingsForm(MainForm main)
        {
            Form form = null;
            if (!Pump(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main)) != null
                && Find<ComboBox>(form, "BRP1cbox").SelectedItem != null))
                throw new TimeoutException("no settings form showed the unit's configuration");
            return form;
        }
        /// <summary>
        /// From now on closes each message box that shows, as a click on OK does, and adds its
        /// text to the list returned.
        /// </summary>
        public static List<string> CloseMessageBoxes()
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            return texts;
        }
        /// <summary>
        /// Raises a control's event as the user's action would, through its protected On method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
        /// <summary>
        /// Runs the form's messages until done returns true, for 15 s or the time given at the most.
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds = 15000)
        {
            for (int waited = 0; waited < milliseconds; waited += 10, Thread.Sleep(10))
            {
                Application.DoEvents();
                if (done())
                    return true;
            }
            return false;
        }
        public static void Seen(params object[] values)
        {
            AppDomain.CurrentDomain.SetData("seen", values.Select(value => value.ToString()).ToArray());
        }
    }
}
