namespace CALDAVIA
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btMdbs = new System.Windows.Forms.ToolStripButton();
            this.btPlay = new System.Windows.Forms.ToolStripButton();
            this.btStop = new System.Windows.Forms.ToolStripButton();
            this.btTrash = new System.Windows.Forms.ToolStripButton();
            this.btSett = new System.Windows.Forms.ToolStripButton();
            this.btText = new System.Windows.Forms.ToolStripButton();
            this.btZavod = new System.Windows.Forms.ToolStripButton();
            this.btTable = new System.Windows.Forms.ToolStripButton();
            this.btClock = new System.Windows.Forms.ToolStripButton();
            this.btHand = new System.Windows.Forms.ToolStripButton();
            this.btHrec = new System.Windows.Forms.ToolStripButton();
            this.btFrec = new System.Windows.Forms.ToolStripButton();
            this.btZone = new System.Windows.Forms.ToolStripButton();
            this.btExcel = new System.Windows.Forms.ToolStripButton();
            this.btSave = new System.Windows.Forms.ToolStripButton();
            this.btOpen = new System.Windows.Forms.ToolStripButton();
            this.btDisc = new System.Windows.Forms.ToolStripButton();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.lbStat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpCurr = new System.Windows.Forms.TabPage();
            this.currChrt = new CALDAVIA.CurrChrt();
            this.currBord = new CALDAVIA.CurrBord();
            this.tpSett = new System.Windows.Forms.TabPage();
            this.settBord = new CALDAVIA.SettBord();
            this.tpHrec = new System.Windows.Forms.TabPage();
            this.scHrec = new System.Windows.Forms.SplitContainer();
            this.hrecTabl = new CALDAVIA.HrecTabl();
            this.hrecChrt = new CALDAVIA.HrecChrt();
            this.tpFrec = new System.Windows.Forms.TabPage();
            this.scFrec = new System.Windows.Forms.SplitContainer();
            this.frecTabl = new CALDAVIA.FrecTabl();
            this.frecChrt = new CALDAVIA.FrecChrt();
            this.tmPoll = new System.Windows.Forms.Timer(this.components);
            this.tsMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpCurr.SuspendLayout();
            this.tpSett.SuspendLayout();
            this.tpHrec.SuspendLayout();
            this.scHrec.Panel1.SuspendLayout();
            this.scHrec.Panel2.SuspendLayout();
            this.scHrec.SuspendLayout();
            this.tpFrec.SuspendLayout();
            this.scFrec.Panel1.SuspendLayout();
            this.scFrec.Panel2.SuspendLayout();
            this.scFrec.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btMdbs,
            this.btPlay,
            this.btStop,
            this.btTrash,
            this.btSett,
            this.btText,
            this.btZavod,
            this.btTable,
            this.btClock,
            this.btHand,
            this.btHrec,
            this.btFrec,
            this.btZone,
            this.btExcel,
            this.btSave,
            this.btOpen,
            this.btDisc});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1000, 25);
            this.tsMain.TabIndex = 0;
            // 
            // btMdbs
            // 
            this.btMdbs.Image = global::CALDAVIA.Properties.Resources.gear;
            this.btMdbs.Name = "btMdbs";
            this.btMdbs.ToolTipText = "Настройки связи";
            this.btMdbs.Click += new System.EventHandler(this.btMdbs_Click);
            // 
            // btPlay
            // 
            this.btPlay.Image = global::CALDAVIA.Properties.Resources.play16;
            this.btPlay.Name = "btPlay";
            this.btPlay.ToolTipText = "Начать опрос текущего состояния";
            this.btPlay.Click += new System.EventHandler(this.btPlay_Click);
            // 
            // btStop
            // 
            this.btStop.Image = global::CALDAVIA.Properties.Resources.stop;
            this.btStop.Name = "btStop";
            this.btStop.ToolTipText = "Остановить опрос";
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // btTrash
            // 
            this.btTrash.Image = global::CALDAVIA.Properties.Resources.trash16;
            this.btTrash.Name = "btTrash";
            this.btTrash.ToolTipText = "Очистить график";
            this.btTrash.Click += new System.EventHandler(this.btTrash_Click);
            // 
            // btSett
            // 
            this.btSett.Image = global::CALDAVIA.Properties.Resources.sett;
            this.btSett.Name = "btSett";
            this.btSett.ToolTipText = "Прочитать параметры";
            this.btSett.Click += new System.EventHandler(this.btSett_Click);
            // 
            // btText
            // 
            this.btText.Image = global::CALDAVIA.Properties.Resources.text;
            this.btText.Name = "btText";
            this.btText.ToolTipText = "Параметры текстом";
            this.btText.Click += new System.EventHandler(this.btText_Click);
            // 
            // btZavod
            // 
            this.btZavod.Image = global::CALDAVIA.Properties.Resources.zavod;
            this.btZavod.Name = "btZavod";
            this.btZavod.ToolTipText = "Записать заводские параметры";
            this.btZavod.Click += new System.EventHandler(this.btZavod_Click);
            // 
            // btTable
            // 
            this.btTable.Image = global::CALDAVIA.Properties.Resources.table;
            this.btTable.Name = "btTable";
            this.btTable.ToolTipText = "Записать параметры из таблицы";
            this.btTable.Click += new System.EventHandler(this.btTable_Click);
            // 
            // btClock
            // 
            this.btClock.Image = global::CALDAVIA.Properties.Resources.clock;
            this.btClock.Name = "btClock";
            this.btClock.ToolTipText = "Установить часы";
            this.btClock.Click += new System.EventHandler(this.btClock_Click);
            // 
            // btHand
            // 
            this.btHand.Image = global::CALDAVIA.Properties.Resources.updown;
            this.btHand.Name = "btHand";
            this.btHand.ToolTipText = "Ручное управление клапаном";
            this.btHand.Click += new System.EventHandler(this.btHand_Click);
            // 
            // btHrec
            // 
            this.btHrec.Image = global::CALDAVIA.Properties.Resources.down1;
            this.btHrec.Name = "btHrec";
            this.btHrec.ToolTipText = "Прочитать почасовой архив";
            this.btHrec.Click += new System.EventHandler(this.btHrec_Click);
            // 
            // btFrec
            // 
            this.btFrec.Image = global::CALDAVIA.Properties.Resources.down2;
            this.btFrec.Name = "btFrec";
            this.btFrec.ToolTipText = "Прочитать частый архив";
            this.btFrec.Click += new System.EventHandler(this.btFrec_Click);
            // 
            // btZone
            // 
            this.btZone.Image = global::CALDAVIA.Properties.Resources.tzone;
            this.btZone.Name = "btZone";
            this.btZone.ToolTipText = "Оставить записи почасового архива во временном диапазоне";
            this.btZone.Click += new System.EventHandler(this.btZone_Click);
            // 
            // btExcel
            // 
            this.btExcel.Image = global::CALDAVIA.Properties.Resources.texcel;
            this.btExcel.Name = "btExcel";
            this.btExcel.ToolTipText = "Почасовой архив в Excel";
            this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
            // 
            // btSave
            // 
            this.btSave.Image = global::CALDAVIA.Properties.Resources.disk;
            this.btSave.Name = "btSave";
            this.btSave.ToolTipText = "Сохранить данные в файл";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btOpen
            // 
            this.btOpen.Image = global::CALDAVIA.Properties.Resources.folder;
            this.btOpen.Name = "btOpen";
            this.btOpen.ToolTipText = "Открыть файл данных";
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // btDisc
            // 
            this.btDisc.Image = global::CALDAVIA.Properties.Resources.disconnect;
            this.btDisc.Name = "btDisc";
            this.btDisc.ToolTipText = "Отключиться";
            this.btDisc.Click += new System.EventHandler(this.btDisc_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbStat});
            this.ssMain.Location = new System.Drawing.Point(0, 778);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1000, 22);
            this.ssMain.TabIndex = 2;
            // 
            // lbStat
            // 
            this.lbStat.Name = "lbStat";
            this.lbStat.Size = new System.Drawing.Size(985, 17);
            this.lbStat.Spring = true;
            this.lbStat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpCurr);
            this.tcMain.Controls.Add(this.tpSett);
            this.tcMain.Controls.Add(this.tpHrec);
            this.tcMain.Controls.Add(this.tpFrec);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 25);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(1000, 753);
            this.tcMain.TabIndex = 1;
            // 
            // tpCurr
            // 
            this.tpCurr.Controls.Add(this.currChrt);
            this.tpCurr.Controls.Add(this.currBord);
            this.tpCurr.Name = "tpCurr";
            this.tpCurr.Text = "Текущее состояние";
            this.tpCurr.UseVisualStyleBackColor = true;
            // 
            // currChrt
            // 
            this.currChrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currChrt.Name = "currChrt";
            this.currChrt.TabIndex = 1;
            // 
            // currBord
            // 
            this.currBord.Dock = System.Windows.Forms.DockStyle.Top;
            this.currBord.Name = "currBord";
            this.currBord.Size = new System.Drawing.Size(984, 409);
            this.currBord.TabIndex = 0;
            // 
            // tpSett
            // 
            this.tpSett.Controls.Add(this.settBord);
            this.tpSett.Name = "tpSett";
            this.tpSett.Text = "Параметры";
            this.tpSett.UseVisualStyleBackColor = true;
            // 
            // settBord
            // 
            this.settBord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settBord.Name = "settBord";
            this.settBord.TabIndex = 0;
            // 
            // tpHrec
            // 
            this.tpHrec.Controls.Add(this.scHrec);
            this.tpHrec.Name = "tpHrec";
            this.tpHrec.Text = "Почасовой архив";
            this.tpHrec.UseVisualStyleBackColor = true;
            // 
            // scHrec
            // 
            this.scHrec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scHrec.Name = "scHrec";
            this.scHrec.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scHrec.Panel1.Controls.Add(this.hrecTabl);
            this.scHrec.Panel2.Controls.Add(this.hrecChrt);
            this.scHrec.Size = new System.Drawing.Size(992, 727);
            this.scHrec.SplitterDistance = 360;
            this.scHrec.TabIndex = 0;
            // 
            // hrecTabl
            // 
            this.hrecTabl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hrecTabl.Name = "hrecTabl";
            this.hrecTabl.TabIndex = 0;
            // 
            // hrecChrt
            // 
            this.hrecChrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hrecChrt.Name = "hrecChrt";
            this.hrecChrt.TabIndex = 0;
            // 
            // tpFrec
            // 
            this.tpFrec.Controls.Add(this.scFrec);
            this.tpFrec.Name = "tpFrec";
            this.tpFrec.Text = "Частый архив";
            this.tpFrec.UseVisualStyleBackColor = true;
            // 
            // scFrec
            // 
            this.scFrec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFrec.Name = "scFrec";
            this.scFrec.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scFrec.Panel1.Controls.Add(this.frecTabl);
            this.scFrec.Panel2.Controls.Add(this.frecChrt);
            this.scFrec.Size = new System.Drawing.Size(992, 727);
            this.scFrec.SplitterDistance = 360;
            this.scFrec.TabIndex = 0;
            // 
            // frecTabl
            // 
            this.frecTabl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frecTabl.Name = "frecTabl";
            this.frecTabl.TabIndex = 0;
            // 
            // frecChrt
            // 
            this.frecChrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frecChrt.Name = "frecChrt";
            this.frecChrt.TabIndex = 0;
            // 
            // tmPoll
            // 
            this.tmPoll.Interval = 3000;
            this.tmPoll.Tick += new System.EventHandler(this.tmPoll_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 800);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsMain);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Регулятор отопления";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tpCurr.ResumeLayout(false);
            this.tpSett.ResumeLayout(false);
            this.tpHrec.ResumeLayout(false);
            this.scHrec.Panel1.ResumeLayout(false);
            this.scHrec.Panel2.ResumeLayout(false);
            this.scHrec.ResumeLayout(false);
            this.tpFrec.ResumeLayout(false);
            this.scFrec.Panel1.ResumeLayout(false);
            this.scFrec.Panel2.ResumeLayout(false);
            this.scFrec.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton btMdbs;
        private System.Windows.Forms.ToolStripButton btPlay;
        private System.Windows.Forms.ToolStripButton btStop;
        private System.Windows.Forms.ToolStripButton btTrash;
        private System.Windows.Forms.ToolStripButton btSett;
        private System.Windows.Forms.ToolStripButton btText;
        private System.Windows.Forms.ToolStripButton btZavod;
        private System.Windows.Forms.ToolStripButton btTable;
        private System.Windows.Forms.ToolStripButton btClock;
        private System.Windows.Forms.ToolStripButton btHand;
        private System.Windows.Forms.ToolStripButton btHrec;
        private System.Windows.Forms.ToolStripButton btFrec;
        private System.Windows.Forms.ToolStripButton btZone;
        private System.Windows.Forms.ToolStripButton btExcel;
        private System.Windows.Forms.ToolStripButton btSave;
        private System.Windows.Forms.ToolStripButton btOpen;
        private System.Windows.Forms.ToolStripButton btDisc;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel lbStat;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpCurr;
        private System.Windows.Forms.TabPage tpSett;
        private System.Windows.Forms.TabPage tpHrec;
        private System.Windows.Forms.TabPage tpFrec;
        private System.Windows.Forms.SplitContainer scHrec;
        private System.Windows.Forms.SplitContainer scFrec;
        private System.Windows.Forms.Timer tmPoll;
        internal CurrBord currBord;
        internal CurrChrt currChrt;
        internal SettBord settBord;
        internal HrecTabl hrecTabl;
        internal HrecChrt hrecChrt;
        internal FrecTabl frecTabl;
        internal FrecChrt frecChrt;
    }
}
