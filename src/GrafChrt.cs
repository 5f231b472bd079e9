/*
 * Draws an editable temperature curve: six draggable points joined by a polyline, two horizontal
 * limit lines (YY[0] upper, YY[7] lower) that the curve is clipped to, a movable top line and an
 * optional vertical mark. Values are integers in hundredths of the labelled °C. OnPaint rebuilds
 * the scale from the control size, then draws the grid, curve, shaded bands and labels. The mouse
 * handlers share lock flags: MouseDown sets one lock, MouseMove drags the locked item through
 * clamping setters, and MouseUp clears all locks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDAVIA
{
    public partial class GrafChrt : UserControl
    {
        // Их 8
        public int[] YY = new int[8];
        /// <summary>
        /// Only entries 1 to 6 are drawn as vertices. The IsGrfF setter overwrites all eight from
        /// XX1 or XX3.
        /// </summary>
        public int[] XX = new int[8];
        /// <summary>
        /// The horizontal range in hundredths. The IsGrfF setter replaces both ends.
        /// </summary>
        public int Xmax = 1700;
        public int Xmin = -3500;

        public int Ymin = -500;
        /// <summary>
        /// OnPaint rederives this from Ytops, so this initial value only seeds Ytops in the
        /// constructor.
        /// </summary>
        public int Ymax = 16000;
        readonly int[] XX1 = new int[8] { -2500, -2500, -1500, -500, 0, 500, 1000, 1000 };
        readonly int[] XX3 = new int[8] { -12000, -12000, -10000, -9000, -8000, -7500, -7000, -7000 };
        /// <summary>
        /// Set by MouseDown for the grabbed entry and cleared by MouseUp. While an entry is set,
        /// MouseMove drags that YY value.
        /// </summary>
        bool[] LockYY = new bool[8];

        private const float MarginL = 15;
        private const float MarginR = 15;
        private const float MarginT = 10;
        private const float MarginB = 15;
        bool isGrfF;
        /// <summary>
        /// Setting this resets the X range and the vertex positions and shows the mark at the right
        /// edge. Ymark gets a provisional value that DrawSegm replaces on the next paint.
        /// </summary>
        public bool IsGrfF
        {
            get { return isGrfF; }
            set
            {
                isGrfF = value;
                Xmax = value ? -6300 : 1700;
                Xmin = value ? -13500 : -3500;
                for (int i = 0; i < 8; i++) XX[i] = value ? XX3[i] : XX1[i];
                IsMark = true;
                Xmark = Xmax;
                Ymark = YY[7];
            }
        }

        public bool IsMark;
        float DXmax, DYmax;  // коэффициенты преобразования координат
        /// <summary>
        /// The hit-test half-width in pixels: the pixel size of 100 units plus 2.
        /// </summary>
        int dXone, dYone;	// число точек графика, попадающих в диапазон мыши
        int Xleft;			// начало оси 0x слева
        int Ytops;			// положение максимальной линии
        int Xextr;          // координата X для отрисовки min, max
        System.Drawing.RectangleF PlotArea;	// область графика
        int Xmark;          // положение отметки
        int Ymark;
        // признак взаимодействия с графиком
        bool LockYT;       // изменение положения Ymax
        bool LockXM;       // перемещение отметки по оси Xmark
                           // конструктор
        public GrafChrt()
        {
            InitializeComponent();
            // избавимся от прерывистой прорисовки
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer |
                        ControlStyles.SupportsTransparentBackColor,
                          true);

            // Ytops drives Ymax from here on. 15500 gives Ymax 16000 on the first paint.
            Ytops = Ymax - 500;
            IsGrfF = false;
        }
        // собственно прорисовка
        protected override void OnPaint(PaintEventArgs e)
        {
            // прорисовака
            PlotArea = new RectangleF(MarginL, MarginT, Width - MarginL - MarginR, Height - MarginB - MarginT);
            // The scale is recomputed on every paint, so resizing or moving Ytops rescales the
            // vertical axis.
            Ymax = Ytops + 500;
            DXmax = PlotArea.Width / (Xmax - Xmin);
            DYmax = PlotArea.Height / (Ymax - Ymin);
            // For example, a plot 934 px wide over 5200 units gives DXmax ≈ 0.18, so dXone = 17 +
            // 2 = 19 px.
            dXone = (int)(100 * DXmax) + 2;
            dYone = (int)(100 * DYmax) + 2;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            // The curve starts right of the Y-axis labels. The pixel edge plus the width of "150
            // °C" is converted back to units and snapped to 100.
            Xleft = XFromCoord((int)(Coord2D(Xmin, Ymax).X + g.MeasureString("150 °C", Font).Width));
            DrawTick(g);
            // DrawLine must run before DrawMark, because DrawSegm stores the curve height at Xmark
            // in Ymark.
            DrawLine(g);
            // Drawn after the curve, so the translucent orange bands tint over it.
            DrawMnMx(g);
            if (IsMark)
            {
                DrawPnts(g);
                DrawMark(g);
            }
            DrawExtr(g);
        }
        // координаты в пикселы 
        private PointF Coord2D(int x, int y)
        {
            // The Y axis is flipped: y = Ymin maps to the plot bottom and larger values go upward.
            return new PointF()
            {
                X = (PlotArea.X + (x - Xmin) * DXmax),
                Y = (PlotArea.Bottom - (y - Ymin) * DYmax)
            };
        }
        //	Рисуем тики
        private void DrawTick(Graphics g)
        {
            Brush fc = Brushes.Black;
            Pen pen = new Pen(fc, 2);
            pen.Width = .5f;
            pen.DashPattern = new float[] { 1, 3 };
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            //  по 0x
            for (int i = 0; i < Ymax; i += 1000)
            {
                g.DrawLine(pen, Coord2D(Xmin, i), Coord2D(Xmax, i));
                // Labels show whole degrees (i / 100) and sit 400 units above their grid line.
                g.DrawString((i / 100).ToString() + " °C", Font, fc, Coord2D(Xmin, i + 400));
            }
            // по 0y
            if (!isGrfF)
            {
                // Vertical grid lines run every 500 units from -3000 up to just below Xmax.
                for (int j = -3000; j < Xmax; j += 500)
                {
                    g.DrawLine(pen, Coord2D(j, Ymin), Coord2D(j, Ymax));
                    g.DrawString((j / 100).ToString() + " °C", Font, fc, Coord2D(j + 20, -100));
                }
            }
            else
            {
                // In this mode the stored X values are negative, so the labels are negated to read
                // as positive degrees.
                for (int j = Xmin + 1000; j < Xmax - 500; j += 500)
                {
                    g.DrawLine(pen, Coord2D(j, Ymin), Coord2D(j, Ymax));
                    g.DrawString((-j / 100).ToString() + " °C", Font, fc, Coord2D(j + 20, -100));
                }
            }
            pen.Dispose();
        }
        //	Рисуем саму ломанную
        private void DrawLine(Graphics g)
        {
            Brush fc = Brushes.Blue;
            Pen pen = new Pen(fc, 4);
            //	отрисовка левого конца
            DrawEndL(g, pen);
            //	основные линии
            for (int i = 1; i < 6; i++) DrawSegm(g, pen, XX[i], YY[i], XX[i + 1], YY[i + 1]);
            //	отрисовка правого конца
            DrawEndR(g, pen);
            // точки температуры
            for (int i = 1; i < 7; i++)
            {
                PointF p = Coord2D(XX[i], YY[i]);
                g.DrawEllipse(pen, p.X - 4, p.Y - 4, 8, 8);
            }
            pen.Dispose();
        }
        // цвет выделения зон
        Color clMm = Color.FromArgb(120, Color.Orange);
        private void DrawMnMx(Graphics g)
        {
            PointF tlt = Coord2D(Xleft, Ytops);
            PointF tlb = Coord2D(Xmax, YY[0]);
            PointF blt = Coord2D(Xleft, YY[7]);
            PointF blb = Coord2D(Xmax, 500);
            using (SolidBrush brushUp = new SolidBrush(clMm))
            {
                g.FillRectangle(brushUp, tlt.X, tlt.Y, tlb.X - tlt.X, tlb.Y - tlt.Y);
                g.FillRectangle(brushUp, blt.X, blt.Y, blb.X - blt.X, blb.Y - blt.Y);
            }
        }
        //	Левый конец линии
        private void DrawEndL(Graphics g, Pen pen)
        {
            int x1 = Xleft;
            // The line through points 1 and 2 is extrapolated back to Xleft. With XX[1] = -2500,
            // XX[2] = -1500, YY = 5000 and 6000, and Xleft = -3000, y1 = 6000 - 1500·1000/1000 =
            // 4500.
            int y1 = YY[2] - (XX[2] - x1) * (YY[2] - YY[1]) / (XX[2] - XX[1]);
            DrawSegm(g, pen, x1, y1, XX[1], YY[1]);
        }
        //	Правый конец линии
        private void DrawEndR(Graphics g, Pen pen)
        {
            int x2 = Xmax;
            // The line through points 5 and 6 is extended to Xmax, so the part from XX[5] up to
            // XX[6] is drawn again along that line.
            int y2 = YY[5] + (x2 - XX[5]) * (YY[6] - YY[5]) / (XX[6] - XX[5]);
            DrawSegm(g, pen, XX[5], YY[5], x2, y2);
        }
        //	левый и правый концы + охранный промежуток
        private void DrawSegm(Graphics g, Pen pen, int x1, int y1, int x2, int y2)
        {
            // YY[0] is the upper limit and YY[7] the lower one; DrawExtr labels them maximum and
            // minimum.
            int Ylo = YY[0]; //самый нижний график
            int Yup = YY[7]; // самый верхний график
            int nx1 = x1; int ny1 = y1;
            int nx2 = x2; int ny2 = y2;
            int dx = x2 - x1, dy = y2 - y1;
            // Clipping runs only while the upper limit is above the lower one. Any part of the
            // segment beyond a limit is drawn flat along that limit, and the rest keeps its slope.
            if (Ylo > Yup)
            {
                if (y1 > y2) // направление поадение
                {
                    if (y1 > Ylo) // те была потка сверху нижней
                    {
                        // x where the segment crosses Ylo, clamped into [x1, x2]. For example,
                        // (0,14000)→(1000,10000) with Ylo 12000 gives nx1 = (-2000·1000)/(-4000) =
                        // 500, so it is flat from 0 to 500.
                        nx1 = x1 + ((Ylo - y1) * dx) / dy; // находим новый конец х1							
                        if (nx1 > x2) nx1 = x2; // если за пределами отрезка, берем концы отрезка
                        if (nx1 < x1) nx1 = x1;
                        g.DrawLine(pen, Coord2D(x1, Ylo), Coord2D(nx1, Ylo)); // и рисуем			
                        ny1 = Ylo;
                        if (isMarkSegm(x1, nx1)) Ymark = Ylo;
                    }
                    if (y2 < Yup)
                    { // была точка снизу верхней
                        // x where the segment reaches Yup. From there to x2 the segment is drawn
                        // flat at Yup.
                        nx2 = x1 + ((Yup - y1) * dx) / dy; // находим новый конец х2
                        if (nx2 > x2) nx2 = x2;
                        if (nx2 < x1) nx2 = x1;
                        g.DrawLine(pen, Coord2D(nx2, Yup), Coord2D(x2, Yup));
                        ny2 = Yup;
                        if (isMarkSegm(nx2, x2)) Ymark = Yup;
                    }
                }
                else if (y1 < y2) // также для другого направления падения
                {
                    if (y1 < Yup)
                    {
                        nx1 = x1 + ((Yup - y1) * dx) / dy;
                        if (nx1 > x2) nx1 = x2;
                        if (nx1 < x1) nx1 = x1;
                        g.DrawLine(pen, Coord2D(x1, Yup), Coord2D(nx1, Yup));
                        ny1 = Yup;
                        if (isMarkSegm(x1, nx1)) Ymark = Yup;
                    }
                    if (y2 > Ylo)
                    {
                        nx2 = x1 + ((Ylo - y1) * dx) / dy;
                        if (nx2 > x2) nx2 = x2;
                        if (nx2 < x1) nx2 = x1;
                        g.DrawLine(pen, Coord2D(nx2, Ylo), Coord2D(x2, Ylo));
                        ny2 = Ylo;
                        if (isMarkSegm(nx2, x2)) Ymark = Ylo;
                    }
                }
            }
            // на всякие случай
            if (ny1 > Ylo) ny1 = Ylo;
            if (ny1 < Yup) ny1 = Yup;
            if (ny2 > Ylo) ny2 = Ylo;
            if (ny2 < Yup) ny2 = Yup;
            g.DrawLine(pen, Coord2D(nx1, ny1), Coord2D(nx2, ny2));
            // The curve height at Xmark is found by linear interpolation. isMarkSegm only passes
            // when nx1 < nx2, so the divisor is never zero.
            if (isMarkSegm(nx1, nx2)) Ymark = ny1 + ((Xmark - nx1) * (ny2 - ny1)) / (nx2 - nx1);
        }
        // рисуем точки
        private void DrawPnts(Graphics g)
        {
            using (Pen pen = new Pen(Color.Blue, 2.5f))
            {
                for (int i = 1; i < 7; i++)
                {
                    PointF p = Coord2D(XX[i], YY[i]);
                    //формат
                    String fs = (YY[i] / 100).ToString();
                    SizeF sf = g.MeasureString(fs, Font);
                    p.X -= sf.Width / 2;
                    p.Y -= sf.Height;
                    g.DrawRectangle(pen, p.X, p.Y, sf.Width, sf.Height);
                    g.FillRectangle(Brushes.WhiteSmoke, p.X, p.Y, sf.Width, sf.Height);
                    g.DrawString(fs, Font, Brushes.Black, p, new StringFormat());
                }
            }
        }
        // рисуем отметку
        private void DrawMark(Graphics g)
        {
            using (Pen pen = new Pen(Color.DarkBlue, 2.5f))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                // The mark is a dashed line from value 0 up to the top line.
                g.DrawLine(pen, Coord2D(Xmark, 0), Coord2D(Xmark, Ytops));
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                //формат
                String fs = (Ymark / 100f).ToString("F1");
                SizeF sf = g.MeasureString(fs, Font);
                PointF p = Coord2D(Xmark, Ymark);
                p.X -= sf.Width / 2;
                p.Y -= sf.Height;
                g.DrawRectangle(pen, p.X, p.Y, sf.Width, sf.Height);
                g.FillRectangle(Brushes.WhiteSmoke, p.X, p.Y, sf.Width, sf.Height);
                StringFormat sbp = new StringFormat();
                sbp.Alignment = StringAlignment.Near;
                g.DrawString(fs, Font, Brushes.Black, p, sbp);
                p = Coord2D(Xmark, 0);
                // Negated in the reversed mode to match the axis labels.
                fs = ((isGrfF ? -Xmark : Xmark) / 100f).ToString("F1");
                sf = g.MeasureString(fs, Font);
                p.X -= sf.Width / 2;
                p.Y -= sf.Height;
                g.DrawRectangle(pen, p.X, p.Y, sf.Width, sf.Height);
                g.FillRectangle(Brushes.WhiteSmoke, p.X, p.Y, sf.Width, sf.Height);
                g.DrawString(fs, Font, Brushes.Black, p, sbp);
            }
        }
        /// <summary>
        /// The range is half-open, so an Xmark on a shared end belongs to one piece only; the
        /// piece that ends at the right edge Xmax holds that edge too.
        /// </summary>
        private bool isMarkSegm(int x1, int x2) { return (x1 <= Xmark) && (Xmark < x2 || (Xmark == Xmax && x2 == Xmax && x1 < x2)); }
        // для отметки экстремумов
        private void DrawExtr(Graphics g)
        {
            // Shown only while a limit line is being dragged. If both locks were set, the lower
            // limit (YY[7]) would win, but MouseDown sets at most one of them.
            int Y = 0;
            if (LockYY[0]) Y = YY[0];
            if (LockYY[7]) Y = YY[7];
            if (Y > 0)
            {
                using (Pen pen = new Pen(Color.Blue, 2.5f))
                {
                    PointF p = Coord2D(0, Y);
                    // The label follows the cursor horizontally, 15 px to its right, at the
                    // limit's height.
                    p.X = Xextr + 15;
                    //формат
                    String fs = (LockYY[0] ? "Максимум " : "Минимум ") + (Y / 100).ToString() + " °C";
                    SizeF sf = g.MeasureString(fs, Font);
                    p.Y -= sf.Height;
                    g.DrawRectangle(pen, p.X, p.Y, sf.Width, sf.Height);
                    g.FillRectangle(Brushes.WhiteSmoke, p.X, p.Y, sf.Width, sf.Height);
                    g.DrawString(fs, Font, Brushes.Black, p, new StringFormat());
                }
            }
        }
        // события: изменение размера, маши двойной клик по графику, движение по графику и нажатие, отпускание кнопки
        private void Graf_SizeChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void Graf_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            IsMark = !IsMark;
            // The mark reappears at the clicked X, snapped to 100 and clamped by setXmark.
            if (IsMark) setXmark(XFromCoord(e.X));
            Invalidate(); // помните об этом методе!!!
        }
        // пересчет координат
        private int XFromCoord(int coordX)
        {
            // The integer division snaps toward zero, so -1234 becomes -1200 and 1299 becomes
            // 1200.
            int x = (int)((coordX - PlotArea.X) / DXmax) + Xmin;
            x = x / 100; x = x * 100;
            return x;
        }
        private int YFromCoord(int coordY)
        {
            int y = (int)((PlotArea.Bottom - coordY) / DYmax) + Ymin;
            y = y / 100; y = y * 100;
            return y;
        }
        // попадание мыши
        private bool isOver0(int y) { int Y = (int)(Coord2D(0, YY[0]).Y); return (Y + dYone > y) && (y > Y - dYone); }
        private bool isOverT(int y) { int Y = (int)(Coord2D(0, Ytops).Y); return (Y + dYone > y) && (y > Y - dYone); }
        private bool isOver7(int y) { int Y = (int)(Coord2D(0, YY[7]).Y); return (Y + dYone > y) && (y > Y - dYone); }
        private bool isOverN(int x, int y, int n)
        {
            PointF p = Coord2D(XX[n], YY[n]);
            int mX = (int)(p.X), mY = (int)(p.Y);
            // A box of ±dXone by ±dYone pixels around the point.
            return ((mY + dYone) > y) && (y > (mY - dYone)) && ((mX + dXone) > x) && (x > (mX - dXone));
        }
        private bool isOverM(int x) { int X = (int)(Coord2D(Xmark, 0).X); return (X + dXone > x) && (x > X - dXone); }

        /// <summary>
        /// Includes both limit lines as well as the six points.
        /// </summary>
        private int maxYY()
        {
            int Y = YY[0];
            for (int i = 1; i < 8; i++) if (Y < YY[i]) Y = YY[i];
            return Y;
        }
        // установка переменных вручную
        private void setXmark(int x)
        {
            // Keeps the mark between the start of the curve and the right edge.
            if (x > Xmax) x = Xmax;
            if (x < Xleft) x = Xleft;
            Xmark = x;
            Invalidate();
        }
        private void setYtops(int y)
        {
            // The top line stays between 500 above the highest value and 15500. That makes Ymax at
            // most 16000.
            int T = 15500; if (y > T) y = T;
            T = maxYY() + 500; if (y < T) y = T;
            Ytops = y;
            Invalidate();
        }
        private void setYYn(int y, int n)
        {
            // Each value is clamped on its own between 1000 and 500 below the top line. The limits
            // are not ordered against each other here.
            if (y > Ytops - 500) y = Ytops - 500;
            if (y < 1000) y = 1000;
            YY[n] = y;
            Invalidate();
        }
        // реакция на мышь
        private void Graf_MouseMove(object sender, MouseEventArgs e)
        {
            int x = e.X, y = e.Y;
            Xextr = x;
            // point is over
            bool ov = false;
            for (int i = 1; i < 7; i++) if (isOverN(x, y, i)) { ov = true; break; }
            // Any horizontal line under the cursor also gives the vertical-resize cursor.
            if (isOver0(y) || isOver7(y) || isOverT(y)) ov = true;
            Cursor pcr = (ov) ? Cursors.SizeNS : Cursors.Default;
            // The mark takes precedence for the cursor, matching its priority in MouseDown.
            if (IsMark && isOverM(x)) pcr = Cursors.SizeWE;
            Cursor = pcr;
            int Y = YFromCoord(y);
            int X = XFromCoord(x);
            // Mouse positions are snapped to 100 before the clamping setters apply them.
            for (int i = 0; i < 8; i++) if (LockYY[i]) setYYn(Y, i);
            if (LockYT) setYtops(Y);
            if (LockXM) setXmark(X);
        }

        private void Graf_MouseDown(object sender, MouseEventArgs e)
        {
            int x = e.X, y = e.Y;
            Xextr = x;
            // Priority is the shown marker, then the upper limit, the lower limit, the top line,
            // and finally the points. A point lying on a limit line is never grabbed. Every point
            // under the cursor is locked, so overlapping points move together.
            if (IsMark && isOverM(x)) LockXM = true;     // взялись за отметку
            else if (isOver0(y)) LockYY[0] = true;
            else if (isOver7(y)) LockYY[7] = true;
            else if (isOverT(y)) LockYT = true;
            else
                for (int i = 1; i < 7; i++)
                    if (isOverN(x, y, i)) LockYY[i] = true;
        }

        private void Graf_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends every drag at once.
            for (int i = 0; i < 8; i++) LockYY[i] = false;
            LockYT = LockXM = false;
            Invalidate(); // помните об этом методе!!!
        }
    }
}
