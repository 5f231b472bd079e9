/*
 * A dialog for editing one numeric setting, chosen by a register number in 44404–44426 and a
 * circuit string. The constructor picks a caption and a Min..Max range for each register. The
 * minus and plus buttons, the arrow and +/- keys, the mouse wheel and the slider all feed the Val
 * property. Setting Val stores the number, formats it into lbParam through SettBord helpers, and
 * shows lbDefault when the value equals the register's default. Some registers also accept -64 as
 * an off value below Min, which the step handlers enter and leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CALDAVIA
{
    public class SettForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btNo;
        private Button btYes;
        private Button btDown;
        private Button btUp;
        private Label lbMess;
        private Label lbParam;
        private Label lbDefault;
        private ToolTip toolTip;
        private Button button3;
        private Button button4;
        private Label lbMax;
        private Label lbMin;
        private TrackBar trackBar;
        private Label lbXoff;
        /// <summary>
        /// Compared with "ГВ" to pick ranges in the constructor and with "СО" to allow off values
        /// in the step handlers; also passed to SettBord.DefaultValue.
        /// </summary>
        private string sCon { get; set; }
        //регистр и значение
        private int Reg { get; set; }
        private int _val;
        /// <summary>
        /// Reg and sCon must be set before Val, because the setter switches on Reg and looks up the
        /// default with both; a register outside the listed cases leaves lbParam empty.
        /// </summary>
        internal int Val
        {
            get
            {
                return _val;
            }
            set
            {
                _val = value;

                StringBuilder sb = new StringBuilder();
                switch (Reg)
                {
                    case 44404: sb.Append(SettBord.ModeToString(value));
                        break;
                    case 44405: sb.Append(SettBord.KuprToString(value));
                        break;
                    case 44406: sb.Append(SettBord.ValuToString(value));
                        break;
                    case 44407: sb.Append(SettBord.ValuToString(value));
                        break;
                    //ТУ
                    case 44408:
                    case 44409:
                    case 44410:
                    case 44411:
                    case 44412:
                    case 44413:
                    case 44414:
                    case 44415:
                    case 44416:
                    case 44417:
                    case 44418:
                    case 44419:
                    case 44420: sb.Append(SettBord.ToffToString(value));
                        break;
                    case 44421:
                    case 44422: sb.Append(SettBord.ZeroToString(value));
                        break;
                    case 44423: sb.Append(SettBord.ValuToString(value));
                        break;
                    case 44424: sb.Append(SettBord.BodeToString(value));
                        break;
                    case 44425: sb.Append(SettBord.MdbsToString(value));
                        break;
                    case 44426: sb.Append(SettBord.ValuToString(value));
                        break;
                }
                lbParam.Text = sb.ToString();

                lbDefault.Visible = (Val == SettBord.DefaultValue(Reg, sCon));
            }
        }
        //границы значений и редактирования
        private int Min { get; set; }
        private int Max { get; set; }
        /// <summary>
        /// Step for each button press, key or wheel notch; the constructor sets it to 1.
        /// </summary>
        private int Stp { get; set; }


        /// <summary>
        /// Val is assigned before Min and Max are known, which works because the setter only
        /// formats the value and does not clamp it.
        /// </summary>
        public SettForm(string scon, int reg, int val)
        {
            InitializeComponent();
            this.MouseWheel += Change_MouseWheel;

            sCon = scon;
            
            Reg = reg;
            Val = val;
            Stp = 1;
            bool xOff = false;
            StringBuilder sb = new StringBuilder();
            // The ranges for 44406 and 44408 depend on sCon: with "ГВ", 44406 is 20..120 seconds,
            // otherwise 1..60 minutes. A register that is not listed leaves Min and Max at 0 and
            // the caption empty.
            switch (reg)
            {
                case 44404:
                    sb.AppendFormat("Режим работы");
                    Min = 0;
                    Max = 1;
                    break;
                case 44405:
                    sb.AppendFormat("Коэффициент управления, сек/°С");
                    Min = 2;
                    Max = 20;
                    break;
                case 44406:
                    sb.Append("Период управления, ");
                    if (scon == "ГВ")
                    {
                        sb.Append("сек");
                        Min = 20;
                        Max = 120;
                    }
                    else
                    {
                        sb.Append("мин");
                        Min = 1;
                        Max = 60;
                    }
                    break;
                case 44407:
                    sb.Append("Время хода, сек");
                    Min = 20;
                    Max = 240;
                    break;
                case 44408:
                    if (scon == "ГВ")
                    {
                        sb.Append("Задающая температура контура ГВ, °С");
                        Min = 10;
                        Max = 99;
                    }
                    else
                    {
                        sb.Append("Температура ограничения, °С");
                        // xOff marks the registers that take the -64 off value and makes the
                        // lbXoff icon visible for them.
                        xOff = true;
                        Min = 10;
                        Max = 150;
                    }
                    break;
                case 44409:
                    sb.Append("Тнв отключения отопления, °С");
                    xOff = true;
                    Min = 5;
                    Max = 40;
                    break;
                case 44410:
                    sb.Append("Смещение температурного графика, °С");
                    Min = -10;
                    Max = 10;
                    break;
                case 44411:
                    sb.Append("Максимум температурного графика, °С");
                    Min = 10;
                    Max = 150;
                    break;
                case 44412:
                case 44413:
                case 44414:
                case 44415:
                case 44416:
                case 44417:
                    sb.AppendFormat("Точка {0} температурного графика, °С", reg - 44411);
                    Min = 10;
                    Max = 150;
                    break;
                case 44418:
                    sb.Append("Минимум температурного графика, °С");
                    Min = 10;
                    Max = 150;
                    break;
                case 44419:
                    sb.Append("Порог превышения Т1 >, °С");
                    xOff = true;
                    Min = 10;
                    Max = 150;
                    break;
                case 44420:
                    sb.Append("Порог понижения Т1 <, °С");
                    xOff = true;
                    Min = 10;
                    Max = 150;
                    break;
                case 44421:
                case 44422:
                    sb.AppendFormat("Смещение температуры\rT{0:D1},°C", reg - 44420);
                    Min = -99;
                    Max = 99;
                    break;
                case 44423:
                    sb.Append("Адрес\r\nв сети Modbus");
                    Min = 1;
                    Max = 246;
                    break;
                case 44424:
                    sb.Append("Скорость обмена\r\nпо RS-485");
                    Min = 0;
                    Max = 3;
                    break;
                case 44425:
                    sb.Append("Режим Modbus");
                    Min = 0;
                    Max = 1;
                    break;
                case 44426:
                    sb.Append("Максимальная пауза\r\nмежду байтами\r\nв режиме ASCII, сек.");
                    Min = 1;
                    Max = 9;
                    break;
            }
            lbMess.Text = sb.ToString();
            lbMax.Text = Max.ToString();
            lbMin.Text = Min.ToString();

            trackBar.Maximum = Max;
            trackBar.Minimum = Min;
            // Uses integer division: the range 10..150 gives a tick every 23, and ranges narrower
            // than 6 give 0.
            trackBar.TickFrequency = (Max - Min) / 6; 
            lbXoff.Visible = xOff;
            UpdateTrackBar(val);
        }


        /// <summary>
        /// Only the lower bound is clamped, so -64 parks the slider at Min while Val keeps the real
        /// number.
        /// </summary>
        private void UpdateTrackBar(int val)
        {
            trackBar.Value = (val < Min) ? Min : val;
        }

        /// <summary>
        /// сброс ТУ на -64
        /// </summary>
        private void lbXoff_Click(object sender, EventArgs e)
        {
            // -64 is below every Min set in the constructor, so the slider goes to Min while
            // lbParam shows the formatted off value.
            int xOff = -64;
            UpdateTrackBar(xOff);
            Val = xOff;
        }

        /// <summary>
        /// Steps down by Stp. For 44409, 44419 and 44420, and for 44418 when sCon is "СО", dropping
        /// below Min gives -64 and jumps past the clamp; other registers stop at Min. Example: Reg
        /// 44409 (Min 5) at Val 5 gives 4 &lt; 5, so -64; another press gives -65 &lt; 5, so -64
        /// again.
        /// </summary>
        private void btDown_Click(object sender, EventArgs e)
        {
            int min = Min;
            int val = Val - Stp;

            switch (Reg)
            {
                case 44418://t min
                    if (sCon == "СО" && val < min)
                    {
                        val = -64;
                        goto Set;
                    }
                    break;
                case 44409://Tнв
                case 44419://T1 >
                case 44420://T1 <
                    if (val < min)
                    {
                        val = -64;
                        goto Set;
                    }
                    break;
            }
            if (val < min) val = min; 
        Set:
            UpdateTrackBar(val);
            Val = val;
        }

        /// <summary>
        /// Steps up by Stp and clamps to Max. For registers that take an off value, a result still
        /// below Min jumps straight to Min; for example, Reg 44419 at -64 gives -63, which becomes
        /// 10.
        /// </summary>
        private void btUp_Click(object sender, EventArgs e)
        {
            int min = Min;
            int max = Max;
            int val = Val + Stp;
            switch (Reg)
            {
                case 44408://Tогр
                case 44418://t min
                    // For "СО" the limit temperature and the graph minimum leave off by jumping to
                    // Min, since -64+1 would still be below range.
                    if (sCon == "СО" && val < min)
                    {
                        val = min;
                        goto Set;
                    }
                    break;
                case 44409://Tнв
                case 44419://T1 >
                case 44420://T1 <
                    if (val < min)
                    {
                        val = min;
                        goto Set;
                    }
                    break;
            }
            
            if (val > max) val = max;
        Set:
            UpdateTrackBar(val);
            Val = val;
        }


        /// <summary>
        /// Disposes the container that owns the tooltip, then lets Form dispose the controls.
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
        /// Builds the layout: a group box with the caption, value box, step buttons, icons and
        /// slider, and the Yes/No buttons below it. btYes is the AcceptButton and btNo the
        /// CancelButton, so Enter and Escape close the dialog with DialogResult.Yes or Cancel;
        /// KeyPreview lets the form's key handlers see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbMess = new System.Windows.Forms.Label();
            this.lbParam = new System.Windows.Forms.Label();
            this.lbDefault = new System.Windows.Forms.Label();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btNo = new System.Windows.Forms.Button();
            this.btYes = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.lbMin = new System.Windows.Forms.Label();
            this.lbMax = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.lbXoff = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox gb = new System.Windows.Forms.GroupBox();

            gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // gb
            // 
            gb.Controls.Add(this.lbMax);
            gb.Controls.Add(this.lbMin);
            gb.Controls.Add(this.trackBar);
            gb.Controls.Add(this.lbXoff);
            gb.Controls.Add(this.lbDefault);
            gb.Controls.Add(this.btDown);
            gb.Controls.Add(this.btUp);
            gb.Controls.Add(this.lbMess);
            gb.Controls.Add(this.lbParam);
            gb.Location = new System.Drawing.Point(12, 6);
            gb.Name = "gb";
            gb.Size = new System.Drawing.Size(268, 298);
            gb.TabIndex = 29;
            gb.TabStop = false;
            gb.Text = "Параметр";
            // 
            // lbMess
            // 
            this.lbMess.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbMess.Location = new System.Drawing.Point(19, 16);
            this.lbMess.Name = "lbMess";
            this.lbMess.Size = new System.Drawing.Size(230, 131);
            this.lbMess.TabIndex = 7;
            this.lbMess.Text = "lbName";
            this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbParam
            // 
            this.lbParam.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbParam.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbParam.Location = new System.Drawing.Point(61, 180);
            this.lbParam.Name = "lbParam";
            this.lbParam.Size = new System.Drawing.Size(146, 30);
            this.lbParam.TabIndex = 1;
            this.lbParam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbParam.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
            // 
            // btDown
            // 
            this.btDown.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btDown.Image = global::CALDAVIA.Properties.Resources.minus;
            this.btDown.Location = new System.Drawing.Point(19, 180);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(36, 30);
            this.btDown.TabIndex = 0;
            this.btDown.UseVisualStyleBackColor = false;
            this.btDown.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            this.btDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
            // 
            // btUp
            // 
            this.btUp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btUp.Image = global::CALDAVIA.Properties.Resources.plus;
            this.btUp.Location = new System.Drawing.Point(213, 180);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(36, 30);
            this.btUp.TabIndex = 1;
            this.btUp.UseVisualStyleBackColor = false;
            this.btUp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            this.btUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
            // 
            // btNo
            // 
            this.btNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btNo.ImageKey = "stop.png";
            this.btNo.Location = new System.Drawing.Point(148, 326);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(66, 33);
            this.btNo.TabIndex = 28;
            this.btNo.Text = "Нет";
            this.btNo.UseVisualStyleBackColor = false;
            // 
            // btYes
            // 
            this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.ImageKey = "checked.png";
            this.btYes.Location = new System.Drawing.Point(76, 326);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(66, 33);
            this.btYes.TabIndex = 27;
            this.btYes.Text = "Да";
            this.btYes.UseVisualStyleBackColor = false;
            // 
            // toolTip
            // 
            this.toolTip.ShowAlways = true;
            // 
            // trackBar
            // 
            this.trackBar.LargeChange = 10;
            this.trackBar.Location = new System.Drawing.Point(6, 247);
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(256, 45);
            this.trackBar.TabIndex = 9;
            this.trackBar.TabStop = false;
            this.trackBar.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // lbMin
            // 
            this.lbMin.AutoSize = true;
            this.lbMin.Location = new System.Drawing.Point(19, 230);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(24, 13);
            this.lbMin.TabIndex = 10;
            this.lbMin.Text = "Min";
            // 
            // lbMax
            // 
            this.lbMax.AutoSize = true;
            this.lbMax.Location = new System.Drawing.Point(225, 230);
            this.lbMax.Name = "lbMax";
            this.lbMax.Size = new System.Drawing.Size(27, 13);
            this.lbMax.TabIndex = 10;
            this.lbMax.Text = "Max";
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button3.ImageKey = "checked.png";
            this.button3.Location = new System.Drawing.Point(76, 326);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(66, 33);
            this.button3.TabIndex = 27;
            this.button3.Text = "Да";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
            this.button3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button4.ImageKey = "stop.png";
            this.button4.Location = new System.Drawing.Point(148, 326);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(66, 33);
            this.button4.TabIndex = 28;
            this.button4.Text = "Нет";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
            this.button4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
            // 
            // lbXoff
            // 
            this.lbXoff.Image = global::CALDAVIA.Properties.Resources.forbidden16;
            this.lbXoff.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbXoff.Location = new System.Drawing.Point(61, 158);
            this.lbXoff.Name = "lbXoff";
            this.lbXoff.Size = new System.Drawing.Size(19, 19);
            this.lbXoff.TabIndex = 8;
            this.lbXoff.Text = " ";
            this.toolTip.SetToolTip(this.lbXoff, "установить значение ВЫКЛ");
            this.lbXoff.Click += new System.EventHandler(this.lbXoff_Click);
            // 
            // lbDefault
            // 
            this.lbDefault.Image = global::CALDAVIA.Properties.Resources.info16;
            this.lbDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbDefault.Location = new System.Drawing.Point(185, 158);
            this.lbDefault.Name = "lbDefault";
            this.lbDefault.Size = new System.Drawing.Size(19, 19);
            this.lbDefault.TabIndex = 8;
            this.lbDefault.Text = " ";
            this.toolTip.SetToolTip(this.lbDefault, "значение по умолчанию");
            // 
            // SettForm
            // 
            this.AcceptButton = this.btYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(292, 374);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btYes);
            this.Controls.Add(gb);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "SettForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "изменить значение";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
            gb.ResumeLayout(false);
            gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Up, Right and numpad + step up; Down, Left and numpad - step down. Handled is set so the
        /// key goes no further, and all other keys pass through unchanged.
        /// </summary>
        private void Change_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Add:
                case Keys.Right:
                    this.btUp_Click(sender, new EventArgs());
                    e.Handled = true;
                    break;
                case Keys.Down:
                case Keys.Subtract:
                case Keys.Left:
                    this.btDown_Click(sender, new EventArgs());
                    e.Handled = true;
                    break;
            }
        }
        /// <summary>
        /// Marking these keys as input keys keeps the arrows from moving focus between controls, so
        /// they reach Change_KeyDown.
        /// </summary>
        private void Change_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Left ||
                e.KeyCode == Keys.Add ||
                e.KeyCode == Keys.Subtract)
            {
                e.IsInputKey = true;
            }
        }


        /// <summary>
        /// The slider only spans Min..Max, so dragging never yields the off value; it writes Val
        /// directly without the step rules.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            Val = trackBar.Value;
        }
        /// <summary>
        /// Makes one step per wheel event whatever the size of Delta; a Delta of 0 does nothing.
        /// </summary>
        private void Change_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                btDown_Click(this, new EventArgs());
            }
            else if (e.Delta > 0)
            {
                btUp_Click(this, new EventArgs());
            }
        }
    }//class
}
