using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CALDAVIA.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowInitialisesEveryView()
        {
            using (MainForm form = new MainForm())
            {
                Assert.Equal("Curr", form.currBord.Get_DataTable().TableName);
                Assert.Equal("Chrt", form.currChrt.Get_DataTable().TableName);
                Assert.Equal("Sett", form.settBord.Get_DataTable().TableName);
                Assert.Equal("Hrec", form.hrecTabl.Get_DataTable().TableName);
                Assert.Equal("Frec", form.frecTabl.Get_DataTable().TableName);
                Assert.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), form.ApplPathName());
            }
        }

        /// <summary>
        /// Opens the connection settings from the main window and works them a step a tick, as
        /// a user. Gives the number of steps taken while they were open; one more than given
        /// means they stayed open after the last, and were closed with a valid address.
        /// </summary>
        private static int Connection(MainForm form, params Action<MdbsForm>[] steps)
        {
            int done = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                MdbsForm mf = Application.OpenForms.OfType<MdbsForm>().FirstOrDefault(f => f.Visible);
                if (mf == null) return;
                if (done++ < steps.Length) steps[done - 1](mf);
                else Press(mf, "16", "btYes");
            };
            timer.Start();
            Ui.Click(form, "btMdbs");
            timer.Stop();
            return done;
        }

        private static void Press(MdbsForm mf, string addr, string button)
        {
            mf.Controls.Find("mtbAddr", true)[0].Text = addr;
            ((Button)mf.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void ConnectionSettingsAreCheckedOnYesOnly()
        {
            using (MainForm form = Ui.NewMainForm(addr: 17))
            {
                Properties.Settings sets = Properties.Settings.Default;
                int icon = -1;
                // Да with address 300 is refused and marks the address; Да with 16 is kept
                Assert.Equal(2, Connection(form,
                    mf => Press(mf, "300", "btYes"),
                    mf => { icon = ((Label)mf.Controls.Find("lbAddr", true)[0]).ImageIndex; Press(mf, "16", "btYes"); }));
                Assert.Equal(0, icon);
                Assert.Equal(16, sets.Addr);
                Assert.Equal(16, ((MdbsCtrl)Ui.Field(form, "mdbsCtrl")).Addr);
                // after a refused Да, Нет closes them unchecked and 16 stays
                Assert.Equal(2, Connection(form, mf => Press(mf, "300", "btYes"), mf => Press(mf, "300", "btNo")));
                Assert.Equal(16, sets.Addr);
                form.Close();
            }
        }
    }
}
