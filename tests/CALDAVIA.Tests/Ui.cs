using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALDAVIA.Tests
{
    /// <summary>
    /// Drives the program as a user would: the main window, its tool strip, its dialogs, and
    /// the controller's stand-in whose port the test script passes in CALDAVIA_PORT.
    /// </summary>
    static class Ui
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("CALDAVIA_PORT");
        public static readonly string Root = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(Ui).Assembly.Location), "..", "..", "..", "..", ".."));

        /// <summary>
        /// A main window created as Program creates it, with the connection settings given.
        /// </summary>
        public static MainForm NewMainForm(int mode = 0, int addr = 16, string port = null)
        {
            Properties.Settings sets = Properties.Settings.Default;
            sets.Port = port ?? Port;
            sets.Bode = 115200;
            sets.Tout = 1;
            sets.Addr = addr;
            sets.Mode = mode;
            sets.Open = false;
            MainForm form = new MainForm();
            form.Show();
            Pump(() => form.Visible);
            return form;
        }

        public static void Pump(Func<bool> until, int seconds = 30)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(sw.Elapsed.TotalSeconds < seconds, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Click(Form form, string button)
        {
            ((ToolStrip)form.Controls["tsMain"]).Items[button].PerformClick();
        }

        public static string Status(Form form)
        {
            return ((StatusStrip)form.Controls["ssMain"]).Items["lbStat"].Text ?? "";
        }

        /// <summary>
        /// Answers the next dialog of type T: act sees it, then it closes with the result.
        /// </summary>
        public static void Answer<T>(Action<T> act, DialogResult result = DialogResult.Yes) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
                dialog.DialogResult = result;
            };
            timer.Start();
        }

        /// <summary>
        /// One request through a Modbus link of its own; failure messages go to messages.
        /// </summary>
        public static MdbsCtrlEventsArg Request(Action<MdbsCtrl> send, string port, int mode = 0, int addr = 16, List<string> messages = null)
        {
            using (Form owner = new Form())
            {
                IntPtr handle = owner.Handle;
                MdbsCtrl ctrl = new MdbsCtrl(owner) { Port = port, Bode = 115200, Tout = 1, Addr = addr, Mode = mode };
                MdbsCtrlEventsArg done = null;
                ctrl.MdbsCtrlEvent += (s, e) => done = e;
                if (messages != null) ctrl.MdbsMessEvent += (s, e) => messages.Add(e.Message);
                send(ctrl);
                Pump(() => done != null);
                return done;
            }
        }

        /// <summary>
        /// The value of one register of the controller.
        /// </summary>
        public static int Register(string port, int reg)
        {
            return BELE.be2i16((byte[])Request(c => c.ReadRegs(0, reg, 1), port).AnswerObject, 0);
        }

        public static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(obj);
        }

        public static void Call(object obj, Type type, string name, params object[] args)
        {
            type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }
    }

    /// <summary>
    /// A controller's stand-in of a test's own, on the next free /dev/ttyUSBn, for tests that
    /// write to it or need other data.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public readonly string Port;
        private readonly string run = Path.Combine(Path.GetTempPath(), "caldavia-" + Guid.NewGuid().ToString("N"));

        public StandIn(string dataFile = null)
        {
            Port = Script("start " + (dataFile ?? ""));
        }

        private string Script(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("bash", Ui.Root + "/stubs/standin.sh " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            psi.EnvironmentVariables["CALDAVIA_RUN"] = run;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            Script("stop");
        }
    }
}
