/*
 * Draws an interactive step chart of four temperature series, loaded from the rows of a DataTable,
 * in a WinForms user control. NewChartData sorts the rows, fills time gaps with empty records and
 * sets the visible index window Xmin..Xmax. Later changes to that window go through MakeChartData,
 * which recomputes the Y range and tick spacing before a repaint; changes to the visible series go
 * through UpdateYLimits. OnPaint derives the plot rectangle and pixel scales that Chart2D uses, so
 * the drawing helpers rely on running from OnPaint. The mouse, wheel, keyboard and context menu
 * handlers share the window, marker and legend fields, change that state and invalidate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALDAVIA
{
  public class FrecChrt : UserControl
    {
        /// <summary>
        /// Marks all four series visible and sets their labels and colours before
        /// InitializeComponent. It then turns on user painting with double buffering so the control
        /// draws itself in OnPaint without flicker. Last, it wires the mouse, size and keyboard
        /// events to the handlers below.
        /// </summary>
        public FrecChrt()
        {
            chkBoxs[0] = true;
            chkBoxs[1] = true;
            chkBoxs[2] = true;
            chkBoxs[3] = true;
            txtBoxs[0] = "Tзд";
            clrBoxs[0] = Color.Black;
            txtBoxs[1] = "Tср";
            clrBoxs[1] = Color.Blue;
            txtBoxs[2] = "Tmx";
            clrBoxs[2] = Color.MediumBlue;
            txtBoxs[3] = "Tmn";
            clrBoxs[3] = Color.MediumBlue;
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            //Chart
            MouseWheel += Chart_MouseWheel;
            MouseMove += Chart_MouseMove;
            MouseDoubleClick += Chart_MouseDoubleClick;
            MouseDown += Chart_MouseDown;
            MouseUp += Chart_MouseUp;
            SizeChanged += Chart_SizeChanged;
            //Keyboard
            PreviewKeyDown += Chart_PreviewKeyDown;
            KeyDown += Chart_KeyDown;
        }
        
        /// <summary>
        /// true: Tset, Tin, Tmx, Tmn
        /// </summary>
        public bool[] chkBoxs = new bool[4];
        /// <summary>
        /// Colour of each series, by the same index as chkBoxs; the plot lines, marker dots and
        /// legend all use it.
        /// </summary>
        Color[] clrBoxs = new Color[4];
        /// <summary>
        /// Legend label of each series, by the same index as chkBoxs.
        /// </summary>
        string[] txtBoxs = new string[4];
		/// <summary>
		/// After NewChartData this holds one record per time step in ascending order; indexes into
		/// this list are the chart's x coordinates, and Xmin..Xmax select a window of it.
		/// </summary>
		List<StructFrecChrt> DataList = new List<StructFrecChrt>();
        //Function
		const int TERR = -6400;	// Ошибка значений температуры
        /// <summary>
        /// Only flips the flag; the Y range and the picture change only when the caller recomputes
        /// and repaints, as UpdateCheckBoxes does.
        /// </summary>
        void SwitchCheckBox(int i)
        {
            chkBoxs[i] = !chkBoxs[i];
        }
        /// <summary>
        /// Packs the four visibility flags into bits 0 to 3, series i in bit i. For example, Tset
        /// and Tmx shown with the others hidden gives 1 + 4 = 5, and all shown gives 15.
        /// </summary>
        public int GetChrtChk()
        {
            int chk = 0;
            int msk = 1;
            for (int i = 0; i < 4; i++)
            {
                if (chkBoxs[i])
                    chk |= msk;
                msk <<= 1;
            }
            return chk;
        }
        /// <summary>
        /// Inverse of GetChrtChk: bit i sets chkBoxs[i], and bits above 3 are ignored. It does not
        /// recompute the Y range or repaint.
        /// </summary>
        public void SetChrtChk(int chk)
        {
            int msk = 1;
            for (int i = 0; i < 4; i++)
            {
                chkBoxs[i] = (chk & msk) != 0;
                msk <<= 1;
            }
        }
        /// <summary>
        /// Empties the data and sets the window to 0..0, so every draw loop over it does nothing;
        /// marker and drag state are reset as well.
        /// </summary>
        public void ClearData()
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
        /// Replaces the chart contents with the rows of dTable. Tset, Tin1, T1mx and T1mn become
        /// series 0 to 3, and a value that is not a boxed int, DBNull included, is stored as TERR.
        /// </summary>
        public void NewChartData(DataTable dTable)
        {
            ClearData();
            List<StructFrecChrt> list = new List<StructFrecChrt>();
            // Rows are read from last to first; the order does not matter because the list is
            // sorted right after.
            for (int i = dTable.Rows.Count; i > 0; i--)
            {
                DataRow row = dTable.Rows[i - 1];
				int[] T = new int[4];
				int? val = row["Tset"] as int?;
				T[0] = val == null ? TERR : val.Value;
				val = row["Tin1"] as int?;
				T[1] = val == null ? TERR : val.Value;
				val = row["T1mx"] as int?;
				T[2] = val == null ? TERR : val.Value;
				val = row["T1mn"] as int?;
				T[3] = val == null ? TERR : val.Value;
				// The (int) unboxing throws if Date is DBNull or anything other than a boxed int.
				list.Add(new StructFrecChrt((int)row["Date"], T));
                }
            // The gap filling below relies on this ascending order.
            list.Sort(StructFrecChrt.CompareChartDataStruct);//сортируем по возрастанию
            //Комплектация списка данных с учетом отстутсвия записей в архиве
            int dt = 0;
            foreach (StructFrecChrt str in list)
            {
                if (dt == 0)
                {
                    dt = str.DT;
                    DataList.Add(new StructFrecChrt(dt, str.T));
                }
                else
                {
                    // While the expected time is earlier than the record's time, both compared
                    // with their low five bits cleared by & -32, a record built from the time
                    // alone is added and dt is advanced. This gives each missing step its own x
                    // position. Times that differ only in those bits count as one step; for
                    // example 100 & -32 and 120 & -32 are both 96.
                    while ((dt & -32) < (str.DT & -32))
                    {
                        DataList.Add(new StructFrecChrt(dt));
                        dt = RecsTime.Increment1Min(dt);
                    }
                    // The real record's time resets dt, and the increment at the bottom of the
                    // loop then gives the next expected time.
                    dt = str.DT;
                    DataList.Add(new StructFrecChrt(dt, str.T));
                }
                dt = RecsTime.Increment1Min(dt);
            }
            // The whole data set is shown after loading.
            Xmin = 0;
            Xmax = DataList.Count;
            MakeChartData();
       }
        /// <summary>
        /// Called after every change of Xmin or Xmax. UpdateYLimits must run first because it sets
        /// SC, which Update_StartXTick reads; then a repaint is scheduled.
        /// </summary>
        void MakeChartData()
        {
            UpdateYLimits();
            Update_StartXTick();
            Invalidate();
        }
       /// <summary>
       /// Stores the window width in SC, then finds the lowest and highest value of the shown
       /// series inside the window, skipping missing values. Both ends are padded by one step
       /// chosen from the spread. Example: values from 2000 to 3500 give delta 1500, step 200, YMin
       /// 1800, YMax 3700 and YTick 200.
       /// </summary>
       void UpdateYLimits()
        {
            SC = Xmax - Xmin;
            // Y tracks the maximum and y the minimum; they start at opposite extremes, so the
            // first accepted value replaces both.
            int Y = -12800;
            int y = 25500;
            int v = TERR;
            for (int x = Xmin; x < Xmax; x++)
            {
                StructFrecChrt chrt = DataList[x];
                for (int i = 3; i >= 0; i--)
                {
                    v = chrt.T[i];
                    if (v > TERR && chkBoxs[i])
                    {
                        if (v < y)
                            y = v;
                        if (v > Y)
                            Y = v;
                    }
                }
            }
            int step = 1000;
            int delta = Y - y;
            if (delta <= 1000)
                step = 100;
            else if (delta <= 3000)
                step = 200;
            else if (delta <= 5000)
                step = 500;
            else
                step = 1000;
            YMin = y - step;
            YMax = Y + step;
            YTick = step;
        }
        /// <summary>
        /// StartXTick is the index of the first sample in the window that gets an X grid line;
        /// EveryXTick is the number of samples between grid lines.
        /// </summary>
        int StartXTick;
        int EveryXTick;
        /// <summary>
        /// Picks a label spacing from the window width SC so a wide window is not crowded, then
        /// anchors the first tick at the first sample whose minute is a multiple of that spacing.
        /// Example: SC 90 gives every 15, so the first tick lands on a sample at minute 0, 15, 30
        /// or 45. If no sample in the window matches, StartXTick keeps its previous value.
        /// </summary>
        void Update_StartXTick()
        {
            int every = 1;
            if (SC < 10)
                every = 1;
            else if (SC < 20)
                every = 2;
            else if (SC < 60)
                every = 5;
            else if (SC < 120)
                every = 15;
            else if (SC < 360)
                every = 30;
            else
                every = 60;
            EveryXTick = every;

            for (int x = Xmin; x < Xmax; x++)
            {
                if (DataList[x].mm % every == 0)
                {
                    StartXTick = x;
                    break;
                }
            }

        }
        /// <summary>
        /// Shows the whole data set again.
        /// </summary>
        void Expand()
        {
            Xmin = 0;
            Xmax = DataList.Count;
            MakeChartData();
        }
        /// <summary>
        /// Halves the window around the marker, or around the window middle when the marker is off,
        /// and keeps it inside the data. Windows of 16 samples or fewer are left unchanged.
        /// Example: window 0..100 with no marker gives centre 50 and a new window of 25..75.
        /// </summary>
        void ZoomIn()
        {
            // This local SC shadows the field; MakeChartData updates the field afterwards.
            int SC = Xmax - Xmin;
            if (SC > 16)
            {
                int Center = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = Center - SC / 4;
                if (Xmin < 0)
                    Xmin = 0;
                Xmax = Xmin + SC / 2;
                // At the right end the window is pushed back to the left so it keeps its halved
                // width.
                if (Xmax > DataList.Count)
                {
                    Xmax = DataList.Count;
                    Xmin = Xmax - SC / 2;
                }
                MakeChartData();
            }
        }
        /// <summary>
        /// When the doubled width still fits in the data, doubles the window around the marker or
        /// the window middle, clamped at either end; otherwise it shows everything. Example: 400
        /// samples, window 100..150, no marker: centre 125 gives 75..175.
        /// </summary>
        void ZoomOut()
        {
            int SC = Xmax - Xmin;
            int nLines = DataList.Count;
            if (2 * SC <= nLines)
            {
                int Center = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = Center - SC;
                if (Xmin < 0)
                    Xmin = 0;
                Xmax = Xmin + 2 * SC;
                if (Xmax > nLines)
                {
                    Xmax = nLines;
                    Xmin = nLines - 2 * SC;
                }
            }
            else
            {
                Xmin = 0;
                Xmax = nLines;
            }
            MakeChartData();
        }
        /// <summary>
        /// Moves the window one sample toward the start unless it is already there. A marker that
        /// would fall past the new right edge is pulled back to the last visible sample.
        /// </summary>
        void ShiftLeft()
        {
            if (Xmin > 0)
            {
                Xmin--;
                Xmax--;
                if (MarkerX >= Xmax)
                    MarkerX = Xmax - 1;
                MakeChartData();
            }
        }
        /// <summary>
        /// Moves the window one sample toward the end unless it already reaches it. A marker left
        /// before the new left edge is moved to the first visible sample.
        /// </summary>
        void ShiftRight()
        {
            if (Xmax < DataList.Count)
            {
                Xmin++;
                Xmax++;
                if (MarkerX < Xmin)
                    MarkerX = Xmin;
                MakeChartData();                                                    
            }
        }
		/// <summary>
		/// The context menu is created with this container, so Dispose releases it together with
		/// the control.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        ContextMenuStrip context;
        #region Dispose
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Builds the context menu whose seven items call the same actions as the keys named in
        /// their texts, and attaches it as the control's ContextMenuStrip.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            ToolStripMenuItem tsbtnZoomIn = new ToolStripMenuItem();
            ToolStripMenuItem tsbtnZoomOut = new ToolStripMenuItem();
            ToolStripMenuItem tsbtnExpand = new ToolStripMenuItem();
            ToolStripMenuItem tsbtnLeft = new ToolStripMenuItem();
            ToolStripMenuItem tsbtnRight = new ToolStripMenuItem();
            ToolStripMenuItem tsbtnMarker = new ToolStripMenuItem();
            ToolStripMenuItem tsbtnLegend = new ToolStripMenuItem();
            context = new ContextMenuStrip(this.components);
            context.SuspendLayout();
            this.SuspendLayout();
            context.BackColor = Color.WhiteSmoke;
            context.Items.AddRange(new ToolStripItem[] {
            tsbtnZoomIn,
            tsbtnZoomOut,
            tsbtnExpand,
            tsbtnLeft,
            tsbtnRight,
            tsbtnMarker,
            tsbtnLegend});
            context.Name = "context";
            context.Size = new Size(181, 178);
            tsbtnZoomIn.ForeColor = Color.Black;
            tsbtnZoomIn.Image = global::CALDAVIA.Properties.Resources.Plus16;
            tsbtnZoomIn.Name = "toolStripMenuItem1";
            tsbtnZoomIn.Size = new Size(180, 22);
            tsbtnZoomIn.Text = "увеличить \"+\"";
            tsbtnZoomIn.Click += tsZoomIn_Click;
            tsbtnZoomOut.ForeColor = Color.Black;
            tsbtnZoomOut.Image = global::CALDAVIA.Properties.Resources.Minus16;
            tsbtnZoomOut.Name = "toolStripMenuItem2";
            tsbtnZoomOut.Size = new Size(180, 22);
            tsbtnZoomOut.Text = "уменьшить\"-\"";
            tsbtnZoomOut.Click += tsZoomOut_Click;
            tsbtnExpand.ForeColor = Color.Black;
            tsbtnExpand.Image = global::CALDAVIA.Properties.Resources.SHorz16;
            tsbtnExpand.Name = "toolStripMenuItem3";
            tsbtnExpand.Size = new Size(180, 22);
            tsbtnExpand.Text = "полный размер";
            tsbtnExpand.Click += tsExpand_Click;
            tsbtnLeft.ForeColor = Color.Black;
            tsbtnLeft.Image = global::CALDAVIA.Properties.Resources.AL16;
            tsbtnLeft.Name = "toolStripMenuItem4";
            tsbtnLeft.Size = new Size(180, 22);
            tsbtnLeft.Text = "влево \"←\"";
            tsbtnLeft.Click += tsLeft_Click;
            tsbtnRight.ForeColor = Color.Black;
            tsbtnRight.Image = global::CALDAVIA.Properties.Resources.AR16;
            tsbtnRight.Name = "toolStripMenuItem5";
            tsbtnRight.Size = new Size(180, 22);
            tsbtnRight.Text = "вправо \"→\"";
            tsbtnRight.Click += tsRight_Click;
            tsbtnMarker.ForeColor = Color.Black;
            tsbtnMarker.Image = global::CALDAVIA.Properties.Resources.info16;
            tsbtnMarker.Name = "toolStripMenuItem6";
            tsbtnMarker.Size = new Size(180, 22);
            tsbtnMarker.Text = "маркер \"Enter\" \"↑↓\"";
            tsbtnMarker.Click += tsMarker_Click;
            tsbtnLegend.ForeColor = Color.Black;
            tsbtnLegend.Image = global::CALDAVIA.Properties.Resources.Ok16;
            tsbtnLegend.Name = "toolStripMenuItem7";
            tsbtnLegend.Padding = new Padding(0);
            tsbtnLegend.Size = new System.Drawing.Size(180, MarginB);
            tsbtnLegend.Text = "легенда";
            tsbtnLegend.Click += tsLegend_Click;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            ContextMenuStrip = context;
            ForeColor = Color.Black;
            Name = "FrecChrt";
            context.ResumeLayout(false);
            this.ResumeLayout(false);
        } //InitializeComponent
        #endregion
        #region Layout
        /// <summary>
        /// Pixel margins around the plot area. The Y labels are drawn into the left margin and the
        /// X labels into the bottom margin, both outside ChartPA.
        /// </summary>
        const int MarginL = 40;
        const int MarginR = 40;
        const int MarginT = 5;
        const int MarginB = 20;
        /// <summary>
        /// The legend box is 192 wide, so four entries at the 48-pixel pitch held in legend fit.
        /// Dragging moves it, and RectLegend_TopLeft resets it.
        /// </summary>
        RectangleF RectLegend = new RectangleF(MarginL +2, 7, 192, 21);
        /// <summary>
        /// Puts the legend back at its initial corner, just inside the plot's top left.
        /// </summary>
        void RectLegend_TopLeft()
        {
            RectLegend.X = MarginL + 2;
            RectLegend.Y = 7;
        }
        #endregion
        #region Chart
        #region Data
        /// <summary>
        /// The visible window runs from sample Xmin up to but not including Xmax; SC is their
        /// difference as last computed by UpdateYLimits.
        /// </summary>
        int Xmin;
        int Xmax;
        int SC;
        /// <summary>
        /// Y range and grid spacing in data units, computed by UpdateYLimits.
        /// </summary>
        int YMax;
        int YMin;
        int YTick;
        #endregion
        #region Mirror
        /// <summary>
        /// Pixels per sample and per value unit, set in OnPaint from ChartPA.
        /// </summary>
        float CWf;
        float CHf;
        RectangleF ChartPA = new RectangleF();
        /// <summary>
        /// Maps a sample index and a value to pixels. x = Xmin lands on the left edge and x = Xmax
        /// on the right; YMin lands on the bottom edge and larger values sit higher. Example: with
        /// ChartPA.X 40, window 100..220 and a width of 600, CWf is 5 and sample 130 maps to 40 +
        /// 30 * 5 = 190.
        /// </summary>
        PointF Chart2D(int x, int y)
        {
            PointF pt = new PointF();
            pt.X = (ChartPA.X) + (x - Xmin) * CWf;
            pt.Y = (ChartPA.Bottom) - (y - YMin) * CHf;
            return pt;
        }
        #endregion
        #region Draw
        /// <summary>
        /// Draws each shown series as steps: a horizontal segment from x to x + 1 at the sample's
        /// value, joined to the previous value by a vertical segment at x. A missing value draws
        /// nothing and is stored as the previous value, so after a gap the line restarts without a
        /// joint. Max and min are drawn first, thin and dashed, so the thicker series 0 and 1 lie
        /// on top.
        /// </summary>
        void DrawChart(Graphics g)
        {
            // Previous value of each series; it starts missing, so the first sample draws no
            // vertical joint.
            int[] Told = new int[4];
            for (int i = 3; i >= 0; i--)
                Told[i] = TERR;
            for (int x = Xmin; x < Xmax; x++)
            {
                StructFrecChrt chrt = DataList[x];
                int T = TERR;
                if (chkBoxs[2])
                {
                    T = chrt.T[2];
                    if (T > TERR)
                    {
                        using (Pen pen = new Pen(clrBoxs[2], 1))
                        {
                            pen.DashStyle = DashStyle.Dash;
                            if (Told[2] > TERR)
                                g.DrawLine(pen, Chart2D(x, Told[2]), Chart2D(x, T));//2mx
                            g.DrawLine(pen, Chart2D(x, T), Chart2D(x + 1, T));
                        }
                    }
                    Told[2] = T;
                }
                if (chkBoxs[3])
                {
                    T = chrt.T[3];
                    if (T > TERR)
                    {
                        using (Pen pen = new Pen(clrBoxs[3], 1))
                        {
                            pen.DashStyle = DashStyle.Dash;
                            if (Told[3] > TERR)
                                g.DrawLine(pen, Chart2D(x, Told[3]), Chart2D(x, T));//3mn
                            g.DrawLine(pen, Chart2D(x, T), Chart2D(x + 1, T));
                        }
                    }
                    Told[3] = T;
                }
                if (chkBoxs[0])
                {
                    T = chrt.T[0];
                    if (chkBoxs[0] && T > TERR)
                    {
                        using (Pen pen = new Pen(clrBoxs[0], 2.5f))
                        {
                            if (Told[0] > TERR)
                                g.DrawLine(pen, Chart2D(x, Told[0]), Chart2D(x, T));
                            g.DrawLine(pen, Chart2D(x, T), Chart2D(x + 1, T));
                        }
                    }
                    Told[0] = T;
                }
                if (chkBoxs[1])
                {
                    T = chrt.T[1];
                    if (chkBoxs[1] && T > TERR)
                    {
                        using (Pen pen = new Pen(clrBoxs[1], 2.5f))
                        {
                            if (Told[1] > TERR)
                                g.DrawLine(pen, Chart2D(x, Told[1]), Chart2D(x, T));
                            g.DrawLine(pen, Chart2D(x, T), Chart2D(x + 1, T));
                        }
                    }
                    Told[1] = T;
                }
            }//x
        }
        /// <summary>
        /// Walks the window with a counter that restarts at StartXTick and wraps at EveryXTick.
        /// Whenever the counter is zero from StartXTick on, it draws a dashed vertical line and an
        /// hh:mm label whose top is centred on the plot's bottom edge, so the text falls in the
        /// margin. Example: StartXTick 3 and EveryXTick 5 give ticks at 3, 8, 13 and so on.
        /// </summary>
        void DrawXTick(Graphics g)
        {
            int every = 0;
            for (int x = Xmin; x < Xmax; x++)
            {
                StructFrecChrt chrt = DataList[x];
                if (x == StartXTick)
                    every = 0;
                if (x >= StartXTick && every == 0)
                {
                    using (Pen pen = new Pen(Color.LightGray))
                    using (StringFormat SFormat = new StringFormat())
                    {
                        pen.DashStyle = DashStyle.Dash;
                        g.DrawLine(pen, Chart2D(x, YMax), Chart2D(x, YMin));
                        SFormat.Alignment = StringAlignment.Center;
                        g.DrawString(String.Format("{0:D2}:{1:D2}", chrt.hh, chrt.mm), Font, Brushes.Black, Chart2D(x, YMin), SFormat);
                    }
                }
                if (++every == EveryXTick)
                    every = 0;
            }
        }
        /// <summary>
        /// Draws horizontal grid lines at multiples of YTick strictly between YMin and YMax,
        /// counting up from zero and then down from minus one step, so the lines align on zero
        /// rather than on YMin. Each label is moved left and up by its own size, so it ends at the
        /// plot's left edge just above its line. Example: YMin 1800, YMax 3700, YTick 200 give
        /// lines at 2000, 2200 and so on up to 3600.
        /// </summary>
        void DrawYTick(Graphics g)
        {
            using (Pen pen = new Pen(Color.LightGray))
            using (StringFormat SFormat = new StringFormat())
            {
                pen.DashStyle = DashStyle.Dash;
                SFormat.Alignment = StringAlignment.Near;
                for (int Y = 0; Y < YMax; Y += YTick)
                {
                    if (Y > YMin)
                {
                        g.DrawLine(pen, Chart2D(Xmin, Y), Chart2D(Xmax, Y));
                    string T = HrecTabl.TmprToString(Y);
                        g.DrawString(T, Font, Brushes.Black, Chart2D(Xmin, Y) - g.MeasureString(T, Font), SFormat);
                }
                }
                // This loop draws only when YMin lies below minus one step.
                for (int Y = -YTick; Y > YMin; Y -= YTick)
                {
                    if (Y > YMin)
                {
                    g.DrawLine(pen, Chart2D(Xmin, Y), Chart2D(Xmax, Y));
                string T = HrecTabl.TmprToString(Y);
                        g.DrawString(T, Font, Brushes.Black, Chart2D(Xmin, Y) - g.MeasureString(T, Font), SFormat);
                }
            }
        }
        }
        /// <summary>
        /// Draws only when the marker is on and MarkerX is inside the window. It draws a dashed
        /// vertical line, a boxed hh:mm label centred on it just above the bottom edge, and a dot
        /// with the value on each shown series that has a value at that sample.
        /// </summary>
        void DrawMarker(Graphics g)
        {
            for (int x = Xmin; x < Xmax; x++)
            {
                StructFrecChrt v = DataList[x];
                if (IsMarkerEnable && x == MarkerX)
                {
                    string Value = String.Format("{0:D2}:{1:D2}", v.hh, v.mm);
                    using (Pen pen = new Pen(Color.DarkBlue, 1.5f))
                    using (StringFormat SFormat = new StringFormat())
                    {
                        pen.DashStyle = DashStyle.Dash;
                        SFormat.Alignment = StringAlignment.Near;
                        g.DrawLine(pen, Chart2D(MarkerX, YMax), Chart2D(MarkerX, YMin));
                        pen.DashStyle = DashStyle.Solid;
                        SizeF DimStr = g.MeasureString(Value, Font);
                        PointF pt = Chart2D(MarkerX, YMin);
                        pt.X -= DimStr.Width / 2;
                        pt.Y -= DimStr.Height;
                        g.DrawRectangle(pen, pt.X, pt.Y, DimStr.Width, DimStr.Height);
                        g.FillRectangle(Brushes.WhiteSmoke, pt.X, pt.Y, DimStr.Width, DimStr.Height);
                        g.DrawString(Value, Font, Brushes.Black, pt, SFormat);
                    }

                    int T;
                    for (int i = 3; i >= 0; i--)
                    {
                        T = v.T[i];
                        if (chkBoxs[i] && T > TERR)
                            DrawMark(g, clrBoxs[i], x, T);
                    } //for i
                } //if
            } //for x
        }
        /// <summary>
        /// Draws a 6 px circle centred on the point and a boxed value label whose lower left corner
        /// sits 4 px right of and 4 px above it.
        /// </summary>
        void DrawMark(Graphics g, Color clr, int x, int T)
        {
            PointF pt = Chart2D(x, T);
            using (Pen pen = new Pen(clr, 0.5f))
            {
                g.DrawEllipse(pen, pt.X - 3, pt.Y - 3, 6, 6);
                string str = HrecTabl.TmprToString(T);
                SizeF size = g.MeasureString(str, Font);
                pt += new SizeF(4, -4 - size.Height);
                g.DrawRectangle(pen, pt.X, pt.Y, size.Width, size.Height);
                g.FillRectangle(Brushes.WhiteSmoke, pt.X, pt.Y, size.Width, size.Height);
                g.DrawString(str, Font, Brushes.Black, pt);
            }
        }
        #endregion
        #endregion
        #region Legend
        /// <summary>
        /// Controls whether the legend is drawn and reacts to clicks and drags; the context menu
        /// toggles it.
        /// </summary>
        bool IsLegend = true;
        //Mouse
        const int DELTA = 3;
        /// <summary>
        /// These are the hit areas of the legend circles, rebuilt on every legend paint.
        /// UpdateCheckBoxes uses the ones from the last paint, and only while the legend is shown.
        /// </summary>
        List<RectangleF> MouseRect = new List<RectangleF>();
        /// <summary>
        /// Horizontal pitch of the legend entries; four entries fill the 192 px width of
        /// RectLegend.
        /// </summary>
        float legend = 48;
        /// <summary>
        /// Draws the box at RectLegend. For each series it then draws a circle as tall as the label
        /// text, filled when the series is shown and outlined when hidden, followed by the label in
        /// the series colour. The circle rectangles go into MouseRect in series order, which
        /// UpdateCheckBoxes uses to map a hit to a series index.
        /// </summary>
        void DrawLegend(Graphics g)
        {
            MouseRect.Clear();
            float left = RectLegend.X;
            float top = RectLegend.Y;
            g.FillRectangle(Brushes.WhiteSmoke, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            g.DrawRectangle(Pens.Black, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            left += DELTA;
            top += DELTA;
            for (int i = 0; i < 4; i++)
            {
                SizeF size = g.MeasureString(txtBoxs[i], Font);
                PointF pt1 = new PointF(left, top);
                RectangleF rect = new RectangleF(pt1, new SizeF(size.Height, size.Height));
                MouseRect.Add(rect);
                using (SolidBrush B = new SolidBrush(clrBoxs[i]))
                {
                    if (chkBoxs[i])
                        g.FillEllipse(B, rect);
                    else
                    {
                        using (Pen P = new Pen(B))
                            g.DrawEllipse(P, rect);
                    }
                    pt1.X += size.Height;
                    g.DrawString(txtBoxs[i], Font, B, pt1);
                }
                left += legend;
            }
        }
        #endregion
        /// <summary>
        /// Recomputes the plot rectangle from the current size, and the pixel scales from SC and
        /// the Y range, before any drawing, because every helper positions through Chart2D. Series
        /// are drawn before the grid, labels and marker, and the legend last so it covers the plot.
        /// With an empty window only the background and legend are drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ChartPA = new RectangleF(MarginL, MarginT, Width - MarginL - MarginR, Height - MarginT - MarginB);
            CWf = ChartPA.Width / SC;
            CHf = ChartPA.Height / (YMax - YMin);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.FillRectangle(Brushes.LightGoldenrodYellow, ChartPA);
            g.DrawRectangle(Pens.Black, ChartPA.X, ChartPA.Y, ChartPA.Width, ChartPA.Height);
            if (SC > 0)
            {
                DrawChart(g);
                DrawYTick(g);
                DrawXTick(g);
                DrawMarker(g);
            }
            if (IsLegend)
                DrawLegend(g);
        }
        #region Mouse
        #region Utility
        
        /// <summary>
        /// OnPaint recomputes the plot rectangle from the size, so a repaint is enough.
        /// </summary>
        void Chart_SizeChanged(Object sender, EventArgs e)
        {
            Invalidate();
        }
        /// <summary>
        /// Hit test of a point against the legend box at its current, possibly dragged, position.
        /// </summary>
        bool IsInRectLegend(Point pt)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddRectangle(RectLegend);
                return path.IsVisible(pt);
            }
        }
        #endregion
        #region Chart_MouseDoubleClick
        /// <summary>
        /// Toggles the marker. When it is turned on over a non-empty window, it is placed at the
        /// sample under the pointer: a click 300 px into a 600 px plot with SC 120 gives MarkerX =
        /// Xmin + 60. A double click beyond the plot's width turns the marker on at its previous
        /// index.
        /// </summary>
        void Chart_MouseDoubleClick(Object sender, MouseEventArgs e)//Chart
        {
            if (!IsMarkerEnable && SC > 0)
            {
                IsMarkerEnable = true;
                float p = e.Location.X - ChartPA.X;
                if (p > 0 && p < ChartPA.Width)
                {
                    MarkerX = Xmin + (int)(p * SC / ChartPA.Width);
                }
            }
            else
            {
                IsMarkerEnable = false;
            }
            Invalidate();
        }
        #endregion
        #region Chart_MouseDown
        /// <summary>
        /// On the left button, takes focus so the control receives key events and remembers the
        /// press point for click detection in MouseUp. It then either starts a legend drag or, if
        /// the marker is shown, grabs the marker when the press is within 1/64 of the plot width of
        /// it, that is 10 px on a 640 px plot.
        /// </summary>
        void Chart_MouseDown(Object sender, MouseEventArgs e)//Chart
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CanSelect)
                    Select();
                PointDown = e.Location;
                if (IsLegend && IsInRectLegend(e.Location))
                {
                    IsLegendCaptured = true;
                    PointLegendCaptured = e.Location;
                }
                else
                {
                    #region Marker Captured
                    if (IsMarkerEnable)
                    {
                        float p = e.Location.X - ChartPA.X;
                        float PP = p / ChartPA.Width;
                        float TT = ((float)(MarkerX - Xmin)) / SC;
                        IsMarkerCaptured = Math.Abs(PP - TT) < 0.015625f;
                    }
                    #endregion
                }
            }
        }
        #endregion
        #region Chart_MouseMove
        /// <summary>
        /// While the left button is held, moves a grabbed marker to the sample under the pointer,
        /// clamped to the last visible sample. It moves a grabbed legend by the pointer's movement
        /// since the previous event, which is why PointLegendCaptured is updated each time.
        /// </summary>
        void Chart_MouseMove(Object sender, MouseEventArgs e)//Chart
        {
            if (e.Button == MouseButtons.Left)
            {
                #region Marker Captured - IsMarkerCaptured
                if (IsMarkerEnable && IsMarkerCaptured)
                {
                    float p = e.Location.X - ChartPA.X;
                    if (p >= 0 && p <= ChartPA.Width)
                    {
                        MarkerX = Xmin + (int)(p * SC / ChartPA.Width);
                        if (MarkerX >= Xmax)
                            MarkerX = Xmax - 1;
                        Invalidate();
                    }
                }
                #endregion
                #region Legend Captured - IsLegendCaptured
                if (IsLegendCaptured)
                {
                    PointF pt2 = e.Location;
                    pt2.X -= PointLegendCaptured.X;
                    pt2.Y -= PointLegendCaptured.Y;
                    PointLegendCaptured = e.Location;
                        RectLegend.X += pt2.X;
                        RectLegend.Y += pt2.Y;
                        Invalidate();
                }
                #endregion
            } //if (e.Button == MouseButtons.Left)
        }
        #endregion
        #region Chart_MouseUp
        /// <summary>
        /// Releasing the left button ends any marker or legend drag.
        /// </summary>
        void Chart_MouseUp(Object sender, MouseEventArgs e)//Chart
        {
            if (e.Button == MouseButtons.Left)
            {
                IsMarkerCaptured = false;
                IsLegendCaptured = false;
                // Toggling happens on release, so a click on a shown legend circle switches that
                // line. A drag that ends over a circle does not.
                if (IsLegend && e.Location == PointDown)
                    UpdateCheckBoxes(e.Location);
            }
        }
        #endregion
        #endregion
        #region Keyboard
        /// <summary>
        /// Declares the arrow keys and Enter as input keys, so they reach Chart_KeyDown instead of
        /// being used for focus or dialog navigation.
        /// </summary>
        void Chart_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)//Chart
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Return)
                e.IsInputKey = true;
        }
        /// <summary>
        /// While the marker is shown and not being dragged, Up and Down move it one sample and Page
        /// Up and Page Down ten, each clamped to the window. Home jumps to the last visible sample
        /// and End to the first, and any key in this state repaints.
        /// </summary>
        void Chart_KeyDown(Object sender, KeyEventArgs e)//Chart
        {
            #region Marker Enable - IsMarkerEnable && !IsMarkerCaptured
            if (IsMarkerEnable && !IsMarkerCaptured)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down: //VK_DOWN:
                        MarkerX--;
                        if (MarkerX < Xmin)
                            MarkerX = Xmin;
                        break;
                    case Keys.Up://VK_UP:
                        MarkerX++;
                        if (MarkerX >= Xmax)
                            MarkerX = Xmax - 1;
                        break;
                    case Keys.Next://VK_NEXT:	//Page   Down
                        MarkerX -= 10;
                        if (MarkerX < Xmin)
                            MarkerX = Xmin;
                        break;
                    case Keys.Prior://VK_PRIOR:	//Page Up
                        MarkerX += 10;
                        if (MarkerX >= Xmax)
                            MarkerX = Xmax - 1;
                        break;
                    case Keys.Home://VK_HOME:
                        MarkerX = Xmax - 1;
                        break;
                    case Keys.End://VK_END:
                        MarkerX = Xmin;
                        break;
                }
                Invalidate();
            } //if
            #endregion
            // Plus and minus on the main keyboard and the keypad zoom. Left and Right pan the view
            // as well as any marker handling above.
            switch (e.KeyValue)
            {
                case (int)Keys.Oemplus:
                case (int)Keys.Add:
                    ZoomIn();
                    break;
                case (int)Keys.OemMinus:
                case (int)Keys.Subtract:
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
                case (int)Keys.Oemcomma:
                case (int)Keys.Separator:
                    break;
            }
            // Enter toggles the marker and recentres it.
            if (e.KeyCode == Keys.Return)
                MarkerSwitch();
        }
        #endregion
        /// <summary>
        /// A positive wheel delta pans one sample toward the end and a negative one toward the
        /// start; the size of the delta does not matter.
        /// </summary>
        void Chart_MouseWheel(Object sender, MouseEventArgs e)
        {
            int n = e.Delta;
            if (n > 0)
                ShiftRight();
            if (n < 0)
                ShiftLeft();
        }
        /// <summary>
        /// Moves the marker to the middle of the window whether it is turned on or off, so turning
        /// it on always starts centred.
        /// </summary>
        void MarkerSwitch()
        {
            IsMarkerEnable = !IsMarkerEnable;
            MarkerX = (Xmax + Xmin) / 2;
            Invalidate();
        }
        /// <summary>
        /// Adds the legend circles one by one to a single path, so the test for circle i also
        /// covers the circles before it. Those were already tested and missed, so the first hit
        /// still names the right series. A hit flips that series, recomputes the Y range because
        /// the visible values changed, repaints and returns true.
        /// </summary>
        bool UpdateCheckBoxes(Point location)
        {
            bool res = false;
            using (GraphicsPath path = new GraphicsPath())
            for (int i = 0; i < MouseRect.Count; i++)
            {
                path.AddEllipse(MouseRect[i]);
                if (path.IsVisible(location))
                {
                    SwitchCheckBox(i);
                    res = true; 
                    UpdateYLimits();
                    Invalidate();
                    break;
                }
            }
            return res;
        }
        bool IsLegendCaptured;
        /// <summary>
        /// MarkerX is a sample index, not a pixel, and the drag and key handlers keep it inside
        /// Xmin..Xmax - 1.
        /// </summary>
        int MarkerX;
        bool IsMarkerEnable;
        bool IsMarkerCaptured;
        /// <summary>
        /// Last pointer position of a legend drag; PointDown is where the left button went down.
        /// </summary>
        PointF PointLegendCaptured = new PointF();
        Point PointDown;
        #region Menu
        void tsZoomIn_Click(Object sender, EventArgs e)
        {
            ZoomIn();
        }
        void tsZoomOut_Click(Object sender, EventArgs e)
        {
            ZoomOut();
        }
        void tsLeft_Click(Object sender, EventArgs e)
        {
            ShiftLeft();
        }
        void tsRight_Click(Object sender, EventArgs e)
        {
            ShiftRight();
        }
        void tsMarker_Click(Object sender, EventArgs e)
        {
            MarkerSwitch();
        }
        void tsExpand_Click(Object sender, EventArgs e)
        {
            Expand();
        }
        /// <summary>
        /// Turning the legend back on puts it at its default corner, dropping any earlier drag
        /// position.
        /// </summary>
        void tsLegend_Click(Object sender, EventArgs e)
        {
            IsLegend = !IsLegend;
            if (IsLegend)
                RectLegend_TopLeft();
            Invalidate();
        }
        #endregion
    }
}
