/*
 * Checks polling, settings reads and each kind of write through MainForm, clicking its buttons and
 * waiting on conditions over the board and chart tables. The tests that write make a StandIn of
 * their own and read its registers back afterwards. The lambdas passed to Ui.Answer set the values
 * in the dialogs that the clicks open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CALDAVIA.Tests
{
    /// <summary>
    /// Live state, settings and every write, through the main window and the stand-in.
    /// </summary>
    public class ControllerTests
    {
        private static DataRow Sett(MainForm form)
        {
            return form.settBord.Get_DataTable().Rows[0];
        }

        /// <summary>
        /// The wait condition is that the Kupr cell holds an int.
        /// </summary>
        internal static void ReadSett(MainForm form)
        {
            Ui.Click(form, "btSett");
            Ui.Pump(() => Sett(form)["Kupr"] is int);
        }

        [Fact]
        public void LiveStateIsPolledIntoBoardAndChart()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                Ui.Click(form, "btPlay");
                // Two chart rows mean two polls have come back; the limit here is 15.
                Ui.Pump(() => form.currChrt.Get_DataTable().Rows.Count == 2, 15);
                Ui.Click(form, "btStop");
                Assert.Equal("13-12-2026 10:30:20", form.currBord.Get_DataTable().Rows[0]["Time"]);
                Assert.Equal(5230, form.currBord.Get_DataTable().Rows[0]["Tin1"]);
                Assert.Equal("2.15", form.currBord.Get_Vers());
                Assert.Equal("123456", form.currBord.Get_Numb());
                Assert.Equal(5400, form.currChrt.Get_DataTable().Rows[1]["TS"]);
                Ui.Click(form, "btTrash");
                // The trash button empties the chart table.
                Assert.Empty(form.currChrt.Get_DataTable().Rows);
                form.Close();
            }
        }

        [Fact]
        public void FailedPollClearsBoardAndAddsGapToChart()
        {
            using (MainForm form = Ui.NewMainForm(addr: 17))
            {
                // The board is filled first by a separate 20-register read, so that its clearing
                // by the failed poll can be seen.
                form.currBord.From_Bytes(true, (byte[])Ui.Request(c => c.ReadRegs(0, ID.Curr, 20), Ui.Port).AnswerObject);
                Assert.Equal("123456", form.currBord.Get_Numb());
                Ui.Click(form, "btPlay");
                Ui.Pump(() => form.currChrt.Get_DataTable().Rows.Count == 1);
                Ui.Click(form, "btStop");
                // A failed poll empties the number, adds one chart row with -6400 in T1 and
                // reports that no reply came.
                Assert.Equal("", form.currBord.Get_Numb());
                Assert.Equal(-6400, form.currChrt.Get_DataTable().Rows[0]["T1"]);
                Assert.Equal("Нет ответа от контроллера", Ui.Status(form));
                form.Close();
            }
        }

        [Fact]
        public void SettingsAreRead()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                ReadSett(form);
                DataRow row = Sett(form);
                Assert.Equal(0x2311, row["Conf"]);
                Assert.Equal(12, row["Toff"]);
                Assert.Equal(35, row["Tgmn"]);
                Assert.Contains("Коэффициент управления, сек/°С: 0", form.settBord.TextParam());
                form.Close();
            }
        }

        [Fact]
        public void OneSettingIsWrittenThroughItsEditor()
        {
            using (StandIn standIn = new StandIn())
            using (MainForm form = Ui.NewMainForm(port: standIn.Port))
            {
                ReadSett(form);
                Control lbKupr = form.settBord.Controls.Find("lbKupr", true)[0];
                // The label gets a press and then a double click, and the editor that opens
                // answers 12.
                Ui.Answer<SettForm>(sf => sf.Val = 12);
                Ui.Call(lbKupr, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Ui.Call(lbKupr, typeof(Control), "OnDoubleClick", EventArgs.Empty);
                // The test waits until the board reads 12 back, then checks that StandIn's
                // register 44405 holds it.
                Ui.Pump(() => 12.Equals(Sett(form)["Kupr"]));
                Assert.Equal(12, Ui.Register(standIn.Port, 44405));

                // the graph minimum stepped down to off and up again comes back at its minimum
                Control lbTgmn = form.settBord.Controls.Find("lbTgmn", true)[0];
                Ui.Answer<SettForm>(sf =>
                {
                    sf.Val = 10;
                    Ui.Call(sf.Controls.Find("btDown", true)[0], typeof(Button), "OnClick", EventArgs.Empty);
                    Ui.Call(sf.Controls.Find("btUp", true)[0], typeof(Button), "OnClick", EventArgs.Empty);
                });
                Ui.Call(lbTgmn, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Ui.Call(lbTgmn, typeof(Control), "OnDoubleClick", EventArgs.Empty);
                // The wait ends on any change from 35, and the new value must be 10.
                Ui.Pump(() => !35.Equals(Sett(form)["Tgmn"]));
                Assert.Equal(10, Sett(form)["Tgmn"]);
                form.Close();
            }
        }

        [Fact]
        public void HeatingCurveIsWritten()
        {
            using (StandIn standIn = new StandIn())
            using (MainForm form = Ui.NewMainForm(port: standIn.Port))
            {
                ReadSett(form);
                object ymark = null;
                Ui.Answer<GrafForm>(gf =>
                {
                    GrafChrt graf = (GrafChrt)Ui.Field(gf, "Graf");
                    // YY[1] of 9000 comes back as Tgr1 90, and register 44412 holds 90.
                    graf.YY[1] = 9000;
                    graf.Refresh();
                    // the marker opens at the right edge, where the curve runs along the minimum
                    ymark = Ui.Field(graf, "Ymark");
                    // hidden by a double click, it leaves the maximum's line there to the pointer
                    RectangleF area = (RectangleF)Ui.Field(graf, "PlotArea");
                    // Two pixels inside the plot's right edge, at the height of value t on the
                    // DYmax scale.
                    Func<int, MouseEventArgs> at = t => new MouseEventArgs(MouseButtons.Left, 1, (int)area.Right - 2,
                        (int)(area.Bottom - (t - graf.Ymin) * (float)Ui.Field(graf, "DYmax")), 0);
                    // After the double click at 5000, the drag from 8500 to 9550 is read back as
                    // Tgmx 95.
                    Ui.Call(graf, typeof(Control), "OnMouseDoubleClick", at(5000));
                    Ui.Call(graf, typeof(Control), "OnMouseDown", at(8500));
                    Ui.Call(graf, typeof(Control), "OnMouseMove", at(9550));
                    Ui.Call(graf, typeof(Control), "OnMouseUp", at(9550));
                });
                Ui.Call(form.settBord.Controls.Find("btGrfT", true)[0], typeof(Button), "OnClick", EventArgs.Empty);
                Ui.Pump(() => 90.Equals(Sett(form)["Tgr1"]));
                // Ymark was taken before any mouse event.
                Assert.Equal(3500, ymark);
                Assert.Equal(95, Sett(form)["Tgmx"]);
                Assert.Equal(73, Sett(form)["Tgr2"]);
                Assert.Equal(90, Ui.Register(standIn.Port, 44412));
                form.Close();
            }
        }

        [Fact]
        public void WholeTableIsWritten()
        {
            using (StandIn standIn = new StandIn())
            using (MainForm form = Ui.NewMainForm(port: standIn.Port))
            {
                ReadSett(form);
                string conf = null;
                Ui.Answer<ConfForm>(cf => conf = cf.Controls["lbConf"].Text);
                Ui.Click(form, "btZavod");
                Ui.Pump(() => (-64).Equals(Sett(form)["Toff"]));
                Assert.Equal("Конфигурация СО.", conf);
                Assert.Equal(-64, Ui.Register(standIn.Port, 44409));

                // the table as the board holds it, here with Toff 20 and no time
                byte[] bytes = SettBord.DefaultBytes("СО");
                // Bytes 16 and 17 hold Toff high byte first, so 0 and 20 make 20.
                bytes[16] = 0;
                bytes[17] = 20;
                form.settBord.From_Bytes(true, bytes);
                string noTime = (string)Sett(form)["Time"];
                Ui.Answer<ConfForm>(cf => { });
                Ui.Click(form, "btTable");
                // The write stamps a new time, so a changed Time shows that the table has come
                // back.
                Ui.Pump(() => (string)Sett(form)["Time"] != noTime);
                Assert.Equal(20, Sett(form)["Toff"]);
                Assert.Equal(20, Ui.Register(standIn.Port, 44409));
                // the stamp keeps no seconds, so the hash bit stays clear whatever the second
                Assert.Equal(0, Ui.Register(standIn.Port, 44402) & 0x1F);
                Assert.Equal(0, Sett(form)["Hash"]);
                form.Close();
            }
        }

        [Fact]
        public void ClockIsSet()
        {
            using (StandIn standIn = new StandIn())
            using (MainForm form = Ui.NewMainForm(port: standIn.Port))
            {
                byte[] bytes = null;
                // The bytes the clock dialog produces are kept for comparison.
                Ui.Answer<TimeForm>(tf => bytes = tf.Get_TextBytes());
                Ui.Click(form, "btClock");
                Ui.Pump(() => Ui.Status(form) == "Записано в контроллер");
                Ui.Click(form, "btPlay");
                Ui.Pump(() => form.currChrt.Get_DataTable().Rows.Count == 1);
                Ui.Click(form, "btStop");
                // the controller keeps date, hour and minute and starts the seconds at 0
                string sent = CurrBord.TimeFromBytes(bytes);
                Assert.Equal(sent.Substring(0, 17) + "00", form.currBord.Get_DataTable().Rows[0]["Time"]);
                // The year is 2000 plus the top seven bits of the first byte.
                Assert.Equal(DateTime.Now.Year, 2000 + (bytes[0] >> 1));
                form.Close();
            }
        }

        [Fact]
        public void ValveIsDrivenByHand()
        {
            using (StandIn standIn = new StandIn())
            using (MainForm form = Ui.NewMainForm(port: standIn.Port))
            {
                int max = 0;
                // Asking for -1000 leaves -600, so max is 600; -25 is the value then sent.
                Ui.Answer<HandForm>(hf => { hf.Hand = -1000; max = -hf.Hand; hf.Hand = -25; });
                Ui.Click(form, "btHand");
                Ui.Pump(() => Ui.Status(form) == "Записано в контроллер");
                Assert.Equal(600, max);
                Assert.Equal(-25, Ui.Register(standIn.Port, ID.Hand));
                form.Close();
            }
        }

        [Fact]
        public void WriteAnsweredWithExceptionKeepsSettingsAndSaysSo()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                ReadSett(form);
                // A single write to 44430 is answered with exception 2.
                form.SetSingle(44430, 1);
                Ui.Pump(() => Ui.Status(form).StartsWith("Запись не выполнена"));
                Assert.Contains("исключением 2", Ui.Status(form));
                // The test waits for Kupr to hold an int again and checks that it kept 5.
                Ui.Pump(() => Sett(form)["Kupr"] is int);
                Assert.Equal(5, Sett(form)["Kupr"]);
                form.Close();
            }
        }
    }
}
