/*
 * Checks that saving and reopening the data file restores every view, that a file saved with no
 * settings clears the settings view, and that a broken or foreign file leaves all views as they
 * were after a message naming it. It also checks that chart selections survive a settings reload.
 * Views are compared through Rows, which flattens the five tables into strings, so a difference in
 * any row of any table fails the comparison.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace CALDAVIA.Tests
{
    /// <summary>
    /// The data file and the chart selections kept between runs.
    /// </summary>
    public class DataFileTests
    {
        private static DataTable[] Tables(MainForm form)
        {
            // The table order is fixed, so the Rows arrays from two separate forms line up entry
            // by entry.
            return new[] { form.currBord.Get_DataTable(), form.settBord.Get_DataTable(), form.currChrt.Get_DataTable(),
                           form.hrecTabl.Get_DataTable(), form.frecTabl.Get_DataTable() };
        }

        private static string[] Rows(MainForm form)
        {
            // Each row becomes "Table: v1 v2 ...", so the arrays compare by content and not by
            // DataTable reference.
            return Tables(form).SelectMany(t => t.Rows.Cast<DataRow>().Select(r => t.TableName + ": " + string.Join(" ", r.ItemArray))).ToArray();
        }

        [Fact]
        public void SavedDataOpensAgainInEveryView()
        {
            string file = Path.GetTempFileName();
            string[] saved;
            using (MainForm form = Ui.NewMainForm())
            {
                Ui.Click(form, "btPlay");
                // Waits for exactly one polled row before stopping, which is why the reopened
                // chart holds one point.
                Ui.Pump(() => form.currChrt.Get_DataTable().Rows.Count == 1);
                Ui.Click(form, "btStop");
                ControllerTests.ReadSett(form);
                ArchiveTests.ReadArch(form, "btHrec");
                ArchiveTests.ReadArch(form, "btFrec");
                form.SaveData(file);
                saved = Rows(form);
                form.Close();
            }
            // Address 17 gets no answer from the device, so whatever the second window shows can
            // come only from the file.
            using (MainForm form = Ui.NewMainForm(addr: 17))
            {
                form.OpenData(file);
                Assert.Equal(saved, Rows(form));
                Assert.Equal("123456", form.currBord.Get_Numb());
                Assert.Equal(6, ArchiveTests.ChartPoints(form.hrecChrt));
                Assert.Equal(9, ArchiveTests.ChartPoints(form.frecChrt));
                Assert.Equal(1, ArchiveTests.ChartPoints(form.currChrt));
                form.Close();
            }
            File.Delete(file);
        }

        [Fact]
        public void FileWithoutSettingsShowsNone()
        {
            string file = Path.GetTempFileName();
            using (MainForm form = Ui.NewMainForm())
            {
                // Saved before any settings are read, so the file carries none; reading them
                // afterwards gives OpenData something to clear.
                form.SaveData(file);
                ControllerTests.ReadSett(form);
                form.OpenData(file);
                Assert.Equal("", form.settBord.Controls.Find("lbTime", true)[0].Text);
                Assert.DoesNotContain("Modbus", form.settBord.TextParam());
                form.Close();
            }
            File.Delete(file);
        }

        [Theory]
        [InlineData("не XML")]
        [InlineData("<CALDAVIA><Sett Kupr=\"5\" /></CALDAVIA>")]
        public void FileThatIsNotDataChangesNothing(string text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            using (MainForm form = Ui.NewMainForm())
            {
                ControllerTests.ReadSett(form);
                string[] before = Rows(form);
                string mess = null;
                // The dialog is answered from a timer set up before OpenData, because OpenData's
                // message dialog would otherwise block; the timer records the message text and
                // closes the dialog with Cancel.
                Ui.Answer<MessForm>(mf => mess = mf.Controls["lbMess"].Text, System.Windows.Forms.DialogResult.Cancel);
                form.OpenData(file);
                Assert.Contains(file, mess);
                Assert.Equal(before, Rows(form));
                form.Close();
            }
            File.Delete(file);
        }

        [Fact]
        public void ChartSelectionsAreKeptBetweenRuns()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                form.currChrt.SetChrtChk(5);
                form.hrecChrt.SetChrtChk(0x81);
                form.frecChrt.SetChrtChk(3);
                form.Close();
            }
            // Reload drops the values held in memory, so the next window sees only what closing
            // the first one saved.
            Properties.Settings.Default.Reload();
            using (MainForm form = Ui.NewMainForm())
            {
                Assert.Equal(5, form.currChrt.GetChrtChk());
                Assert.Equal(0x81, form.hrecChrt.GetChrtChk());
                Assert.Equal(3, form.frecChrt.GetChrtChk());
                form.Close();
            }
            using (MainForm form = Ui.NewMainForm())
            {
                // Writes 15, 255 and 15 back so the selections set above are not left saved for
                // later runs.
                form.currChrt.SetChrtChk(15);
                form.hrecChrt.SetChrtChk(255);
                form.frecChrt.SetChrtChk(15);
                form.Close();
            }
        }
    }
}
