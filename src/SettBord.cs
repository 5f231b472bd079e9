/*
 * Shows one block of 52 settings bytes (26 sixteen-bit words) as labels, keeps the same values in
 * a one-row DataTable, and turns that row back into bytes or a text report. The row is filled from
 * a device reply (From_Bytes) or from a saved table (From_DataTable). In both cases ClearView and
 * ClearData run first, then UpdateView fills the labels, then UpdateTime shows the timestamp and,
 * if the hash bit is set, marks every value "??". Double-clicking a value label, or choosing its
 * context-menu item, opens SettForm for that register and passes the accepted value to
 * MainForm.SetSingle. The graph button edits the temperature curve as a whole and sends it through
 * MainForm.SetMultiply. Missing values fall back to the СО or ГВ default tables, chosen by bit 32
 * of Conf.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Resources;

namespace CALDAVIA
{
	public class SettBord : UserControl
	{
		/// <summary>
		/// 52 bytes is 26 words, which matches the 26 entries of each default table and the 26
		/// columns created in Init_Data.
		/// </summary>
		static internal int NBYTES = 52; // количество байт в уставках
		// таблица по умолчанию СО
		static private readonly int[] DefaultTableHeat = new int[]
		{
			0, 0, 0, 0, // календарь
			5, 10, 60, -64, -64, 0, // параметры и настройки контура
			85, 81, 73, 59, 52, 45, 38, 35, // график
			-64,-64,					// нечувствительные зоны
			0,0, 16, 0, 0, 1			// коррекция датчиков, настройки связи
		};
		// таблица по умолчанию ГВ
		static private readonly int[] DefaultTableHotw = new int[]
		{
			0, 0, 0, 0, // календарь
			5, 30, 60, 50, -64, 0, // параметры и настройки контура
			85, 81, 73, 59, 52, 45, 38, 35, // график
			-64,-64,					// нечувствительные зоны
			0,0, 16, 0, 0, 1			// коррекция датчиков, настройки связи
		};
		/// <summary>
		/// Set by Init_Data; used only to send edited values through SetSingle and SetMultiply.
		/// </summary>
		private MainForm mainForm;
		/// <summary>
		/// After Init_Data it always holds exactly one row, because ClearData empties it and adds a
		/// fresh one; every Rows[0] access depends on this.
		/// </summary>
		private DataTable dataTable;
		/// <summary>
		/// Register number taken from the Tag of the last label that got a mouse press;
		/// change_Click reads it.
		/// </summary>
		private int ChangeTag;

		public SettBord()
		{
			// dataTable stays null until Init_Data runs, so Init_Data must be called before any
			// data method.
			InitializeComponent();
		}
		internal DataTable Get_DataTable()
		{
			// Returns a DataTable.Copy, so changes the caller makes do not reach this control's
			// row.
			return dataTable.Copy();
		}
		private DataRow ClearData()
		{
			// Leaves a single row whose columns are all DBNull, so any value not written
			// afterwards reads as missing (null through "as int?").
			dataTable.Rows.Clear();
			DataRow row = dataTable.NewRow();
			dataTable.Rows.Add(row);
			return row;
		}
		internal void Init_Data(MainForm form, String tableName)
		{
			mainForm = form;
			// Column order is significant: From_Bytes and From_DataTable address columns 3..25 by
			// index, and column N matches word N of the byte block (Time and Hash share words 0-1,
			// Conf is word 2). Attribute mapping makes each column an XML attribute when the table
			// is serialized.
			dataTable = new DataTable(tableName);
			dataTable.Columns.Add(new DataColumn("Time", typeof(String), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Hash", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Conf", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Mode", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Kupr", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tupr", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Trun", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tlim", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Toff", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgof", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgmx", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgr1", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgr2", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgr3", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgr4", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgr5", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgr6", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgmn", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tmax", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tmin", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T1of", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T2of", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Addr", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Bode", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Mdbs", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tout", typeof(int), null, MappingType.Attribute));
			ClearView();
			ClearData();
		}
		public void From_Bytes(bool NotError, byte[] bbb)
		{
			ClearView();
			DataRow row = ClearData();
			if (NotError)
			{
				for (int reg = 3; reg < 26; reg++)
				{
					// Column reg takes the word at byte offset 2*reg, so Mode (column 3) comes
					// from bytes 6-7 and Tout (column 25) from bytes 50-51. This is the same
					// layout TableBytes writes.
					row[reg] = BELE.be2i16(bbb, reg << 1);
				}
				// Conf is read unsigned from bytes 4-5 and decides the СО/ГВ layout before any
				// value is shown.
				UpdateView(row, BELE.be2u16(bbb, 4));
				// The hash is bit 0 of byte 3, the lowest bit of the timestamp. This call must
				// come after UpdateView, or the "??" marks would be overwritten by real values.
				UpdateTime(row, TimeFromBytes(bbb), bbb[3] & 1);
			}
		}
		internal void From_DataTable(DataTable table)
		{
			ClearView();
			DataRow row = ClearData();
			DataRow tableRow = table.Rows[0];
			for (int reg = 3; reg < 26; reg++)
			{
				row[reg] = tableRow[reg];
			}
			// A missing Conf becomes 0, so the row shows as СО, and UpdateView then stores that 0
			// into the row.
			int? tiConf = tableRow["Conf"] as int?;
			int iConf = 0;
			if (tiConf.HasValue) iConf = tiConf.Value;
			UpdateView(row, iConf);
			// DBNull Time or Hash turns into null here, so the time label is left empty and the
			// values stay visible.
			UpdateTime(row, tableRow["Time"] as String, tableRow["Hash"] as int?);
		}
		private void ClearViewInGb(GroupBox gb)
		{
			foreach (Control c in gb.Controls)
			{
				if (c is Label) // вообще все лабели
				{
					Label label = c as Label;
					if (label.Tag != null) // которые имеют Tag, содержащий регистр
					{
						int rgst = Convert.ToInt32(label.Tag);
						// Tag "4404" gives 4404 < 40000, so the caption becomes "Регистр 44404";
						// tag "44404" blanks the value label. UpdateView later puts the real
						// captions back.
						label.Text = rgst < 40000 ?  String.Format("Регистр {0}",40000+rgst) : null;
					}
				}
			}
		}
		private void ClearView()
		{
			// With all arguments null this only resets the time label's colour; the text is
			// cleared on the next line.
			UpdateTime(null, null, null);
			lbTime.Text = null;
			lbConf.Text = null;
			// These summary labels sit on the control itself, not inside a group box, so
			// ClearViewInGb does not reach them.
			lbSett.Text = null;
			lbTemp.Text = null;
			lbDdir.Text = null;
			lbTrun.Text = null;
			ClearViewInGb(gbCont);
			ClearViewInGb(gbAvar);
			ClearViewInGb(gbSens);
			ClearViewInGb(gbGraf);
			ClearViewInGb(gbConn);
		}
		private void UpdateTime(DataRow row, String txtTime, int? hash)
		{
			lbTime.BackColor = Color.Gainsboro;
			if (txtTime != null)
			{
				lbTime.Text = txtTime;
				if (row != null) row["Time"] = txtTime;
			}
			if (hash.HasValue)
			{
				int u = hash.Value;
				row["Hash"] = u;
				// A nonzero hash paints the time red and replaces every value label, lbTrun
				// included, with "??". A hash of 0 leaves the values as UpdateView set them.
				if (u != 0)
				{
					lbTime.BackColor = Color.Tomato;
					lbMode.Text = lbKupr.Text = lbTupr.Text = lbTrun.Text = lbTlim.Text = lbToff.Text = lbTgof.Text = lbTgmx.Text = lbTgr1.Text
					= lbTgr2.Text = lbTgr3.Text = lbTgr4.Text = lbTgr5.Text = lbTgr6.Text = lbTgmn.Text = lbTmax.Text = lbTmin.Text = lbT1of.Text
					= lbT2of.Text = lbAddr.Text = lbBode.Text = lbMdbs.Text = lbTout.Text = "??";
				}
			}
		}
		// отобразить кофигурацию
		private void UpdateView(DataRow row, int conf)
		{
			// Stores conf in the row so that Get_Conf, TableBytes and TextParam see the same mode.
			// For example conf 41 (32+8+1) shows ГВ, ФИКС, ИНВЕРСИЯ and speed "2".
			row["Conf"] = conf;
			lbConf.Text = ConfToString(conf);
			lbSett.Text = SettToString(conf);
			lbDdir.Text = DdirToString(conf);
			lbTemp.Text = TempToString(conf);
			fnMode.Text = "Режим";
			fnKupr.Text = "Купр, сек/°С";
			fnTmax.Text = "Авария (T1 > ) , °С";
			fnTmin.Text = "Авария (T1 < ) , °С";
			fnT1of.Text = "Смещение Т1, °С";
			fnT2of.Text = "Смещение Т2, °С";
			fnAddr.Text = "Адрес Modbus";
			fnBaud.Text = "Скорость, бит/с";
			fnMdbs.Text = "Режим Modbus";
			fnTout.Text = "Пауза, сек";
			if ((conf & 32) == 0) // только СО
			{
				fnTupr.Text = "Тупр, мин";
				fnTlim.Text = "T2 ограничения, °С";
				lbToff.Visible = fnToff.Visible = true;
				fnToff.Text = "Тнв отключения, °С";
				gbGraf.Visible = true;
				fnTgof.Text = "Смещение графика, °С";
				fnTgmx.Text = "Максимум графика, °С";
				fnTgr1.Text = "Точка T2 = -25°С";
				fnTgr2.Text = "Точка T2 = -15°С";
				fnTgr3.Text = "Точка T2 = -5°С";
				fnTgr4.Text = "Точка T2 = 0°С";
				fnTgr5.Text = "Точка T2 = +5°С";
				fnTgr6.Text = "Точка T2 = +10°С";
				fnTgmn.Text = "Минимум графика, °С";
			}
			else // только ГВ
			{
				fnTupr.Text = "Тупр, сек";
				fnTlim.Text = "Задающая Тзд, °С";
				// In ГВ mode the Toff field and the whole graph group are hidden, and Tupr is
				// captioned in seconds instead of minutes.
				lbToff.Visible = fnToff.Visible = false;
				gbGraf.Visible = false;
			}
			// DBNull gives null through "as int?", so a missing value leaves its label as
			// ClearView left it.
			int? tivalue;
			tivalue = row["Mode"] as int?;
			if (tivalue.HasValue)
			{
				lbMode.Text = ModeToString(tivalue.Value);
			}
			tivalue = row["Kupr"] as int?;
			if (tivalue.HasValue)
			{
				lbKupr.Text = KuprToString(tivalue.Value);
			}
			tivalue = row["Tupr"] as int?;
			if (tivalue.HasValue)
			{
				lbTupr.Text = ValuToString(tivalue.Value);
			}
			tivalue = row["Trun"] as int?;
			if (tivalue.HasValue)
			{
				lbTrun.Text = ValuToString(tivalue.Value);
			}
			tivalue = row["Tlim"] as int?;
			if (tivalue.HasValue)
			{
				lbTlim.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Toff"] as int?;
			if (tivalue.HasValue)
			{
				lbToff.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgof"] as int?;
			if (tivalue.HasValue)
			{
				lbTgof.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgmx"] as int?;
			if (tivalue.HasValue)
			{
				lbTgmx.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgr1"] as int?;
			if (tivalue.HasValue)
			{
				lbTgr1.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgr2"] as int?;
			if (tivalue.HasValue)
			{
				lbTgr2.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgr3"] as int?;
			if (tivalue.HasValue)
			{
				lbTgr3.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgr4"] as int?;
			if (tivalue.HasValue)
			{
				lbTgr4.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgr5"] as int?;
			if (tivalue.HasValue)
			{
				lbTgr5.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgr6"] as int?;
			if (tivalue.HasValue)
			{
				lbTgr6.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tgmn"] as int?;
			if (tivalue.HasValue)
			{
				lbTgmn.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tmax"] as int?;
			if (tivalue.HasValue)
			{
				lbTmax.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["Tmin"] as int?;
			if (tivalue.HasValue)
			{
				lbTmin.Text = ToffToString(tivalue.Value);
			}
			tivalue = row["T1of"] as int?;
			if (tivalue.HasValue)
			{
				lbT1of.Text = ZeroToString(tivalue.Value);
			}
			tivalue = row["T2of"] as int?;
			if (tivalue.HasValue)
			{
				lbT2of.Text = ZeroToString(tivalue.Value);
			}
			tivalue = row["Addr"] as int?;
			if (tivalue.HasValue)
			{
				lbAddr.Text = AddrToString(tivalue.Value);
			}
			tivalue = row["Bode"] as int?;
			if (tivalue.HasValue)
			{
				lbBode.Text = BodeToString(tivalue.Value);
			}
			tivalue = row["Mdbs"] as int?;
			if (tivalue.HasValue)
			{
				lbMdbs.Text = MdbsToString(tivalue.Value);
			}
			tivalue = row["Tout"] as int?;
			if (tivalue.HasValue)
			{
				lbTout.Text = ValuToString(tivalue.Value);
			}
			this.Invalidate(); // поскольку time не меняется, обновляемся дополнительно
		}
		// настройки в порядке?
		bool IsSettLimt(DataRow row)
		{
			// A missing point counts as 0, so the result is true only when all six points are
			// present, positive and equal. Six values of 50 give true; 50,50,50,50,50,49 gives
			// false.
			int limt1 = 0;
			int limt2 = 0;
			int limt3 = 0;
			int limt4 = 0;
			int limt5 = 0;
			int limt6 = 0;
			int? tivalue;
			tivalue = row["Tgr1"] as int?;
			if (tivalue.HasValue)
			{
				limt1 = tivalue.Value;
			}
			tivalue = row["Tgr2"] as int?;
			if (tivalue.HasValue)
			{
				limt2 = tivalue.Value;
			}
			tivalue = row["Tgr3"] as int?;
			if (tivalue.HasValue)
			{
				limt3 = tivalue.Value;
			}
			tivalue = row["Tgr4"] as int?;
			if (tivalue.HasValue)
			{
				limt4 = tivalue.Value;
			}
			tivalue = row["Tgr5"] as int?;
			if (tivalue.HasValue)
			{
				limt5 = tivalue.Value;
			}
			tivalue = row["Tgr6"] as int?;
			if (tivalue.HasValue)
			{
				limt6 = tivalue.Value;
			}
			return (limt1 > 0 && limt1 == limt2 && limt2 == limt3 && limt3 == limt4 && limt4 == limt5 && limt5 == limt6);
		}

		public static string ValuToString(int T)
		{
			// Plain decimal text, used for Tupr, Trun and Tout.
			return T.ToString();
		}
		public static string ConfToString(int conf)
		{
			// Bit 32 selects the mode. This string is also used as the mode key elsewhere:
			// DefaultValue, DefaultBytes and TextParam compare it to "ГВ", and change_Click checks
			// its length.
			if ((conf & 32) == 0) return "СО";
			else return "ГВ";
		}
		public static string SettToString(int conf)
		{
			// Bit 16 of Conf.
			if ((conf & 16) == 0) return "ФИКС";
			else return "ПРОГ";
		}
		public static string DdirToString(int conf)
		{
			// Bit 8 of Conf.
			if ((conf & 8) == 0) return "ПРЯМОЕ";
			else return "ИНВЕРСИЯ";
		}
		public static string TempToString(int conf)
		{
			// The low two bits plus one, so values 0..3 show as "1".."4"; 7 shows "4".
			return ((conf & 3) + 1).ToString();
		}
		public static string ModeToString(int mode)
		{
			// Only 0 is ВЫКЛ; every other value, negative ones included, shows АВТО.
			if (mode == 0) return "ВЫКЛ";
			return "АВТО";
		}
		public static string KuprToString(int kupr)
		{
			// The stored value is in tenths: 15 shows "1.5", with the current culture's decimal
			// separator.
			return String.Format("{0:F1}",kupr / 10.0);
		}
		public static string ToffToString(int T)
		{
			// -64 and anything lower shows ВЫКЛ, which is why the default tables use -64 for
			// fields that are off; -63 still shows "-63".
			if (T > -64) return T.ToString();
			return "ВЫКЛ";
		}
		public static string ZeroToString(int T)
		{
			StringBuilder sb = new StringBuilder();
			// Tenths with an explicit plus: 12 gives "+1.2", -5 gives "-0.5", and 0 gives "0.0"
			// with no sign.
			double dtmp = T / 10.0;
			if (dtmp > 0) sb.Append('+');
			sb.AppendFormat("{0:F1}",dtmp);
			return sb.ToString();
		}
		internal static string AddrToString(int u)
		{
			// Pads to three digits: 5 gives "005"; 1234 stays "1234".
			return u.ToString("D3");
		}
		internal static string BodeToString(int u)
		{
			StringBuilder sb = new StringBuilder();
			// Codes 0..3 map to baud rates; any other code shows "??".
			switch (u)
			{
				case 0: sb.Append("115200"); break;
				case 1: sb.Append("19200"); break;
				case 2: sb.Append("9600"); break;
				case 3: sb.Append("2400"); break;
				default: sb.Append("??"); break;
			}
			return sb.ToString();
		}
		internal static string MdbsToString(int m)
		{
			// Only 1 is ASCII; 0 and every other value show RTU.
			if (m == 1) return "ASCII";
			return "RTU";
		}

		internal string Get_Conf()
		{
			// Returns "" while Conf is missing. change_Click relies on this, since only "СО" and
			// "ГВ" have length 2.
			int? tivalue = dataTable.Rows[0]["Conf"] as int?;
			if (!tivalue.HasValue) return "";
			return ConfToString(tivalue.Value);
		}
		internal int Get_Trun()
		{
			int? tivalue = dataTable.Rows[0]["Trun"] as int?;
			// With Trun missing, the default comes from the table for the current mode; an unknown
			// mode ("") uses the СО table.
			if (tivalue.HasValue) return tivalue.Value;
			return DefaultValue(ID.Trun, Get_Conf());
		}
		// конвертер dt -> string
		public static string FromDateTimeStamp(int dt)
		{
			// Stamp layout: year-2000 from bit 25 up, month in bits 21-24, day in 16-20, hour in
			// 11-15, minute in 5-10. Bits 0-4, including the hash bit, are not printed. Hour 7,
			// minute 5 comes from 7*2048 + 5*32 = 14496 in the low half and prints as "07:05".
			return String.Format("{0:D2}-{1:D2}-{2:D4} {3:D2}:{4:D2}", (dt >> 16) & 31, (dt >> 21) & 15, (dt >> 25) + 2000, (dt >> 11) & 31, (dt >> 5) & 63);
		}
		public static string TimeFromBytes(byte[] bbb)
		{
			// bbb[0] becomes the top byte. Bytes 0-1 are the date word and bytes 2-3 the time
			// word, as TableBytes writes them.
			int dt = 0;
			dt |= (bbb[0] << 24);
			dt |= (bbb[1] << 16);
			dt |= (bbb[2] << 8);
			dt |= (bbb[3]);
			return FromDateTimeStamp(dt);
		}
		// конвертер dt -> DateTime
		public static DateTime DateTimeFromInt(int dt)
		{
			// Same bit layout as FromDateTimeStamp. An impossible field such as month 13 makes the
			// DateTime constructor throw, and the current time is returned instead.
			int year = (dt >> 25) + 2000;
			int month = (dt >> 21) & 15;
			int day = (dt >> 16) & 31;
			int hour = (dt >> 11) & 31;
			int minute = (dt >> 5) & 63;
			try
			{
				return new DateTime(year, month, day, hour, minute, 0);
			}
			catch
			{
				return DateTime.Now;
			}
		}
		// DateTime -> int
		public static int FromDateTime(DateTime dt)
		{
			// Seconds are dropped and bits 0-4 stay zero, so the result always has the hash bit
			// clear.
			int tb = 0;
			tb |= (dt.Year - 2000) << 25;		// 1 << 25
			tb |= (dt.Month) << 21;				// 1 << 21
			tb |= (dt.Day) << 16;				// 1 << 16
			tb |= (dt.Hour) << 11;				// 1 << 11
			tb |= (dt.Minute) << 5;				// 1 << 5
			return tb;
		}
		public static int DefaultValue(int reg, String sConf)
		{
			// The register number minus ID.Sett becomes the table index, so the result must land
			// in 0..25 or the array access throws. Any sConf other than exactly "ГВ", including
			// null or "", selects the СО table.
			reg -= ID.Sett;
			return (sConf == "ГВ") ? DefaultTableHotw[reg] : DefaultTableHeat[reg];
		}
		internal static byte[] DefaultBytes(String sConf)
		{
			byte[] bytes = new byte[NBYTES];
			// Writes the 26 default words high byte first; -64 becomes the bytes 0xFF 0xC0.
			for (int i = 0; i < NBYTES / 2; i++)
			{
				int ivalue = (sConf == "ГВ") ? DefaultTableHotw[i] : DefaultTableHeat[i];
				bytes[2 * i] = (byte)(ivalue >> 8);
				bytes[2 * i + 1] = (byte)(ivalue);
			}
			return bytes;
		}
		private void change_MouseDown(object sender, MouseEventArgs e)
		{
			// MouseDown fires before DoubleClick and before the context menu opens on a
			// right-click, so ChangeTag already holds this label's register when change_Click
			// runs.
			Control ctrl = sender as Control;
			ChangeTag = Convert.ToInt32(ctrl.Tag);
		}
		private void change_Click(object sender, EventArgs e)
		{
			// The menu item is not the label, so the register comes from ChangeTag instead of from
			// sender.
			int ra = ChangeTag;
			String name = "";
			// Maps registers 44404..44426 to the row's column names in column order, so register
			// 44401+N is column N.
			switch (ra)
			{
				case 44404: name = "Mode"; break;			// авто, выкл
				case 44405: name = "Kupr"; break;			// сек/градус
				case 44406: name = "Tupr"; break;			// мин.
				case 44407: name = "Trun"; break;			// сек
				case 44408: name = "Tlim"; break;
				case 44409: name = "Toff"; break;
				case 44410: name = "Tgof"; break;
				case 44411: name = "Tgmx"; break;
				case 44412: name = "Tgr1"; break;
				case 44413: name = "Tgr2"; break;
				case 44414: name = "Tgr3"; break;
				case 44415: name = "Tgr4"; break;
				case 44416: name = "Tgr5"; break;
				case 44417: name = "Tgr6"; break;
				case 44418: name = "Tgmn"; break;
				case 44419: name = "Tmax"; break;
				case 44420: name = "Tmin"; break;
				case 44421: name = "T1of"; break;
				case 44422: name = "T2of"; break;
				case 44423: name = "Addr"; break;
				case 44424: name = "Bode"; break;			// 115200 19200 9600 2400
				case 44425: name = "Mdbs"; break;
				case 44426: name = "Tout"; break;
			}
			String sconf = Get_Conf();
			// Editing is allowed only once the mode is known ("СО" or "ГВ").
			if (sconf.Length == 2)
			{
				int? tivalue = dataTable.Rows[0][name] as int?;
				// The dialog starts from the stored value, or from the mode's default when the
				// value is missing.
				SettForm sf =  new SettForm(sconf, ra, tivalue.HasValue ? tivalue.Value : DefaultValue(ra, sconf));
				if (DialogResult.Yes == sf.ShowDialog())
				{
					// Only a Yes result sends the value; this handler does not update the local
					// row.
					mainForm.SetSingle(ra, sf.Val);
				}
			}
		}
		private void btGrfT_Click(object sender, EventArgs e)
		{
			// yy[0] is the maximum, yy[1..6] the six points and yy[7] the minimum, in register
			// order 44411..44418.
			int[] yy = new int[8];
			int ivalue = 0;
			int? tivalue;
			tivalue = dataTable.Rows[0]["Tgmx"] as int?;
			// A null sConf selects the СО defaults, since the graph applies only to СО.
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44411, null);
			yy[0] = ivalue;
			tivalue = dataTable.Rows[0]["Tgr1"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44412, null);
			yy[1] = ivalue;
			tivalue = dataTable.Rows[0]["Tgr2"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44413, null);
			yy[2] = ivalue;
			tivalue = dataTable.Rows[0]["Tgr3"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44414, null);
			yy[3] = ivalue;
			tivalue = dataTable.Rows[0]["Tgr4"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44415, null);
			yy[4] = ivalue;
			tivalue = dataTable.Rows[0]["Tgr5"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44416, null);
			yy[5] = ivalue;
			tivalue = dataTable.Rows[0]["Tgr6"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44417, null);
			yy[6] = ivalue;
			tivalue = dataTable.Rows[0]["Tgmn"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44418, null);
			yy[7] = ivalue;
			tivalue = dataTable.Rows[0]["Tgof"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44410, null);
			// The offset is added to the six points but not to the maximum or minimum. With Tgof 3
			// and Tgr1 85, yy[1] becomes 88.
			for (int i = 1; i < 7; i++) yy[i] += ivalue;
			GrafForm gf = new GrafForm(1, yy);
			if (DialogResult.Yes == gf.ShowDialog())
			{
				gf.GetYYData(ref yy);
				// Nine words in register order 44410 (Tgof) to 44418 (Tgmn). The Tgof word is left
				// zero, since the offset has already been folded into points 1..6.
				byte[] bytes = new byte[18];
				for (int i = 0; i < 8; i++)
				{
					bytes[(i + 1) << 1] = (byte)(yy[i] >> 8);
					bytes[((i + 1) << 1) + 1] = (byte)yy[i];
				}
				mainForm.SetMultiply(44410, bytes);
			}
		}
		internal byte[] TableBytes(String sConf)
		{
			byte[] tbl = new byte[NBYTES];
			DateTime dt = DateTime.Now;
			// Date word: year-2000 from bit 9, month in bits 5-8, day in bits 0-4. Put above the
			// time word, this gives the same 32-bit stamp that FromDateTimeStamp decodes
			// (year<<25, month<<21, day<<16).
			int ivalue = ((dt.Year - 2000) << 9) | (dt.Month << 5) | dt.Day;
			tbl[0] = (byte)(ivalue >> 8);
			tbl[1] = (byte)(ivalue);
			// The time word packs hour in bits 11 and up and minute in bits 5..10; bits 0..4 stay 0,
			// as FromDateTime has them (bit 0 is the hash). For example 10:30:41 gives 10*2048 + 30*32 = 21440.
			ivalue = (dt.Hour << 11) | (dt.Minute << 5);
			tbl[2] = (byte)(ivalue >> 8);
			tbl[3] = (byte)(ivalue);
			// Each register R goes to bytes 2*(R-44401) and the byte after it, so Conf (44403)
			// lands at bytes 4-5 and Tout (44426) at bytes 50-51. Missing values take the sConf
			// default.
			DataRow row = dataTable.Rows[0];
			int? tivalue;
			tivalue = row["Conf"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44403, sConf);
			tbl[4] = (byte)(ivalue >> 8);
			tbl[5] = (byte)(ivalue);
			tivalue = row["Mode"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44404, sConf);
			tbl[6] = (byte)(ivalue >> 8);
			tbl[7] = (byte)(ivalue);
			tivalue = row["Kupr"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44405, sConf);
			tbl[8] = (byte)(ivalue >> 8);
			tbl[9] = (byte)(ivalue);
			tivalue = row["Tupr"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44406, sConf);
			tbl[10] = (byte)(ivalue >> 8);
			tbl[11] = (byte)(ivalue);
			tivalue = row["Trun"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44407, sConf);
			tbl[12] = (byte)(ivalue >> 8);
			tbl[13] = (byte)(ivalue);
			tivalue = row["Tlim"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44408, sConf);
			tbl[14] = (byte)(ivalue >> 8);
			tbl[15] = (byte)(ivalue);
			tivalue = row["Toff"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44409, sConf);
			tbl[16] = (byte)(ivalue >> 8);
			tbl[17] = (byte)(ivalue);
			tivalue = row["Tgof"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44410, sConf);
			tbl[18] = (byte)(ivalue >> 8);
			tbl[19] = (byte)(ivalue);
			tivalue = row["Tgmx"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44411, sConf);
			tbl[20] = (byte)(ivalue >> 8);
			tbl[21] = (byte)(ivalue);
			tivalue = row["Tgr1"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44412, sConf);
			tbl[22] = (byte)(ivalue >> 8);
			tbl[23] = (byte)(ivalue);
			tivalue = row["Tgr2"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44413, sConf);
			tbl[24] = (byte)(ivalue >> 8);
			tbl[25] = (byte)(ivalue);
			tivalue = row["Tgr3"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44414, sConf);
			tbl[26] = (byte)(ivalue >> 8);
			tbl[27] = (byte)(ivalue);
			tivalue = row["Tgr4"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44415, sConf);
			tbl[28] = (byte)(ivalue >> 8);
			tbl[29] = (byte)(ivalue);
			tivalue = row["Tgr5"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44416, sConf);
			tbl[30] = (byte)(ivalue >> 8);
			tbl[31] = (byte)(ivalue);
			tivalue = row["Tgr6"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44417, sConf);
			tbl[32] = (byte)(ivalue >> 8);
			tbl[33] = (byte)(ivalue);
			tivalue = row["Tgmn"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44418, sConf);
			tbl[34] = (byte)(ivalue >> 8);
			tbl[35] = (byte)(ivalue);
			tivalue = row["Tmax"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44419, sConf);
			tbl[36] = (byte)(ivalue >> 8);
			tbl[37] = (byte)(ivalue);
			tivalue = row["Tmin"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44420, sConf);
			tbl[38] = (byte)(ivalue >> 8);
			tbl[39] = (byte)(ivalue);
			tivalue = row["T1of"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44421, sConf);
			tbl[40] = (byte)(ivalue >> 8);
			tbl[41] = (byte)(ivalue);
			tivalue = row["T2of"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44422, sConf);
			tbl[42] = (byte)(ivalue >> 8);
			tbl[43] = (byte)(ivalue);
			tivalue = row["Addr"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44423, sConf);
			tbl[44] = (byte)(ivalue >> 8);
			tbl[45] = (byte)(ivalue);
			tivalue = row["Bode"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44424, sConf);
			tbl[46] = (byte)(ivalue >> 8);
			tbl[47] = (byte)(ivalue);
			tivalue = row["Mdbs"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44425, sConf);
			tbl[48] = (byte)(ivalue >> 8);
			tbl[49] = (byte)(ivalue);
			tivalue = row["Tout"] as int?;
			ivalue = tivalue.HasValue ? tivalue.Value : DefaultValue(44426, sConf);
			tbl[50] = (byte)(ivalue >> 8);
			tbl[51] = (byte)(ivalue);
			return tbl;
		}
		internal string TextParam()
		{
			StringBuilder sb = new StringBuilder();
			DataRow row = dataTable.Rows[0];
			int? tivalue;
			tivalue = row["Conf"] as int?;
			// Without Conf no report is built.
			if (!tivalue.HasValue) return "Параметры не определены.";
			// true means ГВ; it switches the Tupr and Tlim wording and leaves out the graph
			// section.
			bool limt = ("ГВ" == ConfToString(tivalue.Value));
			sb.AppendLine("Конфигурация:                     " + ConfToString(tivalue.Value));
			sb.AppendLine("Параметры:                        " + SettToString(tivalue.Value));
			sb.AppendLine("Hаправление:                      " + DdirToString(tivalue.Value));
			sb.AppendLine("Скорость:                         " + TempToString(tivalue.Value));
			tivalue = row["Trun"] as int?;
			if (tivalue.HasValue) sb.AppendLine("Время хода, сек:                  " + ValuToString(tivalue.Value));
			sb.AppendLine();
			sb.AppendLine("Настройки контура");
			tivalue = row["Mode"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Режим работы:                   " + ModeToString(tivalue.Value));
			tivalue = row["Kupr"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Коэффициент управления, сек/°С: " + KuprToString(tivalue.Value));
			tivalue = row["Tupr"] as int?;
			if (tivalue.HasValue)
			{
				if (limt) sb.AppendLine(" -Темп управления, сек:           " + ValuToString(tivalue.Value));
				else sb.AppendLine(" -Темп управления, мин:           " + ValuToString(tivalue.Value));
			}
			tivalue = row["Tlim"] as int?;
			if (tivalue.HasValue)
			{
				if (limt) sb.AppendLine(" -Задающая Тзд, °С:               " + ToffToString(tivalue.Value));
				else sb.AppendLine(" -T2 ограничения, °С:             " + ToffToString(tivalue.Value));
			}
			tivalue = row["Toff"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Тнв отключения, °С:             " + ToffToString(tivalue.Value));
			if (!limt)
			{
				sb.AppendLine("Настройки графика");
				tivalue = row["Tgmx"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Максимальное значение, °С:      " + ToffToString(tivalue.Value));
				tivalue = row["Tgmn"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Минимальное значение, °С:       " + ToffToString(tivalue.Value));
				tivalue = row["Tgof"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Смещение точек, °С:             " + ToffToString(tivalue.Value));
				tivalue = row["Tgr1"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Точка 1 (T2 = -25°С), °С:       " + ToffToString(tivalue.Value));
				tivalue = row["Tgr2"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Точка 2 (T2 = -15°С), °С:       " + ToffToString(tivalue.Value));
				tivalue = row["Tgr3"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Точка 3 (T2 =  -5°С), °С:       " + ToffToString(tivalue.Value));
				tivalue = row["Tgr4"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Точка 4 (T2 =   0°С), °С:       " + ToffToString(tivalue.Value));
				tivalue = row["Tgr5"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Точка 5 (T2 =  +5°С), °С:       " + ToffToString(tivalue.Value));
				tivalue = row["Tgr6"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Точка 6 (T2 = +10°С), °С:       " + ToffToString(tivalue.Value));
			}
			sb.AppendLine("Аварийные температуры");
			tivalue = row["Tmax"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Авария (T1 > ) , °С:            " + ToffToString(tivalue.Value));
			tivalue = row["Tmin"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Авария (T1 < ) , °С:            " + ToffToString(tivalue.Value));
			sb.AppendLine("Коррекция датчиков");
			tivalue = row["T1of"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Смещение Т1, °С:                " + ZeroToString(tivalue.Value));
			tivalue = row["T2of"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Смещение Т2, °С:                " + ZeroToString(tivalue.Value));
			sb.AppendLine("Настройки RS-485");
			tivalue = row["Bode"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Скорость, бит/с:                " + BodeToString(tivalue.Value));
			tivalue = row["Addr"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Адрес в сети Modbus:            " + AddrToString(tivalue.Value));
			tivalue = row["Mdbs"] as int?;
			if (tivalue.HasValue) sb.AppendLine(" -Режим Modbus:                   " + MdbsToString(tivalue.Value));
			// A lifted comparison: a missing Mdbs compares false, so the pause line appears only
			// when Mdbs is present and 0 (RTU).
			if (tivalue == 0)
			{
				tivalue = row["Tout"] as int?;
				if (tivalue.HasValue) sb.AppendLine(" -Допустимая пауза, сек:          " + ValuToString(tivalue.Value));
			}
			// A missing Time is DBNull, whose ToString is empty, so the line ends blank.
			sb.AppendLine("Время установки параметров:       " + dataTable.Rows[0]["Time"].ToString());
			return sb.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			// Standard designer disposal of the components container, which holds the context
			// menu.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Container created in InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Each value label gets its register as Tag ("44404" and up), the shared context menu,
		/// DoubleClick wired to change_Click, and MouseDown wired to change_MouseDown. Each caption
		/// label gets the register without its leading 4 as Tag, which ClearViewInGb uses.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fnMode = new System.Windows.Forms.Label();
			this.fnKupr = new System.Windows.Forms.Label();
			this.fnT2of = new System.Windows.Forms.Label();
			this.fnMdbs = new System.Windows.Forms.Label();
			this.fnBaud = new System.Windows.Forms.Label();
			this.fnAddr = new System.Windows.Forms.Label();
			this.fnTout = new System.Windows.Forms.Label();
			this.fnT1of = new System.Windows.Forms.Label();
			this.fnTmax = new System.Windows.Forms.Label();
			this.fnTmin = new System.Windows.Forms.Label();
			this.fnTupr = new System.Windows.Forms.Label();
			this.fnTlim = new System.Windows.Forms.Label();
			this.fnToff = new System.Windows.Forms.Label();
			this.fnTgof = new System.Windows.Forms.Label();
			this.fnTgmx = new System.Windows.Forms.Label();
			this.fnTgmn = new System.Windows.Forms.Label();
			this.fnTgr4 = new System.Windows.Forms.Label();
			this.fnTgr5 = new System.Windows.Forms.Label();
			this.fnTgr3 = new System.Windows.Forms.Label();
			this.fnTgr6 = new System.Windows.Forms.Label();
			this.fnTgr2 = new System.Windows.Forms.Label();
			this.fnTgr1 = new System.Windows.Forms.Label();
			this.lbMode = new System.Windows.Forms.Label();
			this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.lbKupr = new System.Windows.Forms.Label();
			this.lbTupr = new System.Windows.Forms.Label();
			this.lbTlim = new System.Windows.Forms.Label();
			this.lbToff = new System.Windows.Forms.Label();
			this.gbCont = new System.Windows.Forms.GroupBox();
			this.gbGraf = new System.Windows.Forms.GroupBox();
			this.btGrfT = new System.Windows.Forms.Button();
			this.lbTgr6 = new System.Windows.Forms.Label();
			this.lbTgof = new System.Windows.Forms.Label();
			this.lbTgr1 = new System.Windows.Forms.Label();
			this.lbTgmx = new System.Windows.Forms.Label();
			this.lbTgr2 = new System.Windows.Forms.Label();
			this.lbTgmn = new System.Windows.Forms.Label();
			this.lbTgr5 = new System.Windows.Forms.Label();
			this.lbTgr4 = new System.Windows.Forms.Label();
			this.lbTgr3 = new System.Windows.Forms.Label();
			this.gbSens = new System.Windows.Forms.GroupBox();
			this.lbT2of = new System.Windows.Forms.Label();
			this.lbT1of = new System.Windows.Forms.Label();
			this.gbConn = new System.Windows.Forms.GroupBox();
			this.lbTout = new System.Windows.Forms.Label();
			this.lbAddr = new System.Windows.Forms.Label();
			this.lbBode = new System.Windows.Forms.Label();
			this.lbMdbs = new System.Windows.Forms.Label();
			this.fnTime = new System.Windows.Forms.Label();
			this.lbTime = new System.Windows.Forms.Label();
			this.gbAvar = new System.Windows.Forms.GroupBox();
			this.lbTmin = new System.Windows.Forms.Label();
			this.lbTmax = new System.Windows.Forms.Label();
			this.lbTemp = new System.Windows.Forms.Label();
			this.lbTrun = new System.Windows.Forms.Label();
			this.lbDdir = new System.Windows.Forms.Label();
			this.lbSett = new System.Windows.Forms.Label();
			this.fnTrun = new System.Windows.Forms.Label();
			this.lbConf = new System.Windows.Forms.Label();
			this.fnDdir = new System.Windows.Forms.Label();
			this.fnTemp = new System.Windows.Forms.Label();
			this.fnConf = new System.Windows.Forms.Label();
			this.fnSett = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.ToolStripMenuItem tsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.context.SuspendLayout();
			this.gbCont.SuspendLayout();
			this.gbGraf.SuspendLayout();
			this.gbSens.SuspendLayout();
			this.gbConn.SuspendLayout();
			this.gbAvar.SuspendLayout();
			this.SuspendLayout();
			// 
			// fnMode
			// 
			this.fnMode.AutoSize = true;
			this.fnMode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnMode.Location = new System.Drawing.Point(22, 25);
			this.fnMode.Name = "fnMode";
			this.fnMode.Size = new System.Drawing.Size(42, 13);
			this.fnMode.TabIndex = 56;
			this.fnMode.Tag = "4404";
			this.fnMode.Text = "Режим";
			// 
			// fnKupr
			// 
			this.fnKupr.AutoSize = true;
			this.fnKupr.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnKupr.Location = new System.Drawing.Point(22, 78);
			this.fnKupr.Name = "fnKupr";
			this.fnKupr.Size = new System.Drawing.Size(71, 13);
			this.fnKupr.TabIndex = 56;
			this.fnKupr.Tag = "4405";
			this.fnKupr.Text = "Купр, сек/°С";
			// 
			// fnT2of
			// 
			this.fnT2of.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fnT2of.AutoSize = true;
			this.fnT2of.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnT2of.Location = new System.Drawing.Point(22, 82);
			this.fnT2of.Name = "fnT2of";
			this.fnT2of.Size = new System.Drawing.Size(94, 13);
			this.fnT2of.TabIndex = 56;
			this.fnT2of.Tag = "4422";
			this.fnT2of.Text = "Смещение Т2, °С";
			// 
			// label1
			// 
			label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			label1.AutoSize = true;
			label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			label1.Location = new System.Drawing.Point(22, 29);
			label1.Name = "label21";
			label1.Size = new System.Drawing.Size(0, 13);
			label1.TabIndex = 56;
			// 
			// fnMdbs
			// 
			this.fnMdbs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fnMdbs.AutoSize = true;
			this.fnMdbs.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnMdbs.Location = new System.Drawing.Point(22, 245);
			this.fnMdbs.Name = "fnMdbs";
			this.fnMdbs.Size = new System.Drawing.Size(83, 13);
			this.fnMdbs.TabIndex = 56;
			this.fnMdbs.Tag = "4425";
			this.fnMdbs.Text = "Режим Modbus";
			// 
			// fnBaud
			// 
			this.fnBaud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fnBaud.AutoSize = true;
			this.fnBaud.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnBaud.Location = new System.Drawing.Point(22, 78);
			this.fnBaud.Name = "fnBaud";
			this.fnBaud.Size = new System.Drawing.Size(89, 13);
			this.fnBaud.TabIndex = 56;
			this.fnBaud.Tag = "4424";
			this.fnBaud.Text = "Скорость, бит/с";
			// 
			// fnAddr
			// 
			this.fnAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fnAddr.AutoSize = true;
			this.fnAddr.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnAddr.Location = new System.Drawing.Point(22, 22);
			this.fnAddr.Name = "fnAddr";
			this.fnAddr.Size = new System.Drawing.Size(79, 13);
			this.fnAddr.TabIndex = 56;
			this.fnAddr.Tag = "4423";
			this.fnAddr.Text = "Адрес Modbus";
			// 
			// fnTout
			// 
			this.fnTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fnTout.AutoSize = true;
			this.fnTout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTout.Location = new System.Drawing.Point(22, 298);
			this.fnTout.Name = "fnTout";
			this.fnTout.Size = new System.Drawing.Size(62, 13);
			this.fnTout.TabIndex = 56;
			this.fnTout.Tag = "4426";
			this.fnTout.Text = "Пауза, сек";
			// 
			// fnT1of
			// 
			this.fnT1of.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fnT1of.AutoSize = true;
			this.fnT1of.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnT1of.Location = new System.Drawing.Point(22, 29);
			this.fnT1of.Name = "fnT1of";
			this.fnT1of.Size = new System.Drawing.Size(94, 13);
			this.fnT1of.TabIndex = 56;
			this.fnT1of.Tag = "4421";
			this.fnT1of.Text = "Смещение Т1, °С";
			// 
			// fnTmax
			// 
			this.fnTmax.AutoSize = true;
			this.fnTmax.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTmax.Location = new System.Drawing.Point(22, 25);
			this.fnTmax.Name = "fnTmax";
			this.fnTmax.Size = new System.Drawing.Size(98, 13);
			this.fnTmax.TabIndex = 56;
			this.fnTmax.Tag = "4419";
			this.fnTmax.Text = "Авария (T1 > ) , °С";
			// 
			// fnTmin
			// 
			this.fnTmin.AutoSize = true;
			this.fnTmin.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTmin.Location = new System.Drawing.Point(22, 78);
			this.fnTmin.Name = "fnTmin";
			this.fnTmin.Size = new System.Drawing.Size(98, 13);
			this.fnTmin.TabIndex = 56;
			this.fnTmin.Tag = "4420";
			this.fnTmin.Text = "Авария (T1 < ) , °С";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			label3.Location = new System.Drawing.Point(22, 32);
			label3.Name = "label5";
			label3.Size = new System.Drawing.Size(0, 13);
			label3.TabIndex = 56;
			// 
			// tsMenuItem
			// 
			tsMenuItem.BackColor = System.Drawing.Color.WhiteSmoke;
			tsMenuItem.ForeColor = System.Drawing.Color.Black;
			tsMenuItem.Image = global::CALDAVIA.Properties.Resources.Tool;
			tsMenuItem.Name = "tsMenuItem";
			tsMenuItem.Size = new System.Drawing.Size(126, 22);
			tsMenuItem.Text = "изменить";
			tsMenuItem.Click += new System.EventHandler(this.change_Click);
			// 
			// fnTupr
			// 
			this.fnTupr.AutoSize = true;
			this.fnTupr.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTupr.Location = new System.Drawing.Point(22, 130);
			this.fnTupr.Name = "fnTupr";
			this.fnTupr.Size = new System.Drawing.Size(57, 13);
			this.fnTupr.TabIndex = 56;
			this.fnTupr.Tag = "4406";
			this.fnTupr.Text = "Тупр, мин";
			// 
			// fnTlim
			// 
			this.fnTlim.AutoSize = true;
			this.fnTlim.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTlim.Location = new System.Drawing.Point(22, 243);
			this.fnTlim.Name = "fnTlim";
			this.fnTlim.Size = new System.Drawing.Size(104, 13);
			this.fnTlim.TabIndex = 56;
			this.fnTlim.Tag = "4408";
			this.fnTlim.Text = "T2 ограничения, °С";
			// 
			// fnToff
			// 
			this.fnToff.AutoSize = true;
			this.fnToff.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnToff.Location = new System.Drawing.Point(22, 301);
			this.fnToff.Name = "fnToff";
			this.fnToff.Size = new System.Drawing.Size(106, 13);
			this.fnToff.TabIndex = 56;
			this.fnToff.Tag = "4409";
			this.fnToff.Text = "Тнв отключения, °С";
			// 
			// fnTgof
			// 
			this.fnTgof.AutoSize = true;
			this.fnTgof.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgof.Location = new System.Drawing.Point(19, 25);
			this.fnTgof.Name = "fnTgof";
			this.fnTgof.Size = new System.Drawing.Size(124, 13);
			this.fnTgof.TabIndex = 56;
			this.fnTgof.Tag = "4410";
			this.fnTgof.Text = "Смещение графика, °С";
			// 
			// fnTgmx
			// 
			this.fnTgmx.AutoSize = true;
			this.fnTgmx.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgmx.Location = new System.Drawing.Point(19, 78);
			this.fnTgmx.Name = "fnTgmx";
			this.fnTgmx.Size = new System.Drawing.Size(124, 13);
			this.fnTgmx.TabIndex = 56;
			this.fnTgmx.Tag = "4411";
			this.fnTgmx.Text = "Максимум графика, °С";
			// 
			// fnTgmn
			// 
			this.fnTgmn.AutoSize = true;
			this.fnTgmn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgmn.Location = new System.Drawing.Point(19, 130);
			this.fnTgmn.Name = "fnTgmn";
			this.fnTgmn.Size = new System.Drawing.Size(118, 13);
			this.fnTgmn.TabIndex = 56;
			this.fnTgmn.Tag = "4418";
			this.fnTgmn.Text = "Минимум графика, °С";
			// 
			// fnTgr4
			// 
			this.fnTgr4.AutoSize = true;
			this.fnTgr4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgr4.Location = new System.Drawing.Point(161, 186);
			this.fnTgr4.Name = "fnTgr4";
			this.fnTgr4.Size = new System.Drawing.Size(82, 13);
			this.fnTgr4.TabIndex = 56;
			this.fnTgr4.Tag = "4415";
			this.fnTgr4.Text = "Точка T2 = 0°С";
			// 
			// fnTgr5
			// 
			this.fnTgr5.AutoSize = true;
			this.fnTgr5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgr5.Location = new System.Drawing.Point(161, 243);
			this.fnTgr5.Name = "fnTgr5";
			this.fnTgr5.Size = new System.Drawing.Size(88, 13);
			this.fnTgr5.TabIndex = 56;
			this.fnTgr5.Tag = "4416";
			this.fnTgr5.Text = "Точка T2 = +5°С";
			// 
			// fnTgr3
			// 
			this.fnTgr3.AutoSize = true;
			this.fnTgr3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgr3.Location = new System.Drawing.Point(161, 130);
			this.fnTgr3.Name = "fnTgr3";
			this.fnTgr3.Size = new System.Drawing.Size(85, 13);
			this.fnTgr3.TabIndex = 56;
			this.fnTgr3.Tag = "4414";
			this.fnTgr3.Text = "Точка T2 = -5°С";
			// 
			// fnTgr6
			// 
			this.fnTgr6.AutoSize = true;
			this.fnTgr6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgr6.Location = new System.Drawing.Point(161, 301);
			this.fnTgr6.Name = "fnTgr6";
			this.fnTgr6.Size = new System.Drawing.Size(94, 13);
			this.fnTgr6.TabIndex = 56;
			this.fnTgr6.Tag = "4417";
			this.fnTgr6.Text = "Точка T2 = +10°С";
			// 
			// fnTgr2
			// 
			this.fnTgr2.AutoSize = true;
			this.fnTgr2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgr2.Location = new System.Drawing.Point(161, 78);
			this.fnTgr2.Name = "fnTgr2";
			this.fnTgr2.Size = new System.Drawing.Size(91, 13);
			this.fnTgr2.TabIndex = 56;
			this.fnTgr2.Tag = "4413";
			this.fnTgr2.Text = "Точка T2 = -15°С";
			// 
			// fnTgr1
			// 
			this.fnTgr1.AutoSize = true;
			this.fnTgr1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTgr1.Location = new System.Drawing.Point(161, 25);
			this.fnTgr1.Name = "fnTgr1";
			this.fnTgr1.Size = new System.Drawing.Size(91, 13);
			this.fnTgr1.TabIndex = 56;
			this.fnTgr1.Tag = "4412";
			this.fnTgr1.Text = "Точка T2 = -25°С";
			// 
			// lbMode
			// 
			this.lbMode.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbMode.ContextMenuStrip = this.context;
			this.lbMode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbMode.Location = new System.Drawing.Point(19, 40);
			this.lbMode.Name = "lbMode";
			this.lbMode.Size = new System.Drawing.Size(110, 28);
			this.lbMode.TabIndex = 55;
			this.lbMode.Tag = "44404";
			this.lbMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbMode.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// context
			// 
			this.context.BackColor = System.Drawing.Color.WhiteSmoke;
			this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			tsMenuItem});
			this.context.Name = "context";
			this.context.Size = new System.Drawing.Size(127, 26);
			// 
			// lbKupr
			// 
			this.lbKupr.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbKupr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbKupr.ContextMenuStrip = this.context;
			this.lbKupr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbKupr.Location = new System.Drawing.Point(19, 93);
			this.lbKupr.Name = "lbKupr";
			this.lbKupr.Size = new System.Drawing.Size(110, 28);
			this.lbKupr.TabIndex = 55;
			this.lbKupr.Tag = "44405";
			this.lbKupr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbKupr.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbKupr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTupr
			// 
			this.lbTupr.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTupr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTupr.ContextMenuStrip = this.context;
			this.lbTupr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTupr.Location = new System.Drawing.Point(19, 145);
			this.lbTupr.Name = "lbTupr";
			this.lbTupr.Size = new System.Drawing.Size(110, 28);
			this.lbTupr.TabIndex = 55;
			this.lbTupr.Tag = "44406";
			this.lbTupr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTupr.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTupr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTlim
			// 
			this.lbTlim.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTlim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTlim.ContextMenuStrip = this.context;
			this.lbTlim.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTlim.Location = new System.Drawing.Point(19, 258);
			this.lbTlim.Name = "lbTlim";
			this.lbTlim.Size = new System.Drawing.Size(110, 28);
			this.lbTlim.TabIndex = 55;
			this.lbTlim.Tag = "44408";
			this.lbTlim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTlim.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTlim.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbToff
			// 
			this.lbToff.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbToff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbToff.ContextMenuStrip = this.context;
			this.lbToff.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbToff.Location = new System.Drawing.Point(19, 316);
			this.lbToff.Name = "lbToff";
			this.lbToff.Size = new System.Drawing.Size(110, 28);
			this.lbToff.TabIndex = 55;
			this.lbToff.Tag = "44409";
			this.lbToff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbToff.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbToff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// gbCont
			// 
			this.gbCont.Controls.Add(this.lbToff);
			this.gbCont.Controls.Add(this.fnMode);
			this.gbCont.Controls.Add(this.lbMode);
			this.gbCont.Controls.Add(this.fnKupr);
			this.gbCont.Controls.Add(this.lbKupr);
			this.gbCont.Controls.Add(this.fnToff);
			this.gbCont.Controls.Add(this.fnTupr);
			this.gbCont.Controls.Add(this.lbTlim);
			this.gbCont.Controls.Add(this.lbTupr);
			this.gbCont.Controls.Add(this.fnTlim);
			this.gbCont.Location = new System.Drawing.Point(182, 26);
			this.gbCont.Name = "gbCont";
			this.gbCont.Size = new System.Drawing.Size(147, 363);
			this.gbCont.TabIndex = 60;
			this.gbCont.TabStop = false;
			this.gbCont.Text = "Настройки контура";
			// 
			// gbGraf
			// 
			this.gbGraf.Controls.Add(this.btGrfT);
			this.gbGraf.Controls.Add(this.lbTgr6);
			this.gbGraf.Controls.Add(this.fnTgr1);
			this.gbGraf.Controls.Add(this.lbTgof);
			this.gbGraf.Controls.Add(this.lbTgr1);
			this.gbGraf.Controls.Add(this.fnTgof);
			this.gbGraf.Controls.Add(this.fnTgr2);
			this.gbGraf.Controls.Add(this.lbTgmx);
			this.gbGraf.Controls.Add(this.lbTgr2);
			this.gbGraf.Controls.Add(this.fnTgmx);
			this.gbGraf.Controls.Add(this.fnTgr6);
			this.gbGraf.Controls.Add(this.lbTgmn);
			this.gbGraf.Controls.Add(this.fnTgr3);
			this.gbGraf.Controls.Add(this.fnTgmn);
			this.gbGraf.Controls.Add(this.lbTgr5);
			this.gbGraf.Controls.Add(this.lbTgr4);
			this.gbGraf.Controls.Add(this.lbTgr3);
			this.gbGraf.Controls.Add(this.fnTgr4);
			this.gbGraf.Controls.Add(this.fnTgr5);
			this.gbGraf.Location = new System.Drawing.Point(643, 26);
			this.gbGraf.Name = "gbGraf";
			this.gbGraf.Size = new System.Drawing.Size(293, 363);
			this.gbGraf.TabIndex = 61;
			this.gbGraf.TabStop = false;
			this.gbGraf.Text = "Настройки температурного графика";
			// 
			// btGrfT
			// 
			this.btGrfT.Image = global::CALDAVIA.Properties.Resources.Tool;
			this.btGrfT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btGrfT.Location = new System.Drawing.Point(16, 316);
			this.btGrfT.Name = "btGrfT";
			this.btGrfT.Size = new System.Drawing.Size(126, 29);
			this.btGrfT.TabIndex = 57;
			this.btGrfT.TabStop = false;
			this.btGrfT.Text = "изменить график";
			this.btGrfT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btGrfT.UseVisualStyleBackColor = true;
			this.btGrfT.Click += new System.EventHandler(this.btGrfT_Click);
			// 
			// lbTgr6
			// 
			this.lbTgr6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgr6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgr6.ContextMenuStrip = this.context;
			this.lbTgr6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgr6.Location = new System.Drawing.Point(158, 316);
			this.lbTgr6.Name = "lbTgr6";
			this.lbTgr6.Size = new System.Drawing.Size(110, 28);
			this.lbTgr6.TabIndex = 55;
			this.lbTgr6.Tag = "44417";
			this.lbTgr6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgr6.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgr6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgof
			// 
			this.lbTgof.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgof.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgof.ContextMenuStrip = this.context;
			this.lbTgof.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgof.Location = new System.Drawing.Point(16, 40);
			this.lbTgof.Name = "lbTgof";
			this.lbTgof.Size = new System.Drawing.Size(110, 28);
			this.lbTgof.TabIndex = 55;
			this.lbTgof.Tag = "44410";
			this.lbTgof.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgof.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgof.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgr1
			// 
			this.lbTgr1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgr1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgr1.ContextMenuStrip = this.context;
			this.lbTgr1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgr1.Location = new System.Drawing.Point(158, 40);
			this.lbTgr1.Name = "lbTgr1";
			this.lbTgr1.Size = new System.Drawing.Size(110, 28);
			this.lbTgr1.TabIndex = 55;
			this.lbTgr1.Tag = "44412";
			this.lbTgr1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgr1.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgr1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgmx
			// 
			this.lbTgmx.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgmx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgmx.ContextMenuStrip = this.context;
			this.lbTgmx.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgmx.Location = new System.Drawing.Point(16, 93);
			this.lbTgmx.Name = "lbTgmx";
			this.lbTgmx.Size = new System.Drawing.Size(110, 28);
			this.lbTgmx.TabIndex = 55;
			this.lbTgmx.Tag = "44411";
			this.lbTgmx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgmx.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgmx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgr2
			// 
			this.lbTgr2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgr2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgr2.ContextMenuStrip = this.context;
			this.lbTgr2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgr2.Location = new System.Drawing.Point(158, 93);
			this.lbTgr2.Name = "lbTgr2";
			this.lbTgr2.Size = new System.Drawing.Size(110, 28);
			this.lbTgr2.TabIndex = 55;
			this.lbTgr2.Tag = "44413";
			this.lbTgr2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgr2.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgr2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgmn
			// 
			this.lbTgmn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgmn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgmn.ContextMenuStrip = this.context;
			this.lbTgmn.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgmn.Location = new System.Drawing.Point(16, 145);
			this.lbTgmn.Name = "lbTgmn";
			this.lbTgmn.Size = new System.Drawing.Size(110, 28);
			this.lbTgmn.TabIndex = 55;
			this.lbTgmn.Tag = "44418";
			this.lbTgmn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgmn.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgmn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgr5
			// 
			this.lbTgr5.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgr5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgr5.ContextMenuStrip = this.context;
			this.lbTgr5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgr5.Location = new System.Drawing.Point(158, 258);
			this.lbTgr5.Name = "lbTgr5";
			this.lbTgr5.Size = new System.Drawing.Size(110, 28);
			this.lbTgr5.TabIndex = 55;
			this.lbTgr5.Tag = "44416";
			this.lbTgr5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgr5.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgr5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgr4
			// 
			this.lbTgr4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgr4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgr4.ContextMenuStrip = this.context;
			this.lbTgr4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgr4.Location = new System.Drawing.Point(158, 201);
			this.lbTgr4.Name = "lbTgr4";
			this.lbTgr4.Size = new System.Drawing.Size(110, 28);
			this.lbTgr4.TabIndex = 55;
			this.lbTgr4.Tag = "44415";
			this.lbTgr4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgr4.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgr4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTgr3
			// 
			this.lbTgr3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTgr3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTgr3.ContextMenuStrip = this.context;
			this.lbTgr3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTgr3.Location = new System.Drawing.Point(158, 145);
			this.lbTgr3.Name = "lbTgr3";
			this.lbTgr3.Size = new System.Drawing.Size(110, 28);
			this.lbTgr3.TabIndex = 55;
			this.lbTgr3.Tag = "44414";
			this.lbTgr3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTgr3.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTgr3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// gbSens
			// 
			this.gbSens.Controls.Add(this.lbT2of);
			this.gbSens.Controls.Add(this.fnT1of);
			this.gbSens.Controls.Add(this.fnT2of);
			this.gbSens.Controls.Add(this.lbT1of);
			this.gbSens.Controls.Add(label1);
			this.gbSens.Location = new System.Drawing.Point(335, 242);
			this.gbSens.Name = "gbSens";
			this.gbSens.Size = new System.Drawing.Size(148, 147);
			this.gbSens.TabIndex = 62;
			this.gbSens.TabStop = false;
			this.gbSens.Text = "Коррекция датчиков";
			// 
			// lbT2of
			// 
			this.lbT2of.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbT2of.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbT2of.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbT2of.ContextMenuStrip = this.context;
			this.lbT2of.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbT2of.Location = new System.Drawing.Point(19, 97);
			this.lbT2of.Name = "lbT2of";
			this.lbT2of.Size = new System.Drawing.Size(110, 28);
			this.lbT2of.TabIndex = 55;
			this.lbT2of.Tag = "44422";
			this.lbT2of.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbT2of.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbT2of.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbT1of
			// 
			this.lbT1of.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbT1of.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbT1of.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbT1of.ContextMenuStrip = this.context;
			this.lbT1of.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbT1of.Location = new System.Drawing.Point(19, 44);
			this.lbT1of.Name = "lbT1of";
			this.lbT1of.Size = new System.Drawing.Size(110, 28);
			this.lbT1of.TabIndex = 55;
			this.lbT1of.Tag = "44421";
			this.lbT1of.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbT1of.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbT1of.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// gbConn
			// 
			this.gbConn.Controls.Add(this.lbTout);
			this.gbConn.Controls.Add(this.fnMdbs);
			this.gbConn.Controls.Add(this.fnBaud);
			this.gbConn.Controls.Add(this.lbAddr);
			this.gbConn.Controls.Add(this.lbBode);
			this.gbConn.Controls.Add(this.lbMdbs);
			this.gbConn.Controls.Add(this.fnAddr);
			this.gbConn.Controls.Add(this.fnTout);
			this.gbConn.Location = new System.Drawing.Point(489, 26);
			this.gbConn.Name = "gbConn";
			this.gbConn.Size = new System.Drawing.Size(148, 363);
			this.gbConn.TabIndex = 63;
			this.gbConn.TabStop = false;
			this.gbConn.Text = "Настройки связи";
			// 
			// lbTout
			// 
			this.lbTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbTout.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTout.ContextMenuStrip = this.context;
			this.lbTout.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTout.Location = new System.Drawing.Point(19, 313);
			this.lbTout.Name = "lbTout";
			this.lbTout.Size = new System.Drawing.Size(110, 28);
			this.lbTout.TabIndex = 55;
			this.lbTout.Tag = "44426";
			this.lbTout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTout.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbAddr
			// 
			this.lbAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbAddr.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbAddr.ContextMenuStrip = this.context;
			this.lbAddr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbAddr.Location = new System.Drawing.Point(19, 37);
			this.lbAddr.Name = "lbAddr";
			this.lbAddr.Size = new System.Drawing.Size(110, 28);
			this.lbAddr.TabIndex = 55;
			this.lbAddr.Tag = "44423";
			this.lbAddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbAddr.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbAddr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbBode
			// 
			this.lbBode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbBode.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbBode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbBode.ContextMenuStrip = this.context;
			this.lbBode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbBode.Location = new System.Drawing.Point(19, 93);
			this.lbBode.Name = "lbBode";
			this.lbBode.Size = new System.Drawing.Size(110, 28);
			this.lbBode.TabIndex = 55;
			this.lbBode.Tag = "44424";
			this.lbBode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbBode.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbBode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbMdbs
			// 
			this.lbMdbs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbMdbs.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbMdbs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbMdbs.ContextMenuStrip = this.context;
			this.lbMdbs.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbMdbs.Location = new System.Drawing.Point(19, 260);
			this.lbMdbs.Name = "lbMdbs";
			this.lbMdbs.Size = new System.Drawing.Size(110, 28);
			this.lbMdbs.TabIndex = 55;
			this.lbMdbs.Tag = "44425";
			this.lbMdbs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbMdbs.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbMdbs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// fnTime
			// 
			this.fnTime.AutoSize = true;
			this.fnTime.Location = new System.Drawing.Point(21, 325);
			this.fnTime.Name = "fnTime";
			this.fnTime.Size = new System.Drawing.Size(59, 13);
			this.fnTime.TabIndex = 65;
			this.fnTime.Text = "Изменено";
			// 
			// lbTime
			// 
			this.lbTime.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTime.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbTime.Location = new System.Drawing.Point(18, 342);
			this.lbTime.Name = "lbTime";
			this.lbTime.Size = new System.Drawing.Size(148, 29);
			this.lbTime.TabIndex = 64;
			this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbAvar
			// 
			this.gbAvar.Controls.Add(this.lbTmin);
			this.gbAvar.Controls.Add(this.fnTmax);
			this.gbAvar.Controls.Add(this.fnTmin);
			this.gbAvar.Controls.Add(this.lbTmax);
			this.gbAvar.Controls.Add(label3);
			this.gbAvar.Location = new System.Drawing.Point(335, 26);
			this.gbAvar.Name = "gbAvar";
			this.gbAvar.Size = new System.Drawing.Size(148, 143);
			this.gbAvar.TabIndex = 62;
			this.gbAvar.TabStop = false;
			this.gbAvar.Text = "Аварийные температуры";
			// 
			// lbTmin
			// 
			this.lbTmin.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTmin.ContextMenuStrip = this.context;
			this.lbTmin.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTmin.Location = new System.Drawing.Point(19, 93);
			this.lbTmin.Name = "lbTmin";
			this.lbTmin.Size = new System.Drawing.Size(110, 28);
			this.lbTmin.TabIndex = 55;
			this.lbTmin.Tag = "44420";
			this.lbTmin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTmin.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTmin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTmax
			// 
			this.lbTmax.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbTmax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTmax.ContextMenuStrip = this.context;
			this.lbTmax.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTmax.Location = new System.Drawing.Point(19, 40);
			this.lbTmax.Name = "lbTmax";
			this.lbTmax.Size = new System.Drawing.Size(110, 28);
			this.lbTmax.TabIndex = 55;
			this.lbTmax.Tag = "44419";
			this.lbTmax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbTmax.DoubleClick += new System.EventHandler(this.change_Click);
			this.lbTmax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.change_MouseDown);
			// 
			// lbTemp
			// 
			this.lbTemp.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTemp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbTemp.Location = new System.Drawing.Point(18, 153);
			this.lbTemp.Name = "lbTemp";
			this.lbTemp.Size = new System.Drawing.Size(148, 28);
			this.lbTemp.TabIndex = 106;
			this.lbTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbTrun
			// 
			this.lbTrun.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTrun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTrun.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbTrun.Location = new System.Drawing.Point(18, 265);
			this.lbTrun.Name = "lbTrun";
			this.lbTrun.Size = new System.Drawing.Size(148, 28);
			this.lbTrun.TabIndex = 105;
			this.lbTrun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbDdir
			// 
			this.lbDdir.BackColor = System.Drawing.Color.Gainsboro;
			this.lbDdir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDdir.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbDdir.Location = new System.Drawing.Point(18, 209);
			this.lbDdir.Name = "lbDdir";
			this.lbDdir.Size = new System.Drawing.Size(148, 28);
			this.lbDdir.TabIndex = 104;
			this.lbDdir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbSett
			// 
			this.lbSett.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSett.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSett.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbSett.Location = new System.Drawing.Point(18, 97);
			this.lbSett.Name = "lbSett";
			this.lbSett.Size = new System.Drawing.Size(148, 28);
			this.lbSett.TabIndex = 100;
			this.lbSett.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnTrun
			// 
			this.fnTrun.AutoSize = true;
			this.fnTrun.Location = new System.Drawing.Point(21, 250);
			this.fnTrun.Name = "fnTrun";
			this.fnTrun.Size = new System.Drawing.Size(90, 13);
			this.fnTrun.TabIndex = 107;
			this.fnTrun.Text = "Время хода, сек";
			this.fnTrun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbConf
			// 
			this.lbConf.BackColor = System.Drawing.Color.Gainsboro;
			this.lbConf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbConf.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbConf.Location = new System.Drawing.Point(18, 41);
			this.lbConf.Name = "lbConf";
			this.lbConf.Size = new System.Drawing.Size(148, 28);
			this.lbConf.TabIndex = 101;
			this.lbConf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnDdir
			// 
			this.fnDdir.AutoSize = true;
			this.fnDdir.Location = new System.Drawing.Point(21, 194);
			this.fnDdir.Name = "fnDdir";
			this.fnDdir.Size = new System.Drawing.Size(75, 13);
			this.fnDdir.TabIndex = 108;
			this.fnDdir.Text = "Направление";
			this.fnDdir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnTemp
			// 
			this.fnTemp.AutoSize = true;
			this.fnTemp.Location = new System.Drawing.Point(21, 138);
			this.fnTemp.Name = "fnTemp";
			this.fnTemp.Size = new System.Drawing.Size(55, 13);
			this.fnTemp.TabIndex = 109;
			this.fnTemp.Text = "Скорость";
			this.fnTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnConf
			// 
			this.fnConf.AutoSize = true;
			this.fnConf.Location = new System.Drawing.Point(21, 26);
			this.fnConf.Name = "fnConf";
			this.fnConf.Size = new System.Drawing.Size(80, 13);
			this.fnConf.TabIndex = 102;
			this.fnConf.Text = "Конфигурация";
			this.fnConf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnSett
			// 
			this.fnSett.AutoSize = true;
			this.fnSett.Location = new System.Drawing.Point(21, 82);
			this.fnSett.Name = "fnSett";
			this.fnSett.Size = new System.Drawing.Size(66, 13);
			this.fnSett.TabIndex = 103;
			this.fnSett.Text = "Параметры";
			this.fnSett.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SettBord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.lbTemp);
			this.Controls.Add(this.lbTrun);
			this.Controls.Add(this.lbDdir);
			this.Controls.Add(this.lbSett);
			this.Controls.Add(this.fnTrun);
			this.Controls.Add(this.lbConf);
			this.Controls.Add(this.fnDdir);
			this.Controls.Add(this.fnTemp);
			this.Controls.Add(this.fnConf);
			this.Controls.Add(this.fnSett);
			this.Controls.Add(this.gbAvar);
			this.Controls.Add(this.gbCont);
			this.Controls.Add(this.lbTime);
			this.Controls.Add(this.gbGraf);
			this.Controls.Add(this.fnTime);
			this.Controls.Add(this.gbSens);
			this.Controls.Add(this.gbConn);
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "SettBord";
			this.Size = new System.Drawing.Size(979, 415);
			this.context.ResumeLayout(false);
			this.gbCont.ResumeLayout(false);
			this.gbCont.PerformLayout();
			this.gbGraf.ResumeLayout(false);
			this.gbGraf.PerformLayout();
			this.gbSens.ResumeLayout(false);
			this.gbSens.PerformLayout();
			this.gbConn.ResumeLayout(false);
			this.gbConn.PerformLayout();
			this.gbAvar.ResumeLayout(false);
			this.gbAvar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region контрол, визуализация таблицы
		/// <summary>
		/// The lb labels show register values written by UpdateView and UpdateTime; the fn labels
		/// are captions that UpdateView retitles by mode.
		/// </summary>
		private System.Windows.Forms.Label lbMode;
		private System.Windows.Forms.Label lbKupr;
		private System.Windows.Forms.Label lbTupr;
		private System.Windows.Forms.Label lbTlim;
		private System.Windows.Forms.Label lbToff;
		private System.Windows.Forms.GroupBox gbCont;
		private System.Windows.Forms.GroupBox gbGraf;
		private System.Windows.Forms.Label lbTgr6;
		private System.Windows.Forms.Label lbTgof;
		private System.Windows.Forms.Label lbTgr1;
		private System.Windows.Forms.Label lbTgmx;
		private System.Windows.Forms.Label lbTgr2;
		private System.Windows.Forms.Label lbTgmn;
		private System.Windows.Forms.Label lbTgr5;
		private System.Windows.Forms.Label lbTgr4;
		private System.Windows.Forms.Label lbTgr3;
		private System.Windows.Forms.GroupBox gbSens;
		private System.Windows.Forms.Label lbT2of;
		private System.Windows.Forms.Label lbT1of;
		private System.Windows.Forms.GroupBox gbConn;
		private System.Windows.Forms.Label lbTout;
		private System.Windows.Forms.Label lbAddr;
		private System.Windows.Forms.Label lbBode;
		private System.Windows.Forms.Label lbMdbs;
		private System.Windows.Forms.Label fnTime;
		/// <summary>
		/// Shows the timestamp; UpdateTime turns it red when the hash bit is set.
		/// </summary>
		private System.Windows.Forms.Label lbTime;
		private System.Windows.Forms.GroupBox gbAvar;
		private System.Windows.Forms.Label lbTmin;
		private System.Windows.Forms.Label lbTmax;
		/// <summary>
		/// Shared by every value label; its single item calls change_Click with the register saved
		/// by change_MouseDown.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip context;
		private System.Windows.Forms.Label fnTupr;
		private System.Windows.Forms.Label fnTgr4;
		private System.Windows.Forms.Label fnTgr5;
		private System.Windows.Forms.Label fnTgr3;
		private System.Windows.Forms.Label fnTgr6;
		private System.Windows.Forms.Label fnTgr2;
		private System.Windows.Forms.Label fnTgr1;
		private System.Windows.Forms.Label fnTgmx;
		private System.Windows.Forms.Label fnTgmn;
		private System.Windows.Forms.Label fnTgof;
		private System.Windows.Forms.Label fnTlim;
		private System.Windows.Forms.Label fnToff;
		/// <summary>
		/// Opens GrafForm for the whole curve (btGrfT_Click) instead of editing one register.
		/// </summary>
		private System.Windows.Forms.Button btGrfT;
		/// <summary>
		/// Summary labels filled from Conf bits and Trun; they have no Tag, so they cannot be
		/// edited.
		/// </summary>
		private System.Windows.Forms.Label lbTemp;
		private System.Windows.Forms.Label lbTrun;
		private System.Windows.Forms.Label lbDdir;
		private System.Windows.Forms.Label lbSett;
		private System.Windows.Forms.Label fnTrun;
		private System.Windows.Forms.Label lbConf;
		private System.Windows.Forms.Label fnDdir;
		private System.Windows.Forms.Label fnTemp;
		private System.Windows.Forms.Label fnConf;
		private System.Windows.Forms.Label fnSett;
		private System.Windows.Forms.Label fnMode;
		private System.Windows.Forms.Label fnKupr;
		private System.Windows.Forms.Label fnT2of;
		private System.Windows.Forms.Label fnMdbs;
		private System.Windows.Forms.Label fnBaud;
		private System.Windows.Forms.Label fnAddr;
		private System.Windows.Forms.Label fnTout;
		private System.Windows.Forms.Label fnT1of;
		private System.Windows.Forms.Label fnTmax;
		private System.Windows.Forms.Label fnTmin;
		#endregion
	}
}
