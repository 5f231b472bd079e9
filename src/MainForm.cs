/*
 * Builds the controller views, then drives them through mdbsCtrl: each request carries a tag, and
 * its answer arrives in mdbsCtrl_MdbsCtrlEvent, which uses that tag to pick the view to update.
 * Reading an archive is a chain of requests. ReadArch takes the newest record number from the
 * current-state table, first asking for the state under TagArch if it has not been read.
 * ReadArchNext then requests records in batches, and ArchAnswer stores each batch and asks for the
 * next, until archLeft reaches zero. The arch* fields carry the read between these calls. SaveData
 * and OpenData move the five view tables to and from one XML file.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace CALDAVIA
{
    /// <summary>
    /// The main window: the views of the controller's state, settings and archives, and the
    /// commands that read them from the controller, write it and keep them in a file.
    /// </summary>
    public partial class MainForm : Form
    {
        // тэги запросов Modbus
        private const int TagCurr = 1;      // опрос текущего состояния
        private const int TagSett = 2;      // чтение уставок
        private const int TagWrite = 3;     // любая запись
        /// <summary>
        /// Its answer refreshes the state table and, on success, re-enters ReadArch, which needs
        /// the newest record number that table now holds.
        /// </summary>
        private const int TagArch = 4;      // текущее состояние перед чтением архива
        private const int TagHrec = 5;      // записи почасового архива
        private const int TagFrec = 6;      // записи частого архива

        private readonly Properties.Settings sets = Properties.Settings.Default;
        private readonly MdbsCtrl mdbsCtrl;
        /// <summary>
        /// Set by PollCurr and cleared when a TagCurr answer arrives, so timer ticks do not stack
        /// state requests.
        /// </summary>
        private bool currBusy;              // запрос опроса еще не выполнен
        /// <summary>
        /// Kept so a failed write or archive read can show the reason in the status line.
        /// </summary>
        private string lastMess = "";

        // чтение архива: файл, записи последнего запроса, следующая запись, сколько осталось
        private int archFile;
        /// <summary>
        /// Record numbers of the batch in flight, in request order; ArchAnswer pairs the i-th
        /// returned record with archRecs[i].
        /// </summary>
        private int[] archRecs;
        /// <summary>
        /// Counts down through the ring and wraps from 0 to NRECS - 1.
        /// </summary>
        private int archNext;
        private int archLeft;

        /// <summary>
        /// The table names passed to Init_Data are the names SaveData writes and OpenData looks
        /// for.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            currBord.Init_Data(this, "Curr");
            currChrt.Init_Data(this, "Chrt");
            settBord.Init_Data(this, "Sett");
            hrecTabl.Init_Data(this, "Hrec");
            frecTabl.Init_Data(this, "Frec");
            currChrt.SetChrtChk(sets.CurrChk);
            hrecChrt.SetChrtChk(sets.HrecChk);
            frecChrt.SetChrtChk(sets.FrecChk);

            mdbsCtrl = new MdbsCtrl(this);
            mdbsCtrl.MdbsCtrlEvent += mdbsCtrl_MdbsCtrlEvent;
            mdbsCtrl.MdbsMessEvent += mdbsCtrl_MdbsMessEvent;
            ApplySettings();
        }

        /// <summary>
        /// The program's folder, with a trailing separator.
        /// </summary>
        public string ApplPathName()
        {
            // For example, an assembly at C:\App\x.exe gives C:\App\ (on Windows).
            return Path.GetDirectoryName(typeof(MainForm).Assembly.Location) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Writes one register, then reads the settings again.
        /// </summary>
        public void SetSingle(int reg, int val)
        {
            // The read-back is queued right after the write, so the settings view shows what the
            // controller holds once the TagSett answer arrives.
            mdbsCtrl.WriteReg(TagWrite, reg, val);
            ReadSett();
        }

        /// <summary>
        /// Writes bytes.Length / 2 registers from reg, then reads the settings again.
        /// </summary>
        public void SetMultiply(int reg, byte[] bytes)
        {
            mdbsCtrl.WriteRegs(TagWrite, reg, bytes);
            ReadSett();
        }

        private void ApplySettings()
        {
            // Used at start and again after the connection dialog is accepted.
            mdbsCtrl.Port = sets.Port;
            mdbsCtrl.Bode = sets.Bode;
            mdbsCtrl.Tout = sets.Tout;
            mdbsCtrl.Addr = sets.Addr;
            mdbsCtrl.Mode = sets.Mode;
            mdbsCtrl.Open = sets.Open;
        }

        private void ReadSett()
        {
            mdbsCtrl.ReadRegs(TagSett, ID.Sett, SettBord.NBYTES / 2);
        }

        private void PollCurr()
        {
            // A tick while the previous poll is still unanswered does nothing.
            if (currBusy) return;
            currBusy = true;
            // Registers are two bytes each, hence NBYTES / 2.
            mdbsCtrl.ReadRegs(TagCurr, ID.Curr, CurrBord.NBYTES / 2);
        }

        private void ShowMess(string mess)
        {
            new MessForm(mess, false).ShowDialog(this);
        }

        ///-----------------------------------------------------------------
        private void mdbsCtrl_MdbsMessEvent(object sender, MdbsMessEventArg e)
        {
            lastMess = e.Message;
            lbStat.Text = e.Message;
        }

        private void mdbsCtrl_MdbsCtrlEvent(object sender, MdbsCtrlEventsArg e)
        {
            // Archive answers are byte[][], so bytes is null for them and ArchAnswer casts the
            // answer itself.
            byte[] bytes = e.AnswerObject as byte[];
            switch (e.Tag)
            {
                case TagCurr:
                    // Cleared before anything else, so the next tick can poll again even after a
                    // failed answer.
                    currBusy = false;
                    currBord.From_Bytes(e.NotError, bytes);
                    currChrt.From_Bytes(e.NotError, bytes);
                    break;
                case TagSett:
                    settBord.From_Bytes(e.NotError, bytes);
                    break;
                case TagWrite:
                    lbStat.Text = e.NotError ? "Записано в контроллер" : "Запись не выполнена: " + lastMess;
                    break;
                case TagArch:
                    currBord.From_Bytes(e.NotError, bytes);
                    // archFile was saved by the ReadArch call that made this request, so the read
                    // resumes with the same archive.
                    if (e.NotError) ReadArch(archFile);
                    else lbStat.Text = "Архив не прочитан: " + lastMess;
                    break;
                case TagHrec:
                case TagFrec:
                    ArchAnswer(e);
                    break;
            }
        }

        ///-----------------------------------------------------------------
        /// <summary>
        /// Reads a whole archive ring from its newest record (the Hrec or Frec word of the
        /// current state) backwards.
        /// </summary>
        private void ReadArch(int file)
        {
            archFile = file;
            // Before the state is read, the cell is not an int, so "as int?" yields null.
            DataRow curr = currBord.Get_DataTable().Rows[0];
            int? newest = curr[file == ID.Hrec ? "Hrec" : "Frec"] as int?;
            if (!newest.HasValue)
            {
                // текущее состояние еще не прочитано
                mdbsCtrl.ReadRegs(TagArch, ID.Curr, CurrBord.NBYTES / 2);
                return;
            }
            if (file == ID.Hrec)
            {
                hrecTabl.Clear();
                // A full read covers the whole ring, NRECS records.
                archLeft = HrecTabl.NRECS;
            }
            else
            {
                frecTabl.Clear();
                archLeft = FrecTabl.NRECS;
            }
            archNext = newest.Value;
            ReadArchNext();
        }

        private void ReadArchNext()
        {
            int nrecs = (archFile == ID.Hrec) ? HrecTabl.NRECS : FrecTabl.NRECS;
            int nhrec = (archFile == ID.Hrec) ? HrecTabl.NHREC : FrecTabl.NHREC;
            // сколько записей помещается в один ответ
            int[] recs = new int[Math.Min(archLeft, 240 / (nhrec + 2))];
            // Batch size example: with nhrec = 10 it is 240 / 12 = 20 records; the last batch is
            // smaller when archLeft is below that.
            for (int i = 0; i < recs.Length; i++)
            {
                recs[i] = archNext;
                // Walks backwards from the newest record: with nrecs = 100 and newest 1, the
                // numbers are 1, 0, 99, 98 and so on.
                archNext = (archNext == 0) ? nrecs - 1 : archNext - 1;
            }
            // Reduced when the request goes out, so ArchAnswer can tell whether another batch is
            // due.
            archLeft -= recs.Length;
            archRecs = recs;
            mdbsCtrl.ReadRecords(archFile == ID.Hrec ? TagHrec : TagFrec, archFile, recs, nhrec);
        }

        private void ArchAnswer(MdbsCtrlEventsArg e)
        {
            bool hrec = (e.Tag == TagHrec);
            int nrecs = hrec ? HrecTabl.NRECS : FrecTabl.NRECS;
            byte[][] recs = e.AnswerObject as byte[][];
            if (e.NotError)
            {
                // recs[i] is the answer for the record number requested at the same position.
                for (int i = 0; i < recs.Length; i++)
                {
                    if (hrec) hrecTabl.AddRecord(archRecs[i], recs[i]);
                    else frecTabl.AddRecord(archRecs[i], recs[i]);
                }
            }
            // On failure no further request goes out; records already stored stay, and the chart
            // below is rebuilt from them.
            if (e.NotError && archLeft > 0)
            {
                // nrecs - archLeft counts the records requested so far: with 100 records and
                // batches of 20, the first answer shows 20 of 100.
                lbStat.Text = String.Format("Чтение архива: {0} из {1}", nrecs - archLeft, nrecs);
                ReadArchNext();
                return;
            }
            lbStat.Text = e.NotError ? "Архив прочитан" : "Чтение архива прервано: " + lastMess;
            if (hrec) hrecChrt.NewChartData(hrecTabl.Get_DataTable());
            else frecChrt.NewChartData(frecTabl.Get_DataTable());
        }

        ///-----------------------------------------------------------------
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Opens the connection dialog at first show when the stored settings fail
            // MdbsForm.IsValid.
            if (!MdbsForm.IsValid(sets.Port, sets.Bode, sets.Tout, sets.Addr)) btMdbs_Click(sender, e);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling stops and the port closes before the chart choices are stored and the
            // settings are saved.
            tmPoll.Stop();
            mdbsCtrl.Close();
            sets.CurrChk = currChrt.GetChrtChk();
            sets.HrecChk = hrecChrt.GetChrtChk();
            sets.FrecChk = frecChrt.GetChrtChk();
            sets.Save();
        }

        private void btMdbs_Click(object sender, EventArgs e)
        {
            MdbsForm mf = new MdbsForm(sets.Port, sets.Bode, sets.Tout, sets.Addr, sets.Mode);
            // The dialog accepts with DialogResult.Yes, not OK.
            if (DialogResult.Yes == mf.ShowDialog(this))
            {
                // The old connection is closed before the new settings are stored and applied.
                mdbsCtrl.Close();
                sets.Port = mf.Get_Port();
                sets.Bode = mf.Get_Bode();
                sets.Tout = mf.Get_Tout();
                sets.Addr = mf.Get_Addr();
                sets.Mode = mf.Get_Mode();
                sets.Open = mf.Get_Open();
                sets.Save();
                ApplySettings();
            }
        }

        private void btDisc_Click(object sender, EventArgs e)
        {
            tmPoll.Stop();
            mdbsCtrl.Close();
            lbStat.Text = "Порт закрыт";
        }

        private void btPlay_Click(object sender, EventArgs e)
        {
            tmPoll.Start();
            PollCurr();
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            tmPoll.Stop();
        }

        private void tmPoll_Tick(object sender, EventArgs e)
        {
            PollCurr();
        }

        private void btTrash_Click(object sender, EventArgs e)
        {
            currChrt.Clear_Data();
        }

        private void btSett_Click(object sender, EventArgs e)
        {
            ReadSett();
        }

        private void btText_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, settBord.TextParam(), "параметры");
        }

        private void btZavod_Click(object sender, EventArgs e)
        {
            WriteTable(true);
        }

        private void btTable_Click(object sender, EventArgs e)
        {
            WriteTable(false);
        }

        private void WriteTable(bool bIsDefault)
        {
            string conf = settBord.Get_Conf();
            // Falls back to the configuration from the current state when the settings view
            // returns an empty string.
            if (conf == "") conf = currBord.Get_Conf();
            if (DialogResult.Yes == new ConfForm(conf, bIsDefault).ShowDialog(this))
            {
                // Factory values are built from conf alone, while the other branch takes the
                // table's values. Either way the block is written from ID.Sett and then read back
                // by SetMultiply.
                SetMultiply(ID.Sett, bIsDefault ? SettBord.DefaultBytes(conf) : settBord.TableBytes(conf));
            }
        }

        private void btClock_Click(object sender, EventArgs e)
        {
            TimeForm tf = new TimeForm();
            if (DialogResult.Yes == tf.ShowDialog(this))
            {
                // Unlike SetSingle and SetMultiply, this write is not followed by a settings read.
                mdbsCtrl.WriteRegs(TagWrite, ID.Time, tf.Get_TextBytes());
            }
        }

        private void btHand_Click(object sender, EventArgs e)
        {
            // The upper limit is ten times the run time, as the Hand register counts tenths of a
            // second.
            HandForm hf = new HandForm(0, 10 * currBord.Get_Trun());
            if (DialogResult.Yes == hf.ShowDialog(this))
            {
                mdbsCtrl.WriteReg(TagWrite, ID.Hand, hf.Hand);
            }
        }

        private void btHrec_Click(object sender, EventArgs e)
        {
            ReadArch(ID.Hrec);
        }

        private void btFrec_Click(object sender, EventArgs e)
        {
            ReadArch(ID.Frec);
        }

        private void btZone_Click(object sender, EventArgs e)
        {
            // The table is filtered first, and the chart is then redrawn from what is left.
            hrecTabl.Zone_Update();
            hrecChrt.NewChartData(hrecTabl.Get_DataTable());
        }

        private void btExcel_Click(object sender, EventArgs e)
        {
            // The status text names the program folder as the place the Excel file is written.
            lbStat.Text = hrecTabl.ToExcel(currBord.Get_Numb())
                ? "Почасовой архив записан в Excel в папку " + ApplPathName()
                : "Почасовой архив не записан в Excel";
        }

        ///-----------------------------------------------------------------
        private void btSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Файлы данных (*.xml)|*.xml";
            if (DialogResult.OK == sfd.ShowDialog(this)) SaveData(sfd.FileName);
        }

        private void btOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Файлы данных (*.xml)|*.xml|Все файлы (*.*)|*.*";
            if (DialogResult.OK == ofd.ShowDialog(this)) OpenData(ofd.FileName);
        }

        /// <summary>
        /// The five tables with their schema in one XML file.
        /// </summary>
        internal void SaveData(string fileName)
        {
            // The table names set through Init_Data become the element names that OpenData checks.
            DataSet ds = new DataSet("CALDAVIA");
            ds.Tables.Add(currBord.Get_DataTable());
            ds.Tables.Add(settBord.Get_DataTable());
            ds.Tables.Add(currChrt.Get_DataTable());
            ds.Tables.Add(hrecTabl.Get_DataTable());
            ds.Tables.Add(frecTabl.Get_DataTable());
            try
            {
                // WriteSchema keeps the column types, so ReadSchema can restore int columns, and
                // the "is int" test on Conf below depends on that.
                ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
                lbStat.Text = "Данные сохранены в " + fileName;
            }
            catch (Exception ex)
            {
                ShowMess("Файл не записан:\r\n" + ex.Message);
            }
        }

        internal void OpenData(string fileName)
        {
            DataSet ds = new DataSet();
            try
            {
                ds.ReadXml(fileName, XmlReadMode.ReadSchema);
            }
            catch (Exception ex)
            {
                ShowMess("Файл не прочитан:\r\n" + fileName + "\r\n" + ex.Message);
                return;
            }
            foreach (string name in new string[] { "Curr", "Sett", "Chrt", "Hrec", "Frec" })
            {
                // All five tables must be present, and Curr and Sett must each have a row, because
                // their first rows are read; Chrt, Hrec and Frec may be empty.
                if (!ds.Tables.Contains(name) || (ds.Tables[name].Rows.Count == 0 && (name == "Curr" || name == "Sett")))
                {
                    ShowMess("Это не файл данных:\r\n" + fileName);
                    return;
                }
            }
            DataTable curr = ds.Tables["Curr"];
            // состояние, которое не было прочитано, дает пустое табло
            if (curr.Rows[0]["Conf"] is int) currBord.From_DataTable(curr);
            else currBord.From_Bytes(false, null);
            settBord.From_DataTable(ds.Tables["Sett"]);
            currChrt.From_DataTable(ds.Tables["Chrt"]);
            hrecTabl.From_DataTable(ds.Tables["Hrec"]);
            // Each chart is redrawn from its table only after that table is loaded.
            hrecChrt.NewChartData(hrecTabl.Get_DataTable());
            frecTabl.From_DataTable(ds.Tables["Frec"]);
            frecChrt.NewChartData(frecTabl.Get_DataTable());
            lbStat.Text = "Открыт файл " + fileName;
        }
    }
}
