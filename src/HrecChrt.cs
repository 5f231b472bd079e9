using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace CALDAVIA
{
    /// <summary>
    /// класс Графика 
    /// </summary>
    public class HrecChrt : UserControl
    {
        // специальное значение, если такое значение - нет данных
        private const int TERR = -6400; //меньше не может быть

        private IContainer components;
        private ContextMenuStrip context;

        // графика
        //
        public bool[] chkBoxs = new bool[8];  // boxs используемые в графике по умолчанию
        Color[] clrBoxs = new Color[8];
        string[] txtBoxs = new string[8];
 
        List<StructHrecChrt> DataList = new List<StructHrecChrt>(); // срез архива за период

        const int MarginL = 40; // поля графика
        const int MarginR = 40;
        const int MarginT = 5;
        const int MarginB = 20;

        RectangleF RectLegend = new RectangleF(42, 7, 384, 21); // легенда
        bool IsLegend = true;

        RectangleF ChartPA = new RectangleF();   // размер поля графика
        // масштабированые множители
        private int Xmin; // первый элемент в DataList
        private int Xmax; // последний элемент + 1   Xmax - Xmin = kol-elem
        private int SC; // масштабированное количество эелментов
        private int YMax; // максимальное значение температуры
        private int YMin; // минимальное значение температуры
        private int YTick; // масштобирование шага температуры
        private int StartXTick; // первый элемент внутри графика xTick
        private int EveryXTick; // каждый xTick-й эллемент - показывается
        private float CWf;  // масштабированный размер ширины элемента
        private float CHf;  // масштабированный размер высоты температуры

        // захват мышкой
        private bool IsLegendCaptured;
        private Point PointLegendCaptured = new Point();
        private Point PointDown; // где нажали
        List<RectangleF> MouseRect = new List<RectangleF>(); // box

        int MarkerX; // позиция по оси Х                                        
        bool IsMarkerEnable;
        bool IsMarkerCaptured;

        /// <summary>
        /// Конструктор без параметров
        /// </summary>
        public HrecChrt()
        {
            // boxs'ы всегда все включены - по умолчанию
            for (int i = 0; i < 8; i++) { chkBoxs[i] = true; }
            // The array index is the series index. It must match the pTE order in NewChartData and
            // the bit order of GetChrtChk/SetChrtChk.
            txtBoxs[0] = "Tзад"; clrBoxs[0] = Color.Black;
            txtBoxs[1] = "T1ср"; clrBoxs[1] = Color.Blue;
            txtBoxs[2] = "T1mx"; clrBoxs[2] = Color.MediumBlue;
            txtBoxs[3] = "T1mn"; clrBoxs[3] = Color.MediumBlue;
            txtBoxs[4] = "T2ср"; clrBoxs[4] = Color.Orange;
            txtBoxs[5] = "T2mx"; clrBoxs[5] = Color.DarkOrange;
            txtBoxs[6] = "T2mn"; clrBoxs[6] = Color.DarkOrange;
            txtBoxs[7] = "Tнв"; clrBoxs[7] = Color.Green;
            InitializeComponent();
            //
            // стиль перерисовки
            //
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // All mouse and keyboard handling is wired here rather than in InitializeComponent.
            MouseWheel += Chart_MouseWheel;
            MouseMove += Chart_MouseMove;
            MouseDoubleClick += Chart_MouseDoubleClick;
            MouseDown += Chart_MouseDown;
            MouseUp += Chart_MouseUp;
            SizeChanged += Chart_SizeChanged;
            PreviewKeyDown += Chart_PreviewKeyDown;
            KeyDown += Chart_KeyDown;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            toolStripMenuItem1.Image = global::CALDAVIA.Properties.Resources.Plus16;
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem1.Text = "увеличить \"+\"";
            toolStripMenuItem1.Click += new System.EventHandler(this.tsZoomIn_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem2.Image = global::CALDAVIA.Properties.Resources.Minus16;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem2.Text = "уменьшить\"-\"";
            toolStripMenuItem2.Click += new System.EventHandler(this.tsZoomOut_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem3.Image = global::CALDAVIA.Properties.Resources.SHorz16;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem3.Text = "полный размер";
            toolStripMenuItem3.Click += new System.EventHandler(this.tsExpand_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem4.Image = global::CALDAVIA.Properties.Resources.AL16;
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem4.Text = "влево \"←\"";
            toolStripMenuItem4.Click += new System.EventHandler(this.tsLeft_Click);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem5.Image = global::CALDAVIA.Properties.Resources.AR16;
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem5.Text = "вправо \"→\"";
            toolStripMenuItem5.Click += new System.EventHandler(this.tsRight_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem6.Image = global::CALDAVIA.Properties.Resources.info16;
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem6.Text = "маркер \"Enter\" \"↑↓\"";
            toolStripMenuItem6.Click += new System.EventHandler(this.tsMarker_Click);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem7.Image = global::CALDAVIA.Properties.Resources.Ok16;
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Padding = new System.Windows.Forms.Padding(0);
            toolStripMenuItem7.Size = new System.Drawing.Size(180, 20);
            toolStripMenuItem7.Text = "легенда";
            toolStripMenuItem7.Click += new System.EventHandler(this.tsLegend_Click);
            // 
            // HrecChrt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ContextMenuStrip = this.context;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "HrecChrt";
            this.context.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //  сбросит режим маркера, убирает все данные
        //
        public void ClearData()
        {
            // The window and marker are reset, but the Y limits and ticks are not, and nothing is
            // redrawn here. NewChartData recomputes them right after.
            DataList.Clear();
            Xmin = 0;
            Xmax = 0;
            MarkerX = 0;
            IsMarkerEnable = false;
            IsLegendCaptured = false;
            IsMarkerCaptured = false;
        }

        // получает DataTable - алгоритмом делает DataList
        // 1) делает DataList List<StructChart>
        // 2) объединяет промежутки с одинаковым периодом, и заполняет пробелы
        // 3) MakeChartData();
        //
        public void NewChartData(DataTable dTable)
        {
            ClearData();  // сбросим графику
            // делает DataList List<StructChart>

            List<StructHrecChrt> InputList = new List<StructHrecChrt>();
            // Rows are read from last to first, but the list is sorted right after, so the table's
            // row order does not matter for the result.
            for (int i = dTable.Rows.Count; i > 0; i--)
            {   // из DataTable в InputList
                DataRow dRow = dTable.Rows[i - 1];
                // The index order here must match txtBoxs, clrBoxs, chkBoxs and the bit order of
                // GetChrtChk/SetChrtChk. Index i is bit i.
                int[] pTE = new int[8];  // 8 из 9-ти датчиков, номер 8 - вообще не нужен, а pTE[7] - TIN
                // The "as int?" cast gives null for DBNull or for a value that is not a boxed int,
                // and such a value becomes TERR, which is treated as missing everywhere below.
                int? TNL = dRow["Tset"] as int?; pTE[0] = TNL ?? TERR; // соответствует 0-му bit в CHRT
                int? TE2 = dRow["Tin1"] as int?; pTE[1] = TE2 ?? TERR; // соответствует 1-му bit в CHRT
                int? TE1h = dRow["T1mx"] as int?; pTE[2] = TE1h ?? TERR; // соответствует 2-му bit в CHRT
                int? TE1l = dRow["T1mn"] as int?; pTE[3] = TE1l ?? TERR; // соответствует 3-му bit в CHRT
                int? TE3 = dRow["Tin2"] as int?; pTE[4] = TE3 ?? TERR; // соответствует 4-му bit в CHRT
                int? TE3h = dRow["T2mx"] as int?; pTE[5] = TE3h ?? TERR; // соответствует 5-му bit в CHRT
                int? TE3l = dRow["T2mn"] as int?; pTE[6] = TE3l ?? TERR; // соответствует 6-му bit в CHRT
                int? TIN = dRow["Tamb"] as int?; pTE[7] = TIN ?? TERR; // соответствует 7-му bit в CHRT
                // Unlike the temperatures, Date is cast directly, so a null or non-int Date throws
                // here.
                InputList.Add(new StructHrecChrt((int)dRow["Date"], pTE));
            }
            // sort InputList
            InputList.Sort(StructHrecChrt.CompareChartDataStruct);

            int NextDataRowDate = 0;
            foreach (StructHrecChrt sc in InputList)
            {
                // Zero means "no record placed yet", so the first sorted record starts the
                // sequence with no gap filling before it. A record whose DT is 0 would also be
                // taken as a fresh start.
                if (NextDataRowDate == 0) // первый определяет иной раз первое смещение - не надо продолжение
                {
                    NextDataRowDate = sc.DT;
                    DataList.Add(new StructHrecChrt(NextDataRowDate, sc.T));
                    NextDataRowDate = RecsTime.IncrementHour(NextDataRowDate);
                    continue;
                }
                // Only the bits above the low 11 are compared (-2048 masks them off), so records
                // inside the same masked slot count as the same hour. While the expected slot is
                // earlier than the record's slot, an empty hour is inserted. Example: expected
                // 10ч, record at 13ч gives empty records for 10ч, 11ч and 12ч, then the record
                // itself.
                if ((NextDataRowDate & -2048) < (sc.DT & -2048)) // разница в DateTime-ах //   DT&  0xFFFFF800 == месяц, число, час
                {
                    while ((NextDataRowDate & -2048) < (sc.DT & -2048))
                    {
                        DataList.Add(new StructHrecChrt(NextDataRowDate)); // создастся без данных об TE
                        NextDataRowDate = RecsTime.IncrementHour(NextDataRowDate);
                    }
                }

                // The sequence resyncs to the record's own DT rather than the expected one, so the
                // low bits of the next expected value come from real data.
                NextDataRowDate = sc.DT; // все нормально - такой промежуток получили
                DataList.Add(new StructHrecChrt(NextDataRowDate, sc.T)); // т.е. в списке по порядку идут все интервалы времени
                NextDataRowDate = RecsTime.IncrementHour(NextDataRowDate);
            }
            // по умолчанию все показываем
            // окончательно рассчитываем масштабы
            Xmin = 0; // первый элемент в DataList
            // A new data set is always shown at full range.
            Xmax = DataList.Count; // последний элемент + 1
            MakeChartData();
        }

        // main function делает всё
        // 1) UpdateYLimits();
        // 2) Update_StartXTick();
        private void MakeChartData()
        {
            UpdateYLimits();
            Update_StartXTick();
            Invalidate(); // перерисовка графики  
        }

        // 1) пересчитывает максимум и минимум графика
        // 2) пересчитывает YTick
        private void UpdateYLimits()
        {
            // SC is the number of hourly elements in the window. OnPaint divides the width by it,
            // and it is also the zoom span used by mouse mapping.
            SC = Xmax - Xmin; // scaled kol elements - масштабированное количество элементов

            // пересчитываем Ymin Ymax в зависимости только от отображаемых Списка DataList
            int MaxY = -128 * 100; // температура в сотых долях градуса по Цельсию 
            int MinY = 255 * 100;  // соответственно [-128.00, 255.00] + 0.99 из IntToTmpr()
            int TT = TERR;
            for (int i = Xmin; i < Xmax; i++) // проходим по диапазону на экране == присутствующему при маштабе на весь экран
            {
                StructHrecChrt sc = DataList[i];
                for (int j = 7; j >= 0; j--) // j - идентификатор TE1/TE2/...
                {
                    TT = sc.T[j];
                    // Missing values (TERR) and hidden series do not affect the Y range, so hiding
                    // a series can rescale the chart.
                    if (TT > TERR && chkBoxs[j])
                    {
                        if (TT < MinY) { MinY = TT; }
                        if (TT > MaxY) { MaxY = TT; }
                    }
                }
            }

            // calc Ytick
            int f = 1000;
            // The padding and grid step grow with the span. Example: values from -500 to 2000 give
            // d=2500, f=200, so YMin=-700, YMax=2200 and grid lines every 2.00 degrees.
            int d = MaxY - MinY;
            if (d <= 1000) { f = 100; }
            else if (d <= 3000) { f = 200; }
            else if (d <= 5000) { f = 500; }
            else { f = 1000; }
            YMin = MinY - f;
            YMax = MaxY + f;
            YTick = f; // ближайшая линия Y
        }

        //  вычисляет через сколько эл-ов впишется пример: dd.MM hhч        
        private void Update_StartXTick()
        {
            // The label spacing is picked so roughly 12 or fewer hour labels fit. Example: SC=100
            // falls in the "≤120" band, so every 12th hour is labelled.
            int et = 1;
            if (SC <= 3 * 4) // 12
            {
                et = 1;
            }
            else if (SC <= 6 * 4) // 24
            {
                et = 2;
            }
            else if (SC <= 12 * 4) // 48
            {
                et = 4;
            }
            else if (SC <= 18 * 4) // 72
            {
                et = 6;
            }
            else if (SC <= 24 * 4) // 96
            {
                et = 8;
            }
            else if (SC <= 30 * 4) // 120
            {
                et = 12;
            }
            else if (SC <= 7 * 24) // 168
            {
                et = 24;
            }
            else if (SC <= 20 * 24) // 480
            {
                et = 48;
            }
            else if (SC <= 36 * 24) // 864
            {
                et = 72;
            }
            else if (SC <= 24 * 60) // 1440
            {
                et = 96;
            }
            else
            {
                et = 192;
            }
            EveryXTick = et;
            // calc start x pos
            for (int i = Xmin; i < Xmax; i++)
            {
                StructHrecChrt dd = DataList[i];
                if (dd.hh % et == 0)
                {
                    StartXTick = i;
                    return; // точно это точка
                }
            }
        }

        // полный размер
        //
        private void Expand()
        {
            Xmin = 0; // первый элемент в DataList
            Xmax = DataList.Count; // последний элемент + 1
            MakeChartData();
        }

        //  уменьшить масштаб на половину - в отличие от HReview - увеличил на весь экран влево и вправо
        //
        private void ZoomIn()
        {
            int p = Xmax - Xmin; // текущее кол-во элементов        
            // Zooming in stops once the span would fall to 8 elements or fewer.
            if (p > 16) // не меньше 16 - тогда 8
            {
                // The zoom centres on the marker when it is shown, otherwise on the window middle,
                // then halves the span. Example: p=48, c=30 gives Xmin=18 and Xmax=42. After
                // clamping to either end, the span stays p/2.
                int c = IsMarkerEnable ? (MarkerX) : (Xmax + Xmin) / 2; // середина
                Xmin = c - p / 4; // влево на 0,25
                if (Xmin < 0) { Xmin = 0; }
                Xmax = Xmin + p / 2;
                if (Xmax > DataList.Count) { Xmax = DataList.Count; Xmin = Xmax - p / 2; }
                MakeChartData();
            }
        }

        //  увеличить масштаб на всё
        //
        private void ZoomOut()
        {
            int p = Xmax - Xmin; // текущее кол-во элементов        
            int dc = DataList.Count;
            // The span doubles around the centre while the doubled span still fits in the data.
            // Otherwise the whole list is shown. Example: p=24, dc=100, c=90 gives Xmin=66, then
            // Xmax is clamped to 100 and Xmin to 52.
            if (2 * p <= dc) // вычисляем размеры новой части графика
            {
                int c = IsMarkerEnable ? (MarkerX) : (Xmax + Xmin) / 2; // середина
                Xmin = c - p; // влево на 1,0
                if (Xmin < 0) { Xmin = 0; }
                Xmax = Xmin + p * 2;
                if (Xmax > dc) { Xmax = dc; Xmin = dc - p * 2; }
            }
            else // иначе сделать полный размер
            {
                Xmin = 0;
                Xmax = dc;
            }
            MakeChartData();
        }

        // уменьшить масштаб - сдвинуть влево

        // и уменьшить элементы масштаба за пределы DataList не вылезает
        private void ShiftLeft()
        {
            if (Xmin > 0)
            {
                Xmin -= 1;
                Xmax -= 1;
                // The marker is pulled back inside the window after the shift, so DrawMarker still
                // finds it among the drawn elements.
                if (MarkerX >= Xmax) { MarkerX = Xmax - 1; } // если маркер за предел вправо - то то - передвигаем влево
                MakeChartData();
            }
        }

        // увеличить масштаб - сдвинуть вправо

        // но увеличить элементы масштаба за пределы DataList не вылезает
        private void ShiftRight()
        {
            if (Xmax < DataList.Count)
            {
                Xmin += 1;
                Xmax += 1;
                // This is the mirror of ShiftLeft: the marker is pushed right to stay inside the
                // window.
                if (MarkerX < Xmin) { MarkerX = Xmin; } // если маркер за предел влево - то передвигаем вправо  
                MakeChartData();
            }
        }

        /// <summary>
        /// Возвращает состояние boxов графика
        /// </summary>
        public int GetChrtChk()
        {
            // Bit i of the result is series i. Example: only setpoint and outdoor checked gives 1
            // + 128 = 129.
            int r = 0;
            int f = 1;
            for (int i = 0; i < 8; i++)
            {
                if (chkBoxs[i]) { r |= f; }
                f <<= 1;
            }
            return r;
        }

        /// <summary>
        /// Устанавливает состояние boxов графика (непосредственное преобразование int входного параметра в bool)
        /// Перерисовка графика ничего не делается - надо самим вызывать
        /// </summary>        
        public void SetChrtChk(int chk)
        {
            int f = 1;
            for (int i = 0; i < 8; i++)
            {
                // Only the low 8 bits of chk are read. The caller must redraw, and the Y limits
                // are not recomputed here.
                chkBoxs[i] = (chk & f) != 0;
                f <<= 1;
            }
        }

        void SwitchCheckBox(int i)
        {
            chkBoxs[i] = !chkBoxs[i];
        }

        // стартовый режим легенда
        private void RectLegend_TopLeft()
        {
            RectLegend.X = MarginL + 2;
            RectLegend.Y = MarginT + 2;
        }

        // -- указанные Xmin,Xmax,Ymin,Ymax 
        //    и отображаемый нижний левый угол c_orgX и c_orgY
        // преобразование из of x, y ожидаемых преоборазований на ChartPA
        //    в точку PointF для Позиции на ChartPA, где совмещяются "Нижний левый угол" ChartPA и x,y
        private PointF Chart2D(int x, int y) // координата x - одна из DataList
        {
            PointF pf = new PointF();
            // Screen Y grows downward, so Y is measured up from the bottom of the plot area. x is
            // a DataList index, and each element is CWf pixels wide.
            pf.X = +(float)((x - Xmin) * CWf) + ChartPA.X;
            pf.Y = -(float)((y - YMin) * CHf) + ChartPA.Bottom;
            return pf;
        }

        // рисуем графику
        private void DrawChart(Graphics g)
        {
            // tip начальные значения покажут события выбуска за диапазон ChartPA - под легенду            
            int[] P = new int[8]; for (int i = 7; i >= 0; i--) { P[i] = TERR; } // для каждого datasheet предыдущий активное значение        
            // Each series is drawn as steps: a horizontal segment across its hour plus a vertical
            // riser from the previous hour's value. The block order sets z-order. Dashed max/min
            // go first, then setpoint and circuit 1, circuit 2 max/min, outdoor, and circuit 2
            // average last on top.
            for (int j = Xmin; j < Xmax; j++)
            {
                StructHrecChrt sc = DataList[j];
                int T;
                if (chkBoxs[2])
                {   // Temperature 1- Max resent
                    T = sc.T[2];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[2], 1.0f))
                        {
                            p.DashStyle = DashStyle.Dash;
                            // The riser is drawn at x=j, the left edge of the current hour,
                            // joining the previous step to this one.
                            if (P[2] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[2]), Chart2D(j, T));
                            }
                            // j+1 can equal Xmax. The last step then ends exactly at the right
                            // edge of the plot area.
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[2] = T;
                }
                if (chkBoxs[3])
                {   // Temperature 1- Min resent
                    T = sc.T[3];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[3], 1.0f))
                        {
                            p.DashStyle = DashStyle.Dash;
                            if (P[3] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[3]), Chart2D(j, T));
                            }
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[3] = T;
                }
                if (chkBoxs[0])
                {   // Temperature set point
                    T = sc.T[0];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[0], 2.5f))
                        {
                            if (P[0] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[0]), Chart2D(j, T));
                            }
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[0] = T;
                }
                if (chkBoxs[1])
                {   // Temperature 1-st sensor
                    T = sc.T[1];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[1], 2.5f))
                        {
                            if (P[1] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[1]), Chart2D(j, T));
                            }
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[1] = T;
                }
                if (chkBoxs[5])
                {   // Temperature 2- Max resent
                    T = sc.T[5];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[5], 1.0f))
                        {
                            p.DashStyle = DashStyle.Dash;
                            if (P[5] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[5]), Chart2D(j, T));
                            }
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[5] = T;
                }
                if (chkBoxs[6])
                {   // Temperature 2- Min resent
                    T = sc.T[6];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[6], 1.0f))
                        {
                            p.DashStyle = DashStyle.Dash;
                            if (P[6] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[6]), Chart2D(j, T));
                            }
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[6] = T;
                }
                if (chkBoxs[7])
                {   // Temperature Outside
                    T = sc.T[7];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[7], 2.5f))
                        {
                            if (P[7] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[7]), Chart2D(j, T));
                            }
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[7] = T;
                }
                if (chkBoxs[4])
                {   // Temperature 2-nd sensor
                    T = sc.T[4];
                    if (T > TERR)
                    {
                        using (Pen p = new Pen(clrBoxs[4], 2.5f))
                        {
                            if (P[4] > TERR)
                            {
                                g.DrawLine(p, Chart2D(j, P[4]), Chart2D(j, T));
                            }
                            g.DrawLine(p, Chart2D(j, T), Chart2D(j + 1, T));
                        }
                    } P[4] = T;
                }
            }
        } // DrawChart

        // рисуем X-Tick-и
        private void DrawXTick(Graphics g)
        {
            int nt = 0;
            for (int i = Xmin; i < Xmax; i++)
            {
                StructHrecChrt dd = DataList[i];
                // nt counts elements since the last label. It is restarted at StartXTick so labels
                // fall on every EveryXTick-th element from there.
                if (i == StartXTick) { nt = 0; }
                if ((i >= StartXTick) && (nt == 0))
                {
                    using (Pen p = new Pen(Color.LightGray, 1f))
                    using (StringFormat strFormat = new StringFormat())
                    {
                        p.DashStyle = DashStyle.Dash;
                        g.DrawLine(p, Chart2D(i, YMax), Chart2D(i, YMin));
                        strFormat.Alignment = StringAlignment.Center;
                        g.DrawString(String.Format("{0:D2} {1} {2:D2}ч", dd.DD, RecsTime.FromMonth(dd.MM), dd.hh),
                                Font, Brushes.Black, Chart2D(i, YMin), strFormat);
                    }
                }
                if (++nt == EveryXTick) { nt = 0; }
            }
        }

        // рисуем Y-Tick-и
        private void DrawYTick(Graphics g)
        {
            using (Pen p = new Pen(Color.LightGray, 1f))
            using (StringFormat strFormat = new StringFormat())
            {
                p.DashStyle = DashStyle.Dash;
                strFormat.Alignment = StringAlignment.Near;
                int y;
                // Grid lines are placed at multiples of YTick counted from 0 in both directions,
                // so 0 is always a possible line. Only values strictly between YMin and YMax are
                // drawn.
                for (y = 0; y < YMax; y += YTick) // вверх от 0
                {
                    if (y > YMin)
                    {
                        g.DrawLine(p, Chart2D(Xmin, y), Chart2D(Xmax, y));
                        string str = HrecTabl.TmprToString(y);
                        g.DrawString(str, Font,
                           Brushes.Black, Chart2D(Xmin, y) - g.MeasureString(str, Font), strFormat);
                    }
                }
                for (y = -YTick; y > YMin; y -= YTick) // вниз от 0
                {
                    if (y > YMin)
                    {
                        g.DrawLine(p, Chart2D(Xmin, y), Chart2D(Xmax, y));
                        string str = HrecTabl.TmprToString(y);
                        g.DrawString(str, Font,
                                    Brushes.Black, Chart2D(Xmin, y) - g.MeasureString(str, Font), strFormat);
                    }
                }
            }
        }

        // рисуем Marker и текучие температуры для каждого datasheet external XMarker
        // по выведенному Xmin, Xmax, YMin, YMax 
        private void DrawMarker(Graphics g)
        {
            for (int j = Xmin; j < Xmax; j++)
            {
                StructHrecChrt dd = DataList[j];
                // The loop over the window means the marker is drawn only while MarkerX lies in
                // [Xmin, Xmax). A marker outside the window is not shown.
                if (IsMarkerEnable && j == MarkerX)
                {   // подпись - время
                    string strXY = String.Format("{0:D2} {1} {2:D2}ч", dd.DD, RecsTime.FromMonth(dd.MM), dd.hh);
                    using (Pen p = new Pen(Color.DarkBlue, 1.5f))
                    using (StringFormat strFormat = new StringFormat())
                    {
                        p.DashStyle = DashStyle.Dash;
                        strFormat.Alignment = StringAlignment.Near;
                        g.DrawLine(p, Chart2D(MarkerX, YMax), Chart2D(MarkerX, YMin));
                        p.DashStyle = DashStyle.Solid;
                        SizeF sf = g.MeasureString(strXY, Font);
                        PointF posi = Chart2D(MarkerX, YMin);
                        posi.X -= sf.Width / 2;
                        // The time label sits centred on the marker line, just above the bottom
                        // axis.
                        posi.Y -= sf.Height;
                        g.DrawRectangle(p, posi.X, posi.Y, sf.Width, sf.Height);
                        g.FillRectangle(Brushes.WhiteSmoke, posi.X, posi.Y, sf.Width, sf.Height);
                        g.DrawString(strXY, Font, Brushes.Black, posi, strFormat);
                    }

                    for (int i = 7; i >= 0; i--)
                    {
                        int t = dd.T[i];
                        // A value dot is drawn only for checked series that have data at the
                        // marker hour.
                        if (chkBoxs[i] && t > TERR) { DrawMark(g, clrBoxs[i], j, t); }
                    }
                }
            }
        }

        // Отображает подписанную круглую точку в показываемой позиции графика
        // если данные из XMarker не заполняют полностью отображаемый график
        // то внутри графика будет виден маркер
        private void DrawMark(Graphics g, Color clr, int x, int T)
        {
            PointF d = Chart2D(x, T);
            using (Pen p = new Pen(clr, 0.5f))
            {
                g.DrawEllipse(p, d.X - 3, d.Y - 3, 6, 6);
                string str = HrecTabl.TmprToString(T);
                SizeF sf = g.MeasureString(str, Font);
                // The value label is offset up and to the right of the dot so it does not cover
                // the point.
                d += new SizeF(4, -4 - sf.Height);
                g.DrawRectangle(p, d.X, d.Y, sf.Width, sf.Height);
                g.FillRectangle(Brushes.WhiteSmoke, d.X, d.Y, sf.Width, sf.Height);
                g.DrawString(str, Font, Brushes.Black, d);
            }
        }

        // рисование легенды боксов графики
        private void DrawLegend(Graphics g)
        {
            // Hit rectangles are rebuilt on every paint. Index i here is series i, and
            // UpdateCheckBoxes relies on that when toggling. When the legend is hidden, the list
            // keeps the last painted positions.
            MouseRect.Clear();
            float tlx = RectLegend.X; // позиция левого угла
            float tly = RectLegend.Y;
            // Items are laid out at a fixed 49 px step. The legend rectangle size is fixed and
            // does not grow with the text.
            float ds = 49; // смещение по X для одного элемента
            g.FillRectangle(Brushes.WhiteSmoke, RectLegend); // float X, float Y, float Width, float Height
            g.DrawRectangle(Pens.Black, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            tlx += 3;
            tly += 3;
            for (int i = 0; i < 8; i++)
            {          // box - круглый 
                SizeF box = g.MeasureString(txtBoxs[i], Font);
                PointF p0 = new PointF(tlx, tly);
                RectangleF sT = new RectangleF(p0, new SizeF(box.Height / 1, box.Height / 1));
                MouseRect.Add(sT);
                using (SolidBrush bT = new SolidBrush(clrBoxs[i]))
                {
                    if (chkBoxs[i]) { g.FillEllipse(bT, sT); }
                    else { using (Pen pT = new Pen(bT)) { g.DrawEllipse(pT, sT); } }
                    p0.X += box.Height;
                    g.DrawString(txtBoxs[i], Font, bT, p0);
                }
                tlx += ds;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The plot area is recomputed on each paint from the current size. That is why
            // SizeChanged only needs to Invalidate.
            ChartPA = new RectangleF(MarginL, MarginT, Width - MarginL - MarginR, Height - MarginB - MarginT);
            // With SC=0 (no data) this division gives infinity. The drawing that uses CWf is
            // skipped below in that case.
            CWf = ChartPA.Width / SC;
            CHf = ChartPA.Height / (YMax - YMin);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            g.FillRectangle(Brushes.LightGoldenrodYellow, ChartPA); // float X, float Y, float Width, float Height
            g.DrawRectangle(Pens.Black, ChartPA.X, ChartPA.Y, ChartPA.Width, ChartPA.Height); // float X, float Y, float Width, float Height
            // When empty, only the frame and the legend are drawn.
            if (SC > 0) // если есть что рисовать - Xmin < Xmax
            {
                DrawChart(g); // рисуем график только из точек присутствующих в DataList
                DrawYTick(g);
                DrawXTick(g);
                DrawMarker(g);
            }
            if (IsLegend) { DrawLegend(g); }
        }

        private void Chart_SizeChanged(object sender, EventArgs e) { Invalidate(); }

        private bool IsInRectLegend(Point pt)
        {
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddRectangle(RectLegend);
                return p.IsVisible(pt);
            }
        }

        // переключить маркер Marker - вкл. - выкл.,
        // если включен то добавить или детелизировать маркер
        private void Chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!IsMarkerEnable && SC > 0)
            {
                IsMarkerEnable = true;
                // установить Marker к легенде
                float x = e.Location.X - ChartPA.X;
                // Maps the pixel to an element index. Example: 96 elements over 480 px, click at
                // 120 px from the left gives Xmin+24. A click outside the plot area turns the
                // marker on but leaves MarkerX as it was.
                if (x > 0 && x < ChartPA.Width) { MarkerX = Xmin + (int)(x * SC / ChartPA.Width); }
            }
            else { IsMarkerEnable = false; }
            Invalidate();
        }

        // захват мышью - маркера или легенды - перемещения
        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Taking focus here makes the key handlers on this chart receive the arrows and
                // +/-.
                if (CanSelect) { Select(); } // если в группе - то устанавливаем select на этот компонент чтоб не дублировать график выделения в остальные
                // A press inside the shown legend captures it for dragging, and then the marker is
                // not tested.
                PointDown = e.Location;
                if (IsLegend && IsInRectLegend(e.Location)) { IsLegendCaptured = true; PointLegendCaptured = e.Location; }
                // если не захватыт базы легенды - то
                else if (IsMarkerEnable) // если доведены до маркера - то // отличие в том что начинается с 1,0 - там 0,5
                {
                    float x = e.Location.X - ChartPA.X;
                    float f1 = x / ChartPA.Width;  // середина равно (Xmax - Xmin + 1)* 1/2 + Xmin - для f2 вместо 0.5 - поругавл  
                    float f2 = (float)(MarkerX - Xmin) / SC;
                    // The marker is grabbed only if the press is within 1/64 of the plot width
                    // from it, compared as fractions of the width.
                    IsMarkerCaptured = Math.Abs(f1 - f2) < 1.0f / 64.0f; // примерно равно захват
                }
            }
        }

        // нажали и ведем
        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsMarkerEnable && IsMarkerCaptured)
                {
                    float x = e.Location.X - ChartPA.X; // новая позиция
                    if (x >= 0 && x <= ChartPA.Width) // scaled range
                    {
                        // The same pixel-to-index mapping as the double click. x equal to the full
                        // width would give Xmax, so the result is clamped.
                        MarkerX = Xmin + (int)(x * SC / ChartPA.Width);
                        if (MarkerX >= Xmax) { MarkerX = Xmax - 1; }
                        Invalidate();
                    }
                }
                if (IsLegendCaptured)
                {
                    PointF pf = e.Location;
                    // The legend moves by the delta since the last move event, and the reference
                    // point is advanced each time.
                    pf.X -= PointLegendCaptured.X;
                    pf.Y -= PointLegendCaptured.Y;
                    PointLegendCaptured = e.Location;
                    RectLegend.X += pf.X;
                    RectLegend.Y += pf.Y;
                    Invalidate();
                }
            }
        }

        // отжали - отпустили
        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsMarkerCaptured = false;
                IsLegendCaptured = false;
                // A release over a shown legend circle toggles that series, unless it ends a drag.
                if (IsLegend && e.Location == PointDown) { UpdateCheckBoxes(e.Location); }
            }
        }

        private void Chart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {   // Рисуем указанные стрелки в функции графики KeyDown
            // иначе - они не будут обрабатыватся в графике не добавлеием сдесь
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
              || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Enter)
            {
                // Without IsInputKey the arrows and Enter are used for focus navigation and never
                // reach Chart_KeyDown.
                e.IsInputKey = true; // это сработает внутри Ctrl и добавится в преобразованные клавиши keysIN
            }
        }

        private void Chart_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsMarkerEnable)
            {
                // Keys do not move the marker while it is being dragged with the mouse, but they
                // still redraw.
                if (!IsMarkerCaptured)  // не захвачен 
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Down: MarkerX -= 1; if (MarkerX < Xmin) { MarkerX = Xmin; } break;
                        case Keys.Up: MarkerX += 1; if (MarkerX >= Xmax) { MarkerX = Xmax - 1; } break;
                        case Keys.PageDown: MarkerX -= 10; if (MarkerX < Xmin) { MarkerX = Xmin; } break;
                        case Keys.PageUp: MarkerX += 10; if (MarkerX >= Xmax) { MarkerX = Xmax - 1; } break;
                        case Keys.Home: MarkerX = Xmax - 1; break;
                        case Keys.End: MarkerX = Xmin; break;
                        default: break;
                    }
                    Invalidate();
                }
            }
            // This runs whether or not the marker is on. Left/Right always pan the window, while
            // Up/Down only move the marker above.
            switch (e.KeyValue)
            {
                case (int)(Keys.Oemplus):
                case (int)(Keys.Add): { ZoomIn(); break; }
                case (int)(Keys.OemMinus):
                case (int)(Keys.Subtract): { ZoomOut(); break; }
                case (int)(Keys.Left): { ShiftLeft(); break; }
                case (int)(Keys.Right): { ShiftRight(); break; }
                case (int)(Keys.Up): { break; }
                case (int)(Keys.Separator): { break; }
                case (int)(Keys.Oemcomma): { break; }
                default: break;
            }
            // Enter toggles the marker, as does the context menu item.
            if (e.KeyCode == Keys.Enter)
            {
                MarkerSwitch();
            }
        }

        // передвижение влево - вправо
        private void Chart_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0) { ShiftRight(); }
            if (e.Delta < 0) { ShiftLeft(); }
        }

        private void MarkerSwitch()
        {
            IsMarkerEnable = !IsMarkerEnable;
            // Each toggle recentres the marker in the current window, so it always starts visible.
            MarkerX = (Xmax + Xmin) / 2;
            Invalidate();
        }

        // переключить box легенды под мышью
        private bool UpdateCheckBoxes(Point location)
        {
            bool r = false;
            using (GraphicsPath gp = new GraphicsPath())
            for (int i = 0; i < MouseRect.Count; i++)
            {
                gp.AddEllipse(MouseRect[i]);
                if (gp.IsVisible(location))
                {
                    SwitchCheckBox(i);
                    r = true;
                    // Toggling a series changes which values set the Y range, so the limits are
                    // recomputed. X ticks do not depend on it.
                    UpdateYLimits();
                    Invalidate();
                    break;
                }
            }
            return r;
        }

        // context events
        private void tsZoomIn_Click(object sender, EventArgs e) { ZoomIn(); }
        private void tsZoomOut_Click(object sender, EventArgs e) { ZoomOut(); }
        private void tsExpand_Click(object sender, EventArgs e) { Expand(); }
        private void tsLeft_Click(object sender, EventArgs e) { ShiftLeft(); }
        private void tsRight_Click(object sender, EventArgs e) { ShiftRight(); }
        private void tsMarker_Click(object sender, EventArgs e) { MarkerSwitch(); }
        private void tsLegend_Click(object sender, EventArgs e)
        {
            IsLegend = !IsLegend;
            // Showing the legend again puts it back at the top-left corner, dropping any position
            // it was dragged to.
            if (IsLegend) { RectLegend_TopLeft(); }
            Invalidate();
        }
    }
}
