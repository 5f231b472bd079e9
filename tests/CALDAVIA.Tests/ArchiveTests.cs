/*
 * Checks archive reading the way a user meets it. Each test opens MainForm and clicks a read
 * button. It then checks the table's Nrec column, the chart's point count, narrowing by dates,
 * export to Excel and row deletion. One test builds its own controller data file and gives the
 * form a StandIn port so that the second request of a read fails. The last test drives HrecTabl
 * directly with hand-made records to see which it drops.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace CALDAVIA.Tests
{
    /// <summary>
    /// The hourly and frequent archives, through the main window and the stand-in.
    /// </summary>
    public class ArchiveTests
    {
        /// <summary>
        /// The status is cleared first so that a message left from an earlier read cannot end the
        /// wait at once; the condition accepts both the finished and the interrupted status.
        /// </summary>
        internal static void ReadArch(MainForm form, string button)
        {
            ((StatusStrip)form.Controls["ssMain"]).Items["lbStat"].Text = "";
            Ui.Click(form, button);
            Ui.Pump(() => Ui.Status(form) == "Архив прочитан" || Ui.Status(form).StartsWith("Чтение архива прервано"), 120);
        }

        /// <summary>
        /// Each cell is cast to int, so the column must hold only ints.
        /// </summary>
        private static int[] Column(DataTable table, string name)
        {
            return table.Rows.Cast<DataRow>().Select(r => (int)r[name]).ToArray();
        }

        internal static int ChartPoints(Control chart)
        {
            // The chart's DataList is taken as a collection, and its count is the number of
            // plotted points.
            return ((ICollection)Ui.Field(chart, "DataList")).Count;
        }

        /// <summary>
        /// With the legend hidden from the menu, a click where its first circle was switches no
        /// curve, and a press there takes the marker under it.
        /// </summary>
        private static void HiddenLegendTakesNoClick(MainForm form, Control chart, int tab)
        {
            ((TabControl)form.Controls.Find("tcMain", true)[0]).SelectedIndex = tab;
            // The tab is selected and the chart refreshed first so that RectLegend and ChartPA
            // hold the drawn layout.
            chart.Refresh();
            RectangleF legend = (RectangleF)Ui.Field(chart, "RectLegend");
            // Coordinates are truncated to whole pixels.
            Func<float, float, MouseEventArgs> at = (x, y) => new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0);
            Ui.Call(chart, typeof(Control), "OnMouseDoubleClick", at(legend.X + 8, legend.Bottom + 20));
            chart.ContextMenuStrip.Items["toolStripMenuItem7"].PerformClick();
            // GetChrtChk is reached by name because the chart arrives typed as Control; its value
            // before the click is the baseline.
            int chk = (int)chart.GetType().GetMethod("GetChrtChk").Invoke(chart, null);
            Ui.Call(chart, typeof(Control), "OnMouseDown", at(legend.X + 8, legend.Y + 8));
            Ui.Call(chart, typeof(Control), "OnMouseUp", at(legend.X + 8, legend.Y + 8));
            // An unchanged value shows that the click at the hidden legend's first circle toggled
            // no curve.
            Assert.Equal(chk, chart.GetType().GetMethod("GetChrtChk").Invoke(chart, null));
            RectangleF area = (RectangleF)Ui.Field(chart, "ChartPA");
            // The same point is pressed and dragged to 60% across the plot area, which must take
            // the marker there, so MarkerX ends above Xmin.
            Ui.Call(chart, typeof(Control), "OnMouseDown", at(legend.X + 8, legend.Y + 8));
            Ui.Call(chart, typeof(Control), "OnMouseMove", at(area.X + area.Width * 0.6f, legend.Y + 8));
            Ui.Call(chart, typeof(Control), "OnMouseUp", at(area.X + area.Width * 0.6f, legend.Y + 8));
            Assert.True((int)Ui.Field(chart, "MarkerX") > (int)Ui.Field(chart, "Xmin"));
        }

        [Fact]
        public void HourlyArchiveIsReadNewestFirstAroundTheRing()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                ReadArch(form, "btHrec");
                Assert.Equal("Архив прочитан", Ui.Status(form));
                // The read starts at the newest record, 2, and after 0 wraps to 1919, the top of
                // the hourly ring; six records in all.
                Assert.Equal(new[] { 2, 1, 0, 1919, 1918, 1917 }, Column(form.hrecTabl.Get_DataTable(), "Nrec"));
                // Row 0 holds the newest record, so its time is the latest in the table.
                Assert.Equal("13-12-2026 10:00:00", HrecTabl.DateToStr(form.hrecTabl.Get_DataTable().Rows[0]));
                // Every row read is also a chart point.
                Assert.Equal(6, ChartPoints(form.hrecChrt));
                HiddenLegendTakesNoClick(form, form.hrecChrt, 2);
                form.Close();
            }
        }

        [Fact]
        public void FrequentArchiveIsReadNewestFirstAroundTheRing()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                ReadArch(form, "btFrec");
                // The frequent ring wraps from 0 to 767.
                Assert.Equal(new[] { 5, 4, 3, 2, 1, 0, 767, 766, 765 }, Column(form.frecTabl.Get_DataTable(), "Nrec"));
                Assert.Equal(9, ChartPoints(form.frecChrt));
                // the modes column shows the Mode word, not the set point beside it
                DataGridView grid = (DataGridView)form.frecTabl.Controls["gridView"];
                Assert.Equal("АВТО ОТКР ", grid.Rows[0].Cells[2].Value);
                HiddenLegendTakesNoClick(form, form.frecChrt, 3);
                form.Close();
            }
        }

        [Fact]
        public void DeletedHourlyRowLeavesTheTable()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                ReadArch(form, "btHrec");
                // what .NET's grid does on Delete; Mono's grid raises neither event
                DataGridView grid = (DataGridView)form.hrecTabl.Controls["gridView"];
                // Row 1 holds record 1, so afterwards the table lacks exactly that record.
                DataGridViewRow row = grid.Rows[1];
                DataGridViewRowCancelEventArgs deleting = new DataGridViewRowCancelEventArgs(row);
                Ui.Call(grid, typeof(DataGridView), "OnUserDeletingRow", deleting);
                // The handler must not cancel the deletion.
                Assert.False(deleting.Cancel);
                grid.Rows.Remove(row);
                Ui.Call(grid, typeof(DataGridView), "OnUserDeletedRow", new DataGridViewRowEventArgs(row));
                Assert.Equal(new[] { 2, 0, 1919, 1918, 1917 }, Column(form.hrecTabl.Get_DataTable(), "Nrec"));
                form.Close();
            }
        }

        [Fact]
        public void HourlyArchiveIsNarrowedByDates()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                ReadArch(form, "btHrec");
                // The picked span runs three hours and keeps records 1919, 0 and 1, so both ends
                // are included.
                Ui.Answer<ZoneForm>(zf =>
                {
                    zf.pickerFrom.Value = new DateTime(2026, 12, 13, 7, 0, 0);
                    zf.pickerTo.Value = new DateTime(2026, 12, 13, 9, 0, 0);
                });
                Ui.Click(form, "btZone");
                Assert.Equal(new[] { 1, 0, 1919 }, Column(form.hrecTabl.Get_DataTable(), "Nrec"));
                // The chart follows the narrowed table.
                Assert.Equal(3, ChartPoints(form.hrecChrt));
                form.Close();
            }
        }

        [Fact]
        public void HourlyArchiveGoesToExcel()
        {
            using (MainForm form = Ui.NewMainForm())
            {
                ReadArch(form, "btHrec");
                string file = form.ApplPathName() + "CYNENIA-2T_123456.xlsx";
                // Deleted first so that the file opened below is the one this export wrote.
                File.Delete(file);
                Ui.Click(form, "btExcel");
                Assert.Equal("Почасовой архив записан в Excel в папку " + form.ApplPathName(), Ui.Status(form));
                DataTable table = form.hrecTabl.Get_DataTable();
                using (XLWorkbook book = new XLWorkbook(file))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    // The title is in B2, the headings in row 4, and the records from row 5 on.
                    Assert.Equal("Таблица данных почасового архива CYNENIA-2T № 123456", sheet.Cell("B2").GetString());
                    Assert.Equal("Время", sheet.Cell("B4").GetString());
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        IXLRow line = sheet.Row(5 + i);
                        // Each cell must read as the table's own ToStr formatting of that row.
                        Assert.Equal(HrecTabl.NrecToStr(row), line.Cell("A").GetString());
                        Assert.Equal(HrecTabl.DateToStr(row), line.Cell("B").GetString());
                        Assert.Equal(HrecTabl.Tin1ToStr(row), line.Cell("F").GetString());
                        Assert.Equal(HrecTabl.SettToStr(row), line.Cell("J").GetString());
                    }
                    // The row past the last record is empty, so nothing extra was written.
                    Assert.True(sheet.Row(5 + table.Rows.Count).IsEmpty());
                }
                form.Close();
            }
        }

        [Fact]
        public void FailedReadKeepsTheRecordsAlreadyRead()
        {
            // a ring of 9 records, the newest 8: the first request (records 8 ... 2) is answered,
            // the second asks for record 1919, which this controller does not hold
            string data = Path.GetTempFileName();
            // The 44301 line is copied from the shared controller file, with one word changed to
            // make the ring described above.
            string state = File.ReadAllLines(Ui.Root + "/stubs/controller.txt").First(l => l.StartsWith("reg 44301 "));
            // Nine records, one per line, each with r << 11 as its second word.
            File.WriteAllLines(data, new[] { "addr 16", state.Replace(" 0005 0002 ", " 0005 0008 "), "file 1 9 16" }
                .Concat(Enumerable.Range(0, 9).Select(r => string.Format("rec 1 {0} 358D {1:X4} 2311 0001 003C 0BB8 1450 1004 FE0C 1518 0C1C 14B4 13EC 1068 0FA0 0000", r, r << 11))));
            using (StandIn standIn = new StandIn(data))
            using (MainForm form = Ui.NewMainForm(port: standIn.Port))
            {
                ReadArch(form, "btHrec");
                // The status carries MdbsCtrl's exception text after the interrupted prefix.
                Assert.Equal("Чтение архива прервано: Контроллер ответил исключением 2 на функцию 20", Ui.Status(form));
                // The seven records of the answered request stay in the table, newest first.
                Assert.Equal(new[] { 8, 7, 6, 5, 4, 3, 2 }, Column(form.hrecTabl.Get_DataTable(), "Nrec"));
                Assert.Equal(7, ChartPoints(form.hrecChrt));
                form.Close();
            }
            File.Delete(data);
        }

        [Fact]
        public void EmptyAndLaterDatedRecordsAreLeftOut()
        {
            using (HrecTabl tabl = new HrecTabl())
            {
                tabl.Init_Data(null, "Hrec");
                byte[] rec = new byte[HrecTabl.NHREC];
                BELE.int2be(rec, 0x358D, 0);
                BELE.int2be(rec, 10 << 11, 2);
                // Record 5 is kept as the newest.
                tabl.AddRecord(5, rec);
                BELE.int2be(rec, 11 << 11, 2);
                // Record 4's second word, 11 << 11, is above record 5's 10 << 11, so record 4 is
                // dropped.
                tabl.AddRecord(4, rec);
                BELE.int2be(rec, 9 << 11, 2);
                BELE.int2be(rec, 0xFFFF, 30);
                // Record 3 has a lower second word but 0xFFFF at offset 30, so it is dropped;
                // record 2, with 0 there, is kept.
                tabl.AddRecord(3, rec);
                BELE.int2be(rec, 0, 30);
                tabl.AddRecord(2, rec);
                Assert.Equal(new[] { 5, 2 }, Column(tabl.Get_DataTable(), "Nrec"));
            }
        }
    }
}
