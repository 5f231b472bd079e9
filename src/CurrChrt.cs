/*
 * Plots four integer series as step lines against sample index, one sample per row, with each row
 * stamped with hour, minute and second. Init_Data must run first because it creates the DataTable
 * schema that From_Bytes and Clear_Data write to. From_Bytes appends one live sample, and
 * From_DataTable replaces everything; both keep dataTable and DataList one entry per row, reset
 * the visible window Xmin..Xmax to the full range and call MakeChartData. MakeChartData recomputes
 * Y limits and X label spacing and then invalidates, so OnPaint draws from that shared state.
 * Zoom, shift, marker and legend actions from keys, the wheel, the mouse and the context menu all
 * change the window or the marker and then repaint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace CALDAVIA
{
    public class CurrChrt : UserControl
    {
        /// <summary>
        /// Sentinel for a missing reading: limits, lines and marker values only use values strictly
        /// greater than this, and From_Bytes stores it in all four slots when a read fails.
        /// </summary>
        const int TERR = -6400;
        /// <summary>
        /// Pixel margins around the plot area ChartPA; the bottom margin holds the time labels
        /// drawn under the plot and the left margin holds the Y labels.
        /// </summary>
        const int MarginL = 40;
        const int MarginR = 40;
        const int MarginT = 5;
        const int MarginB = 20;
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip context;
        private MainForm mainForm;
        private DataTable dataTable;

        /// <summary>
        /// Visibility flag, colour and legend caption per series; index i matches tt[i], in the
        /// order TS, T1, T2, TA used when rows are read.
        /// </summary>
        private bool[] chkBoxs = new bool[4];
        private Color[] clrBoxs = new Color[4];
        private string[] txtBoxs = new string[4];

        /// <summary>
        /// One entry per row of dataTable, in the same order; every drawing and scaling loop
        /// indexes it with Xmin..Xmax.
        /// </summary>
        private List<ChrtData> DataList = new List<ChrtData>();
        /// <summary>
        /// Initial legend box two pixels inside the plot's top-left corner; its height of 84 fits
        /// the four legend rows drawn 21 px apart.
        /// </summary>
        private RectangleF RectLegend = new RectangleF(MarginL + 2, MarginT + 2, 46, 84);
        private bool IsLegend = true;
        private RectangleF ChartPA = new RectangleF();
        /// <summary>
        /// Hit rectangles of the four legend dots, rebuilt on each legend paint; UpdateCheckBoxes
        /// reads them, so they stay empty until the legend has been painted once.
        /// </summary>
        private List<RectangleF> LegendRect = new List<RectangleF>();
        private Point PointLegendCaptured = new Point();
        private Point PointDown;
        /// <summary>
        /// Visible window as DataList indexes: Xmin is inclusive and Xmax is exclusive.
        /// </summary>
        private int Xmin;
        private int Xmax;
        /// <summary>
        /// SC is the number of visible samples, and SCf holds the same value as a float for pixel
        /// scaling; SC of 0 makes OnPaint skip all data drawing.
        /// </summary>
        private int SC;
        private float SCf;
        /// <summary>
        /// Y range and grid step in raw units; displayed values are these divided by 100.
        /// </summary>
        private int YMax;
        private int YMin;
        private float YDf;
        private int YTick;
        /// <summary>
        /// Index of the first labelled sample and the number of samples between labels, both set by
        /// UpdateXTick.
        /// </summary>
        private int StartXTick;
        private int EveryXTick;
        private bool IsLegendCaptured;
        /// <summary>
        /// Index into DataList of the sample under the marker line; the marker and drag handlers
        /// keep it between Xmin and Xmax - 1.
        /// </summary>
        private int MarkerX;
        private bool IsMarkerEnable;
        private bool IsMarkerCaptured;

        /// <summary>
        /// Disposing the components container also disposes the context menu created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the seven-item context menu and wires the mouse, key and size events; MouseWheel
        /// is subscribed separately in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.context.SuspendLayout();
            this.SuspendLayout();
            //
            // context
            //
            this.context.BackColor = System.Drawing.Color.WhiteSmoke;
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem1,
            toolStripMenuItem2,
            toolStripMenuItem3,
            toolStripMenuItem4,
            toolStripMenuItem5,
            toolStripMenuItem6,
            toolStripMenuItem7});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(181, 178);
            //
            // toolStripMenuItem1
            //
            toolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem1.Image = Properties.Resources.Plus16;
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem1.Text = "увеличить \"+\"";
            toolStripMenuItem1.Click += new System.EventHandler(this.tsZoomIn_Click);
            //
            // toolStripMenuItem2
            //
            toolStripMenuItem2.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem2.Image = Properties.Resources.Minus16;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem2.Text = "уменьшить\"-\"";
            toolStripMenuItem2.Click += new System.EventHandler(this.tsZoomOut_Click);
            //
            // toolStripMenuItem3
            //
            toolStripMenuItem3.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem3.Image = Properties.Resources.SHorz16;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem3.Text = "полный размер";
            toolStripMenuItem3.Click += new System.EventHandler(this.tsExpand_Click);
            //
            // toolStripMenuItem4
            //
            toolStripMenuItem4.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem4.Image = Properties.Resources.AL16;
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem4.Text = "влево \"←\"";
            toolStripMenuItem4.Click += new System.EventHandler(this.tsLeft_Click);
            //
            // toolStripMenuItem5
            //
            toolStripMenuItem5.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem5.Image = Properties.Resources.AR16;
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem5.Text = "вправо \"→\"";
            toolStripMenuItem5.Click += new System.EventHandler(this.tsRight_Click);
            //
            // toolStripMenuItem6
            //
            toolStripMenuItem6.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem6.Image = Properties.Resources.info16;
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem6.Text = "маркер \"Enter\" \"↑↓\"";
            toolStripMenuItem6.Click += new System.EventHandler(this.tsMarker_Click);
            //
            // toolStripMenuItem7
            //
            toolStripMenuItem7.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem7.Image = Properties.Resources.Ok16;
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Padding = new System.Windows.Forms.Padding(0);
            toolStripMenuItem7.Size = new System.Drawing.Size(180, 20);
            toolStripMenuItem7.Text = "легенда";
            toolStripMenuItem7.Click += new System.EventHandler(this.tsLegend_Click);
            //
            // CurrChrt
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ContextMenuStrip = this.context;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CurrChrt";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Chart_PreviewKeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Chart_KeyDown);
            this.SizeChanged += new System.EventHandler(this.ChartControl_SizeChanged);
            this.context.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Packs the visibility flags into bits, with bit i for series i; for example, only series
        /// 0 and 2 visible gives 1 | 4 = 5.
        /// </summary>
        public int GetChrtChk()
        {
            int rslt = 0;
            int bit = 1;
            for (int i = 0; i < 4; i++)
            {
                if (chkBoxs[i]) rslt |= bit;
                bit <<= 1;
            }
            return rslt;
        }

        /// <summary>
        /// Reverse of GetChrtChk: only the low four bits are read and higher bits are ignored.
        /// </summary>
        public void SetChrtChk(int chk)
        {
            int bit = 1;
            for (int i = 0; i < 4; i++)
            {
                chkBoxs[i] = (chk & bit) != 0;
                bit <<= 1;
            }
        }

        /// <summary>
        /// Starts with all four series visible and a fixed colour and caption per index; the paint
        /// styles route all drawing through OnPaint into a back buffer.
        /// </summary>
        public CurrChrt()
        {
            for (int i = 0; i < 4; i++)
            {
                chkBoxs[i] = true;
            }
            clrBoxs[0] = Color.Black; txtBoxs[0] = "Tзд";
            clrBoxs[1] = Color.Blue; txtBoxs[1] = "T1";
            clrBoxs[2] = Color.DarkOrange; txtBoxs[2] = "T2";
            clrBoxs[3] = Color.Green; txtBoxs[3] = "Tнв";
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            MouseWheel += Chart_MouseWheel;
        }

        /// <summary>
        /// Returns a copy, so changes the caller makes never reach the table behind the chart.
        /// </summary>
        public DataTable Get_DataTable()
        {
            return dataTable.Copy();
        }

        /// <summary>
        /// Empties the rows but keeps the columns; ClearList sets Xmin and Xmax to 0, so SC becomes
        /// 0 and only the frame and legend are painted.
        /// </summary>
        public void Clear_Data()
        {
            dataTable.Rows.Clear();
            ClearList();
            MakeChartData();
        }

        /// <summary>
        /// Creates seven int columns: HH, MM and SS for the time, then one per series;
        /// MappingType.Attribute makes them XML attributes when the table is serialised.
        /// </summary>
        public void Init_Data(MainForm form, string tableName)
        {
            mainForm = form;
            dataTable = new DataTable(tableName);
            dataTable.Columns.Add(new DataColumn("HH", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("MM", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("SS", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TS", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T1", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T2", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TA", typeof(int), null, MappingType.Attribute));
            dataTable.Rows.Clear();
        }

        /// <summary>
        /// Resets the window, the marker and both drag states; series visibility and dataTable are
        /// left as they are.
        /// </summary>
        private void ClearList()
        {
            DataList.Clear();
            Xmin = 0;
            Xmax = 0;
            MarkerX = 0;
            IsMarkerEnable = false;
            IsLegendCaptured = false;
            IsMarkerCaptured = false;
        }

        /// <summary>
        /// Works on a copy of the table, so later edits to the source don't affect the chart; each
        /// cell is cast to int, so a DBNull or non-int value throws InvalidCastException. Ends by
        /// showing every row.
        /// </summary>
        public void From_DataTable(DataTable table)
        {
            dataTable = table.Copy();
            ClearList();
            int[] tt;
            foreach (DataRow row in dataTable.Rows)
            {
                tt = new int[4];
                tt[0] = (int)row["TS"];
                tt[1] = (int)row["T1"];
                tt[2] = (int)row["T2"];
                tt[3] = (int)row["TA"];
                DataList.Add(new ChrtData(tt,
                    (int)row["HH"],
                    (int)row["MM"],
                    (int)row["SS"], false));
            }
            Xmin = 0;
            Xmax = DataList.Count;
            MakeChartData();
        }

        /// <summary>
        /// The time stamp comes from the local clock when the call is made, not from the bytes.
        /// </summary>
        public void From_Bytes(bool NotError, byte[] bbb)
        {
            DataRow row = dataTable.NewRow();
            DateTime dt = DateTime.Now;
            int hh = dt.Hour;
            int mm = dt.Minute;
            int ss = dt.Second;
            row["HH"] = hh;
            row["MM"] = mm;
            row["SS"] = ss;
            // On a failed read all four stay TERR, and the row is still added, so the lines show a
            // gap at that sample.
            int[] tt = new int[] { TERR, TERR, TERR, TERR };
            if (NotError)
            {
                // Series are read through BELE.be2i16 at byte offsets 26, 16, 18 and 24, stored in
                // tt order TS, T1, T2, TA.
                tt[0] = BELE.be2i16(bbb, 26);
                tt[1] = BELE.be2i16(bbb, 16);
                tt[2] = BELE.be2i16(bbb, 18);
                tt[3] = BELE.be2i16(bbb, 24);
            }
            row["TS"] = tt[0];
            row["T1"] = tt[1];
            row["T2"] = tt[2];
            row["TA"] = tt[3];
            dataTable.Rows.Add(row);
            DataList.Add(new ChrtData(tt, hh, mm, ss, false));
            // Each new sample resets the window to the full range, so a zoom or shift lasts only
            // until the next sample arrives.
            Xmin = 0;
            Xmax = DataList.Count;
            MakeChartData();
        }

        /// <summary>
        /// Order matters: UpdateYLimits sets SC, which UpdateXTick reads to choose the label
        /// spacing.
        /// </summary>
        private void MakeChartData()
        {
            UpdateYLimits();
            UpdateXTick();
            Invalidate();
        }

        /// <summary>
        /// Scans only the visible window and only checked series, skipping missing values, then
        /// picks a grid step from the span. Example: min 1850, max 2430 gives a span of 580, so dY
        /// is 100; since 580 &gt; 200, YMax = 2480, YMin = 1800 and YTick = 100.
        /// </summary>
        private void UpdateYLimits()
        {
            SC = Xmax - Xmin;
            SCf = SC;
            int XMAX = TERR;
            int XMIN = 25000;
            int x = TERR;
            for (int i = Xmin; i < Xmax; i++)
            {
                ChrtData cd = DataList[i];
                for (int j = 3; j >= 0; j--)
                {
                    x = cd.tt[j];
                    if ((x > TERR) && chkBoxs[j])
                    {
                        if (x < XMIN) XMIN = x;
                        if (x > XMAX) XMAX = x;
                    }
                }
            }
            int dY = 10;
            int cnd = XMAX - XMIN;
            if (cnd <= 200)
            {
                dY = 20;
            }
            else if (cnd <= 500)
            {
                dY = 50;
            }
            else if (cnd <= 1000)
            {
                dY = 100;
            }
            else if (cnd <= 3000)
            {
                dY = 200;
            }
            else if (cnd <= 5000)
            {
                dY = 500;
            }
            else
            {
                dY = 1000;
            }
            // Spans up to 200 get a fixed 100 of padding on each side instead of half a step; for
            // example, 2000..2100 gives YMin 1900, YMax 2200 and YTick 20.
            if (cnd > 200)
            {
                YMax = XMAX + dY / 2;
                YMin = XMIN - dY / 2;
            }
            else
            {
                YMax = XMAX + 100;
                YMin = XMIN - 100;
            }
            YDf = YMax - YMin;
            YTick = dY;
        }

        /// <summary>
        /// Chooses the label spacing from SC, counting one sample as one second; for example, SC =
        /// 300 falls in the 480 branch, so minTk = 1 and EveryXTick = 60.
        /// </summary>
        private void UpdateXTick()
        {
            int secTk=0;
            int minTk=0;
            int chrTk=0;
            if (SC <= 20)
            {
                secTk = 2;
            }
            else if (SC <= 30)
            {
                secTk = 5;
            }
            else if (SC <= 60)
            {
                secTk = 10;
            }
            else if (SC <= 120)
            {
                secTk = 20;
            }
            else if (SC <= 240)
            {
                secTk = 30;
            }
            else if (SC <= 480)
            {
                minTk = 1;
            }
            else if (SC <= 960)
            {
                minTk = 2;
            }
            else if (SC <= 1800)
            {
                minTk = 5;
            }
            else if (SC <= 2400)
            {
                minTk = 10;
            }
            else if (SC <= 3600)
            {
                minTk = 15;
            }
            else if (SC <= 7200)
            {
                minTk = 20;
            }
            else if (SC <= 10800)
            {
                minTk = 30;
            }
            else if (SC <= 14400)
            {
                chrTk = 1;
            }
            else 
            {
                chrTk = 2;
            }
            EveryXTick = chrTk*3600+minTk*60+secTk;
            bool isXTick = false;
            int cnt = Xmax - Xmin;
            // Finds the first visible sample whose time sits on the chosen boundary (a whole hour,
            // minute or second multiple) and stores its index; if none matches, StartXTick keeps
            // its previous value.
            for (int i = Xmin; i < Xmax; i++)
            {
                ChrtData cd = DataList[i];
                if (chrTk > 0)
                {
                    if (((cd.hh % chrTk) == 0) && (cd.mm == 0) && (cd.ss == 0))
                    {
                        StartXTick = i;
                        break;
                    }
                }
                else if (minTk > 0)
                {
                    if (((cd.mm % minTk) == 0) && (cd.ss == 0))
                    {
                        StartXTick = i;
                        break;
                    }
                }
                else if ((cd.ss % secTk) == 0)
                {
                    StartXTick = i;
                    break;
                }
                // For the samples passed over before the match, windows under 30 samples set cd.xx
                // true from the first second divisible by 5 onward, and the entry is stored back
                // into DataList.
                int ss = DataList[i].ss;
                if (cnt < 30 && (ss % 5) == 0)
                {
                    isXTick = true;
                }
                cd.xx = isXTick;
                DataList[i] = cd;
            }
        }

        /// <summary>
        /// Shows every sample again and recomputes the scales.
        /// </summary>
        private void Expand()
        {
            Xmin = 0;
            Xmax = DataList.Count;
            MakeChartData();
        }

        /// <summary>
        /// Halves the window around the marker when it is shown, otherwise around the middle, and
        /// only when more than 16 samples are visible. Example: window 0..100 with no marker gives
        /// cnt 100 and centre 50, so the result is 25..75; with centre 95 it gives 70..120, which
        /// is clamped back to 50..100.
        /// </summary>
        private void ZoomIn()
        {
            int cnt = Xmax - Xmin;
            if (cnt > 16)
            {
                int center = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = center - cnt / 4;
                if (Xmin < 0) Xmin = 0;
                Xmax = Xmin + cnt / 2;
                if (Xmax > DataList.Count)
                {
                    Xmax = DataList.Count;
                    Xmin = Xmax - cnt / 2;
                }
                MakeChartData();
            }
        }

        /// <summary>
        /// Doubles the window around the same centre, and falls back to the full range when double
        /// the width exceeds the data. Example: 25..75 of 100 gives cnt 50 and centre 50, so the
        /// result is 0..100.
        /// </summary>
        private void ZoomOut()
        {
            int cnt = Xmax - Xmin;
            int len = DataList.Count;
            if (2 * cnt <= len)
            {
                int center = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = center - cnt;
                if (Xmin < 0) Xmin = 0;
                Xmax = Xmin + cnt + cnt;
                if (Xmax > len)
                {
                    Xmax = len;
                    Xmin = len-cnt-cnt;
                }
            }
            else
            {
                Xmin = 0;
                Xmax = len;
            }
            MakeChartData();
        }

        /// <summary>
        /// Moves the window one sample earlier and pulls the marker back inside if it falls off the
        /// right edge.
        /// </summary>
        private void ShiftLeft()
        {
            if (Xmin > 0)
            {
                Xmin--;
                Xmax--;
                if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                MakeChartData();
            }
        }

        /// <summary>
        /// Moves the window one sample later and pushes the marker inside if it falls off the left
        /// edge.
        /// </summary>
        private void ShiftRight()
        {
            if (Xmax < DataList.Count)
            {
                Xmin++;
                Xmax++;
                if (MarkerX < Xmin) MarkerX = Xmin;
                MakeChartData();
            }
        }

        /// <summary>
        /// Puts the legend back two pixels inside the plot's top-left corner.
        /// </summary>
        private void RectLegend_TopLeft()
        {
            RectLegend.X = MarginL + 2;
            RectLegend.Y = MarginT + 2;
        }

        /// <summary>
        /// Maps a sample index and a raw value to pixels, with Xmin at the left edge and Xmax at
        /// the right, and the Y axis inverted because screen Y grows downward. Example: ChartPA.X
        /// 40, Width 400, Xmin 0, SCf 100 puts index 50 at X = 40 + 50*400/100 = 240.
        /// </summary>
        private PointF Chart2D(int x, int y)
        {
            PointF ppt = new PointF();
            ppt.X = ChartPA.X + (x - Xmin) * ChartPA.Width / SCf;
            ppt.Y = ChartPA.Bottom - (y - YMin) * ChartPA.Height / (YMax - YMin);
            return ppt;
        }

        /// <summary>
        /// Draws step lines: each sample is a horizontal segment from its index to the next, plus a
        /// vertical joint from the previous value of that series. xx holds that previous value, and
        /// it is reset to TERR on a missing or hidden sample so the line breaks there. Series go
        /// from 3 down to 0, so series 0 is drawn last and lies on top.
        /// </summary>
        private void DrawChart(Graphics g)
        {
            int[] xx = new int[] {TERR, TERR, TERR, TERR};
            int y = TERR;
            for (int hu = Xmin; hu < Xmax; hu++)
            {
                ChrtData cd = DataList[hu];
                for (int i = 3; i >= 0; i--)
                {
                    y = cd.tt[i];
                    if (chkBoxs[i] && y > TERR)
                    {
                        using (Pen pen = new Pen(clrBoxs[i], 2.5F))
                        {
                            if (xx[i] > TERR) g.DrawLine(pen, Chart2D(hu, xx[i]), Chart2D(hu, y));
                            g.DrawLine(pen, Chart2D(hu, y), Chart2D(hu + 1, y));
                        }
                        xx[i] = y;
                    }
                    else xx[i] = TERR;
                }
            }
        }

        private void DrawXTick(Graphics g)
        {
            int cnt = 0;
            for (int i = Xmin; i < Xmax; i++)
            {
                ChrtData cd = DataList[i];
                // cnt counts samples since the last label and restarts at StartXTick, so labels
                // fall at StartXTick, StartXTick + EveryXTick and so on; samples before StartXTick
                // are never labelled.
                if (i == StartXTick) cnt = 0;
                if ((i >= StartXTick) && (cnt == 0))
                {
                    using (Pen pen = new Pen(Color.LightGray, 1))
                    using (StringFormat form = new StringFormat())
                    {
                        pen.DashStyle = DashStyle.Dash;
                        g.DrawLine(pen, Chart2D(i, YMax), Chart2D(i, YMin));
                        form.Alignment = StringAlignment.Center;
                        // Drawn centred at the plot's bottom edge, so the text hangs into the
                        // bottom margin.
                        g.DrawString(String.Format("{0:D2}:{1:D2}:{2:D2}", cd.hh, cd.mm, cd.ss),
                                     Font, Brushes.Black, Chart2D(i, YMin), form);
                    }
                }
                if (++cnt >= EveryXTick) cnt = 0;
            }
        }

        /// <summary>
        /// Grid lines sit on multiples of YTick counted from zero, upward and then downward, so
        /// they always pass through round values and only those strictly inside YMin..YMax are
        /// drawn. Each label is the value divided by 100 with one decimal, shifted left and up by
        /// its own size so it sits in the left margin just above its line.
        /// </summary>
        private void DrawYTick(Graphics g)
        {
            using (Pen pen = new Pen(Color.LightGray, 1))
            using (StringFormat form = new StringFormat())
            {
                pen.DashStyle = DashStyle.Dash;
                form.Alignment = StringAlignment.Near;
                for (int y = 0; y < YMax; y += YTick)
                {
                    if (y > YMin)
                    {
                        g.DrawLine(pen, Chart2D(Xmin, y), Chart2D(Xmax, y));
                        float f = y / 100.0F;
                        string s = f.ToString("F1");
                        g.DrawString(s, Font, Brushes.Black,
                                     Chart2D(Xmin, y) - g.MeasureString(s, Font), form);
                    }
                }
                for (int y = -YTick; y > YMin; y -= YTick)
                {
                    if (y > YMin)
                    {
                        g.DrawLine(pen, Chart2D(Xmin, y), Chart2D(Xmax, y));
                        string s = (y / 100.0F).ToString("F1");
                        g.DrawString(s, Font, Brushes.Black,
                                     Chart2D(Xmin, y) - g.MeasureString(s, Font), form);
                    }
                }
            }
        }

        /// <summary>
        /// Draws only when the marker is on and MarkerX is inside the window; the time box sits
        /// centred on the line just above the bottom edge. Each visible, valid series value then
        /// gets a 6-pixel circle and a value box offset 4 px right and up.
        /// </summary>
        private void DrawMarker(Graphics g)
        {
            int x = TERR;
            for (int hu = Xmin; hu < Xmax; hu++)
            {
                ChrtData cd = DataList[hu];
                if (IsMarkerEnable)
                {
                    if (hu == MarkerX)
                    {
                        string s = String.Format("{0:D2}:{1:D2}:{2:D2}", cd.hh, cd.mm, cd.ss);
                        using (Pen pen = new Pen(Color.DarkBlue, 1.5F))
                        using (StringFormat form = new StringFormat())
                        {
                            pen.DashStyle = DashStyle.Dash;
                            form.Alignment = StringAlignment.Near;
                            g.DrawLine(pen, Chart2D(hu, YMax), Chart2D(hu, YMin));
                            pen.DashStyle = DashStyle.Solid;
                            SizeF size = g.MeasureString(s, Font);
                            PointF atPt = Chart2D(MarkerX, YMin);
                            atPt.X -= size.Width / 2;
                            atPt.Y -= size.Height;
                            g.DrawRectangle(pen, atPt.X, atPt.Y, size.Width, size.Height);
                            g.FillRectangle(Brushes.WhiteSmoke, atPt.X, atPt.Y, size.Width, size.Height);
                            g.DrawString(s, Font, Brushes.Black, atPt, form);
                        }
                        for (int i = 3; i >= 0; i--)
                        {
                            x = cd.tt[i];
                            if (chkBoxs[i] && x > TERR)
                            {
                                PointF pt = Chart2D(hu, x);
                                using (Pen pen = new Pen(clrBoxs[i], 0.5F))
                                {
                                    g.DrawEllipse(pen, pt.X - 3, pt.Y - 3, 6, 6);
                                    s = String.Format("{0:F1}", x / 100.0F);
                                    SizeF size = g.MeasureString(s, Font);
                                    pt += new SizeF(4, -4 - size.Height);
                                    g.DrawRectangle(pen, pt.X, pt.Y, size.Width, size.Height);
                                    g.FillRectangle(Brushes.WhiteSmoke, pt.X, pt.Y, size.Width, size.Height);
                                    g.DrawString(s, Font, Brushes.Black, pt);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds LegendRect on every paint, with dots as squares the size of the font height; a
        /// filled dot means the series is visible and an outline means it is hidden.
        /// </summary>
        private void DrawLegend(Graphics g)
        {
            LegendRect.Clear();
            float x = RectLegend.X;
            float y = RectLegend.Y;
            float h = 21;
            g.FillRectangle(Brushes.WhiteSmoke,
                RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            g.DrawRectangle(Pens.Black,
                RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            x += 3;
            y += 3;
            for (int i = 0; i < 4; i++)
            {
                SizeF size = g.MeasureString(txtBoxs[i], Font);
                PointF pt = new PointF(x, y);
                RectangleF rect = new RectangleF(pt, new SizeF(size.Height, size.Height));
                LegendRect.Add(rect);
                using (var brush = new SolidBrush(clrBoxs[i]))
                {
                    if (chkBoxs[i])
                    {
                        g.FillEllipse(brush, rect);
                    }
                    else
                    {
                        using (var pen = new Pen(brush))
                        {
                            g.DrawEllipse(pen, rect);
                        }
                    }
                    pt.X += size.Height;
                    pt.Y += 1;
                    g.DrawString(txtBoxs[i], Font, brush, pt);
                }
                y += h;
            }
        }

        /// <summary>
        /// ChartPA follows the current control size; the drawing order puts grids, labels and
        /// marker over the lines, and the legend last so it is on top. Skipping when SC is 0 also
        /// keeps Chart2D from dividing by a zero SCf.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ChartPA = new RectangleF(MarginL,
                                     MarginT,
                                     Width - MarginL - MarginR,
                                     Height - MarginB - MarginT);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            g.FillRectangle(
                Brushes.LightGoldenrodYellow, ChartPA);
            g.DrawRectangle(Pens.Black,
                ChartPA.X-1, ChartPA.Y, ChartPA.Width+1, ChartPA.Height);
            if (SC > 0)
            {
                DrawChart(g);
                DrawYTick(g);
                DrawXTick(g);
                DrawMarker(g);
            }
            if (IsLegend)
            {
                DrawLegend(g);
            }
        }

        /// <summary>
        /// Resetting the legend to the corner keeps it inside the plot after the control shrinks.
        /// </summary>
        private void ChartControl_SizeChanged(object sender, EventArgs e)
        {
            RectLegend_TopLeft();
            Invalidate();
        }

        private bool IsInRectLegend(Point pt)
        {
            using (GraphicsPath graphPath = new GraphicsPath())
            {
                graphPath.AddRectangle(RectLegend);
                return graphPath.IsVisible(pt);
            }
        }

        /// <summary>
        /// Toggles the marker; when turning it on, the marker goes to the sample under the pointer.
        /// Example: Xmin 20, SC 100, Width 400 and a click 200 px into the plot gives MarkerX = 20
        /// + 200*100/400 = 70. A click outside the plot keeps the old MarkerX.
        /// </summary>
        private void Chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!IsMarkerEnable && SC > 0)
            {
                IsMarkerEnable = true;
                float fi = e.Location.X - ChartPA.X;
                if (fi > 0 && fi < ChartPA.Width)
                {
                    MarkerX = Xmin + (int)(fi * SC / ChartPA.Width);
                }
            }
            else
            {
                IsMarkerEnable = false;
            }
            Invalidate();
        }

        /// <summary>
        /// Takes focus so the key handlers receive arrows; PointDown lets MouseUp tell a click from
        /// a drag. The legend wins over the marker, and the marker is grabbed only within 1/64 of
        /// the plot width of its line, for example 10 px on a 640 px plot.
        /// </summary>
        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CanSelect)
                {
                    Select();
                }
                PointDown = e.Location;
                if (IsLegend && IsInRectLegend(e.Location))
                {
                    IsLegendCaptured = true;
                    PointLegendCaptured = e.Location;
                }
                else if (IsMarkerEnable)
                {
                    float fi = e.Location.X - ChartPA.X;
                    float di = fi / ChartPA.Width;
                    float dj = (MarkerX - Xmin) / SCf;
                    IsMarkerCaptured = 
                        Math.Abs(di - dj) < 0.015625F;
                }
            }
        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsMarkerEnable && IsMarkerCaptured)
                {
                    // A pointer at the very right edge maps to Xmax, hence the clamp to Xmax - 1.
                    float fi = e.Location.X - ChartPA.X;
                    if (fi >= 0 && fi <= ChartPA.Width)
                    {
                        MarkerX = Xmin + (int)(fi * SC / ChartPA.Width);
                        if (MarkerX >= Xmax) MarkerX = Xmax-1;
                        Invalidate();
                    }
                }
                if (IsLegendCaptured)
                {
                    // Moves the legend by the pointer's change since the previous move event, then
                    // records the new position as the next reference.
                    PointF pf = e.Location;
                    pf.X -= PointLegendCaptured.X;
                    pf.Y -= PointLegendCaptured.Y;
                    PointLegendCaptured = e.Location;
                    RectLegend.X += pf.X;
                    RectLegend.Y += pf.Y;
                    Invalidate();
                }
            }
        }

        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Any left release ends both drags.
                IsMarkerCaptured = false;
                IsLegendCaptured = false;
                if (IsLegend && e.Location == PointDown)
                {
                    // A left-button release on a dot toggles its curve, unless it ends a drag of
                    // the legend or the marker.
                    UpdateCheckBoxes(e.Location);
                }
            }
        }

        /// <summary>
        /// Arrow keys and Enter would otherwise be taken for dialog navigation; marking them as
        /// input keys delivers them to Chart_KeyDown.
        /// </summary>
        private void Chart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
            }
        }

        private void Chart_KeyDown(object sender, KeyEventArgs e)
        {
            // Marker keys apply only while the marker is shown and not being dragged: Down and
            // PageDown move it to earlier samples, Up and PageUp to later ones, Home jumps to the
            // last visible sample and End to the first.
            if (IsMarkerEnable && !IsMarkerCaptured)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        if (--MarkerX < Xmin) MarkerX = Xmin;
                        break;
                    case Keys.Up:
                        if (++MarkerX >= Xmax) MarkerX = Xmax - 1;
                        break;
                    case Keys.PageDown:
                        MarkerX -= 10;
                        if (MarkerX < Xmin) MarkerX = Xmin;
                        break;
                    case Keys.PageUp:
                        MarkerX += 10;
                        if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                        break;
                    case Keys.Home:
                        MarkerX = Xmax-1;
                        break;
                    case Keys.End:
                        MarkerX = Xmin;
                        break;
                }
                Invalidate();
            }
            // Runs whether or not the marker is shown, so Left and Right always shift the window
            // by one sample.
            switch (e.KeyValue)
            {
                case (int)Keys.Add: case (int)Keys.Oemplus:
                    ZoomIn();
                    break;
                case (int)Keys.Subtract:
                case (int)Keys.OemMinus:
                    ZoomOut();
                    break;
                case (int)Keys.Left:
                    ShiftLeft();
                    break;
                case (int)Keys.Right:
                    ShiftRight();
                    break;
                case (int)Keys.Up:
                    break;
                case (int)Keys.Separator:
                    break;
                case (int)Keys.Oemcomma:
                    break;
            }
            if (e.KeyCode == Keys.Return)//Enter
            {
                MarkerSwitch();
            }
        }

        /// <summary>
        /// Each wheel event shifts one sample: rolling away from the user shows later samples,
        /// rolling toward shows earlier ones.
        /// </summary>
        private void Chart_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                ShiftRight();
            }
            if (e.Delta < 0)
            {
                ShiftLeft();
            }
        }

        /// <summary>
        /// Recentres the marker in the window on every toggle, whether turning it on or off.
        /// </summary>
        private void MarkerSwitch()
        {
            IsMarkerEnable = !IsMarkerEnable;
            MarkerX = (Xmax + Xmin) / 2;
            Invalidate();
        }

        /// <summary>
        /// graphPath gains one more dot on each pass, so IsVisible tests dots 0..i together;
        /// because the loop stops at the first hit, the toggled index is still the first dot that
        /// contains the point. Only the Y limits are recomputed because the window width is
        /// unchanged; returns whether a dot was hit.
        /// </summary>
        private bool UpdateCheckBoxes(Point location)
        {
            bool flag = false;
            using (GraphicsPath graphPath = new GraphicsPath())
            for (int i = 0; i < LegendRect.Count; i++)
            {
                graphPath.AddEllipse(LegendRect[i]);
                if (graphPath.IsVisible(location))
                {
                    chkBoxs[i] = !chkBoxs[i];
                    flag = true;
                    UpdateYLimits();
                    Invalidate();
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Context menu items run the same actions as the keys named in their captions.
        /// </summary>
        private void tsZoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void tsZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        private void tsExpand_Click(object sender, EventArgs e)
        {
            Expand();
        }

        private void tsLeft_Click(object sender, EventArgs e)
        {
            ShiftLeft();
        }

        private void tsRight_Click(object sender, EventArgs e)
        {
            ShiftRight();
        }

        private void tsMarker_Click(object sender, EventArgs e)
        {
            MarkerSwitch();
        }

        /// <summary>
        /// Showing the legend again puts it back in the top-left corner.
        /// </summary>
        private void tsLegend_Click(object sender, EventArgs e)
        {
            IsLegend = !IsLegend;
            if (IsLegend) RectLegend_TopLeft();
            Invalidate();
        }
    }
}
