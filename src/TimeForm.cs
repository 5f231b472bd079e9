/*
 * Dialog for picking a date, time and weekday, packed into one 32-bit value. Each spinner change
 * repacks the fields into Hex and shows its bytes high byte first; Get_TextBytes returns those
 * bytes, and Get_NowBytes packs any DateTime the same way without a form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CALDAVIA
{
	public class TimeForm : Form
	{
		/// <summary>
		/// Last packed value, written only by num_ValueChanged and read by Get_TextBytes.
		/// </summary>
		int Hex;

		protected override void Dispose(bool disposing) { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }
		void InitializeComponent()
		{
			this.lbMess = new System.Windows.Forms.Label();
			this.numHour = new System.Windows.Forms.NumericUpDown();
			this.fnHour = new System.Windows.Forms.Label();
			this.numMinu = new System.Windows.Forms.NumericUpDown();
			this.fnMinu = new System.Windows.Forms.Label();
			this.btNo = new System.Windows.Forms.Button();
			this.btYes = new System.Windows.Forms.Button();
			this.gbDate = new System.Windows.Forms.GroupBox();
			this.fnDate = new System.Windows.Forms.Label();
			this.fnMonth = new System.Windows.Forms.Label();
			this.numYear = new System.Windows.Forms.NumericUpDown();
			this.fnYear = new System.Windows.Forms.Label();
			this.numDate = new System.Windows.Forms.NumericUpDown();
			this.numMnth = new System.Windows.Forms.NumericUpDown();
			this.lbHex = new System.Windows.Forms.Label();
			this.numWeek = new System.Windows.Forms.NumericUpDown();
			this.fnWeek = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinu)).BeginInit();
			this.gbDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMnth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWeek)).BeginInit();
			this.SuspendLayout();
			// 
			// lbMess
			// 
			this.lbMess.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbMess.Location = new System.Drawing.Point(13, 9);
			this.lbMess.Name = "lbMess";
			this.lbMess.Size = new System.Drawing.Size(268, 69);
			this.lbMess.TabIndex = 39;
			this.lbMess.Text = "Установить часы\r\nна заданное время";
			this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// numHour
			// 
			this.numHour.BackColor = System.Drawing.Color.White;
			this.numHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numHour.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.numHour.ForeColor = System.Drawing.Color.Black;
			this.numHour.Location = new System.Drawing.Point(19, 100);
			this.numHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.numHour.Name = "numHour";
			this.numHour.Size = new System.Drawing.Size(72, 26);
			this.numHour.TabIndex = 40;
			this.numHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numHour.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			// 
			// fnHour
			// 
			this.fnHour.AutoSize = true;
			this.fnHour.Location = new System.Drawing.Point(22, 84);
			this.fnHour.Name = "fnHour";
			this.fnHour.Size = new System.Drawing.Size(27, 13);
			this.fnHour.TabIndex = 41;
			this.fnHour.Text = "Час";
			// 
			// numMinu
			// 
			this.numMinu.BackColor = System.Drawing.Color.White;
			this.numMinu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numMinu.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.numMinu.ForeColor = System.Drawing.Color.Black;
			this.numMinu.Location = new System.Drawing.Point(97, 100);
			this.numMinu.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numMinu.Name = "numMinu";
			this.numMinu.Size = new System.Drawing.Size(72, 26);
			this.numMinu.TabIndex = 40;
			this.numMinu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numMinu.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			// 
			// fnMinu
			// 
			this.fnMinu.AutoSize = true;
			this.fnMinu.Location = new System.Drawing.Point(100, 84);
			this.fnMinu.Name = "fnMinu";
			this.fnMinu.Size = new System.Drawing.Size(44, 13);
			this.fnMinu.TabIndex = 41;
			this.fnMinu.Text = "Минута";
			// 
			// btNo
			// 
			this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btNo.ImageKey = "stop.png";
			this.btNo.Location = new System.Drawing.Point(150, 285);
			this.btNo.Name = "btNo";
			this.btNo.Size = new System.Drawing.Size(66, 33);
			this.btNo.TabIndex = 43;
			this.btNo.Text = "Нет";
			this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btNo.UseVisualStyleBackColor = false;
			// 
			// btYes
			// 
			this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btYes.ImageKey = "checked.png";
			this.btYes.Location = new System.Drawing.Point(78, 285);
			this.btYes.Name = "btYes";
			this.btYes.Size = new System.Drawing.Size(66, 33);
			this.btYes.TabIndex = 42;
			this.btYes.Text = "Да";
			this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btYes.UseVisualStyleBackColor = false;
			// 
			// gbDate
			// 
			this.gbDate.Controls.Add(this.fnWeek);
			this.gbDate.Controls.Add(this.fnMinu);
			this.gbDate.Controls.Add(this.fnDate);
			this.gbDate.Controls.Add(this.fnHour);
			this.gbDate.Controls.Add(this.fnMonth);
			this.gbDate.Controls.Add(this.numWeek);
			this.gbDate.Controls.Add(this.numMinu);
			this.gbDate.Controls.Add(this.numHour);
			this.gbDate.Controls.Add(this.numYear);
			this.gbDate.Controls.Add(this.fnYear);
			this.gbDate.Controls.Add(this.numDate);
			this.gbDate.Controls.Add(this.numMnth);
			this.gbDate.Location = new System.Drawing.Point(12, 73);
			this.gbDate.Name = "gbDate";
			this.gbDate.Size = new System.Drawing.Size(268, 152);
			this.gbDate.TabIndex = 45;
			this.gbDate.TabStop = false;
			this.gbDate.Text = "дата";
			// 
			// fnDate
			// 
			this.fnDate.AutoSize = true;
			this.fnDate.Location = new System.Drawing.Point(188, 28);
			this.fnDate.Name = "fnDate";
			this.fnDate.Size = new System.Drawing.Size(34, 13);
			this.fnDate.TabIndex = 41;
			this.fnDate.Text = "День";
			// 
			// fnMonth
			// 
			this.fnMonth.AutoSize = true;
			this.fnMonth.Location = new System.Drawing.Point(110, 28);
			this.fnMonth.Name = "fnMonth";
			this.fnMonth.Size = new System.Drawing.Size(40, 13);
			this.fnMonth.TabIndex = 41;
			this.fnMonth.Text = "Месяц";
			// 
			// numYear
			// 
			this.numYear.BackColor = System.Drawing.Color.White;
			this.numYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numYear.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.numYear.ForeColor = System.Drawing.Color.Black;
			this.numYear.Location = new System.Drawing.Point(19, 44);
			this.numYear.Maximum = new decimal(new int[] { 2063, 0, 0, 0 });
			this.numYear.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
			this.numYear.Name = "numYear";
			this.numYear.Size = new System.Drawing.Size(72, 26);
			this.numYear.TabIndex = 40;
			this.numYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numYear.Value = new decimal(new int[] { 2025, 0, 0, 0 });
			this.numYear.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			// 
			// fnYear
			// 
			this.fnYear.AutoSize = true;
			this.fnYear.Location = new System.Drawing.Point(22, 28);
			this.fnYear.Name = "fnYear";
			this.fnYear.Size = new System.Drawing.Size(25, 13);
			this.fnYear.TabIndex = 41;
			this.fnYear.Text = "Год";
			// 
			// numDate
			// 
			this.numDate.BackColor = System.Drawing.Color.White;
			this.numDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numDate.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.numDate.ForeColor = System.Drawing.Color.Black;
			this.numDate.Location = new System.Drawing.Point(175, 44);
			this.numDate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
			this.numDate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numDate.Name = "numDate";
			this.numDate.Size = new System.Drawing.Size(72, 26);
			this.numDate.TabIndex = 40;
			this.numDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numDate.Value = new decimal(new int[] { 29, 0, 0, 0 });
			this.numDate.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			// 
			// numMnth
			// 
			this.numMnth.BackColor = System.Drawing.Color.White;
			this.numMnth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numMnth.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.numMnth.ForeColor = System.Drawing.Color.Black;
			this.numMnth.Location = new System.Drawing.Point(97, 44);
			this.numMnth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			this.numMnth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numMnth.Name = "numMnth";
			this.numMnth.Size = new System.Drawing.Size(72, 26);
			this.numMnth.TabIndex = 40;
			this.numMnth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numMnth.Value = new decimal(new int[] { 11, 0, 0, 0 });
			this.numMnth.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			// 
			// lbHex
			// 
			this.lbHex.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbHex.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbHex.Location = new System.Drawing.Point(33, 238);
			this.lbHex.Name = "lbHex";
			this.lbHex.Size = new System.Drawing.Size(228, 31);
			this.lbHex.TabIndex = 46;
			this.lbHex.Text = "00-00-00-00";
			this.lbHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// numWeek
			// 
			this.numWeek.BackColor = System.Drawing.Color.White;
			this.numWeek.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numWeek.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.numWeek.ForeColor = System.Drawing.Color.Black;
			this.numWeek.Location = new System.Drawing.Point(175, 100);
			this.numWeek.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
			this.numWeek.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numWeek.Name = "numWeek";
			this.numWeek.Size = new System.Drawing.Size(72, 26);
			this.numWeek.TabIndex = 40;
			this.numWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numWeek.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numWeek.ValueChanged += new System.EventHandler(this.num_ValueChanged);
			// 
			// fnWeek
			// 
			this.fnWeek.AutoSize = true;
			this.fnWeek.Location = new System.Drawing.Point(178, 84);
			this.fnWeek.Name = "fnWeek";
			this.fnWeek.Size = new System.Drawing.Size(73, 13);
			this.fnWeek.TabIndex = 41;
			this.fnWeek.Text = "День недели";
			this.AcceptButton = this.btYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.CancelButton = this.btNo;
			this.ClientSize = new System.Drawing.Size(294, 337);
			this.Controls.Add(this.lbHex);
			this.Controls.Add(this.gbDate);
			this.Controls.Add(this.btNo);
			this.Controls.Add(this.btYes);
			this.Controls.Add(this.lbMess);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TimeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "задать время";
			((System.ComponentModel.ISupportInitialize)(this.numHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinu)).EndInit();
			this.gbDate.ResumeLayout(false);
			this.gbDate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMnth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWeek)).EndInit();
			this.ResumeLayout(false);
		}
		IContainer components; 
		Label lbMess;
		NumericUpDown numHour;
		Label fnHour;
		NumericUpDown numMinu;
		Label fnMinu;
		Button btNo;
		Button btYes;
		GroupBox gbDate;
		Label fnDate;
		Label fnMonth;
		NumericUpDown numYear;
		Label fnYear;
		NumericUpDown numDate;
		NumericUpDown numMnth;
		Label lbHex;
		Label fnWeek;
		NumericUpDown numWeek;

		public TimeForm()
		{
			InitializeComponent();
			DateTime dt = DateTime.Now;
			numYear.Value = dt.Year;
			numMnth.Value = dt.Month;
			numDate.Value = dt.Day;
			numHour.Value = dt.Hour;
			numMinu.Value = dt.Minute;
			var x = (int)dt.DayOfWeek;
			// DayOfWeek gives Sunday as 0, but the weekday spinner runs 1 to 7, so Sunday becomes
			// 7.
			x = (x == 0) ? 7 : x;
			numWeek.Value = x;
		}
		void num_ValueChanged(object sender, EventArgs e)
		{
			int yy = (int)numYear.Value - 2000;
			int mm = (int)numMnth.Value;
			int dd = (int)numDate.Value;
			int hh = (int)numHour.Value;
			int ii = (int)numMinu.Value;
			int dn = (int)numWeek.Value;
			// Fields from high to low bits: year minus 2000 in 7 bits, month 4, day 5, hour 5,
			// minute 6, weekday 5; 2025-11-29 14:30 with weekday 6 packs to 0x337D73C6.
			int x = (yy << 25) + (mm << 21) + (dd << 16) + (hh << 11) + (ii << 5) + dn;
			Hex = x;
			lbHex.Text = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}", (byte)(x >> 24), (byte)(x >> 16), (byte)(x >> 8), (byte)(x));
		}
		public byte[] Get_TextBytes()
		{
			byte[] b = new byte[4];
			b[0] = (byte)(Hex >> 24);
			b[1] = (byte)(Hex >> 16);
			b[2] = (byte)(Hex >> 8);
			b[3] = (byte)(Hex);
			return (b);
		}
		public static byte[] Get_NowBytes(DateTime dt)
		{
			var day = (int)dt.DayOfWeek;
			day = (day == 0) ? 7 : day;
			int t = ((dt.Year - 2000) << 25) + (dt.Month << 21) + (dt.Day << 16) + (dt.Hour << 11) + (dt.Minute << 5) + day;
			byte[] b = new byte[4];
			b[0] = (byte)(t >> 24);
			b[1] = (byte)(t >> 16);
			b[2] = (byte)(t >> 8);
			b[3] = (byte)(t);
			return (b);
		}
		public int Get_Hour() { return ((int)numHour.Value); }
		public int Get_Minu() { return ((int)numMinu.Value); }
	}
}
