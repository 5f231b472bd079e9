/*
 * Shows one status record of a device and keeps it as a one-row DataTable. A record comes in
 * either as a raw byte buffer through From_Bytes or as a saved table through From_DataTable. Both
 * first blank the labels with ClearView and reset the table with ClearData, then store each field
 * in the row and paint it through the Update helpers. Init_Data must run before anything else,
 * because it creates the table that every load and every Get_ method reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace CALDAVIA {
	public partial class CurrBord : UserControl {

		/// <summary>
		/// Buffer length that VersFromBytes and NumbFromBytes require before reading bytes 32..39;
		/// any other length makes them return null.
		/// </summary>
		internal static int NBYTES = 40;

		private MainForm mainForm;
		private DataTable dataTable;
		StringBuilder SB = new StringBuilder();

		public CurrBord() {
			InitializeComponent();
			// The record-number pair starts hidden; UpdateNrec still fills its text on every load.
			fnNrec.Visible = lbNrec.Visible = false;
		}

		/// <summary>
		/// A copy is returned, so the caller can keep or change it while this control refills its
		/// own row on the next load.
		/// </summary>
		internal DataTable Get_DataTable() {
			return dataTable.Copy();
		}
		/// <summary>
		/// Drops the previous row and adds one empty one, so the table holds exactly one row; its
		/// columns stay DBNull until they are filled.
		/// </summary>
		private DataRow ClearData() {
			dataTable.Rows.Clear();
			DataRow row = dataTable.NewRow();
			dataTable.Rows.Add(row);
			return row;
		}
		/// <summary>
		/// dataTable is null until this runs. With MappingType.Attribute, each value is written as
		/// an XML attribute of the row element. Tin3, Tin4, Ubat and Cod1..Cod4 are declared, but
		/// neither loader fills them, so they stay DBNull.
		/// </summary>
		internal void Init_Data( MainForm form, string tableName ) {
			this.mainForm = form;
			dataTable = new DataTable(tableName);
			dataTable.Columns.Add(new DataColumn("Time", typeof(string), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Conf", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Mode", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Trun", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Inpt", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Frec", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Hrec", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tin1", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tin2", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tin3", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tin4", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tamb", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tset", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Chip", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Ubat", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Vers", typeof(string), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Numb", typeof(string), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Cod1", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Cod2", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Cod3", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Cod4", typeof(int), null, MappingType.Attribute));
			ClearView();
			ClearData();
		}
		/// <summary>
		/// With NotError false, only the blank view and one empty row remain. Otherwise 16-bit
		/// fields are read at fixed even offsets: Conf, Mode, Trun, Inpt, Frec and Hrec at 4..14,
		/// and temperatures at 16..19 and 24..29, read by a different call from the one used for
		/// the first group. Bytes 20..23 and 30..31 are not read here.
		/// </summary>
		public void From_Bytes( bool NotError, byte[] bbb ) {
			ClearView();
			DataRow r = ClearData();
			if( NotError ) {
				UpdateTime(r,TimeFromBytes(bbb));
				r["Conf"] = (int)BELE.be2u16(bbb,4); UpdateConf((int)r["Conf"]);
				r["Mode"] = (int)BELE.be2u16(bbb,6); UpdateMode((int)r["Mode"]);
				r["Trun"] = (int)BELE.be2u16(bbb,8); lbTrun.Text = ((int)r["Trun"]).ToString();
				// This must follow UpdateMode, because both set lbCam1 and lbCam2; the input bits
				// overwrite the mode colours with black or grey.
				r["Inpt"] = (int)BELE.be2u16(bbb,10); UpdateInpt((int)r["Inpt"]);
				r["Frec"] = (int)BELE.be2u16(bbb,12);
				// Frec is stored first because UpdateNrec needs both values.
				r["Hrec"] = (int)BELE.be2u16(bbb,14); UpdateNrec((int)r["Hrec"],(int)r["Frec"]);
				r["Tin1"] = (int)BELE.be2i16(bbb,16); lbTin1.Text = TinpToStr((int)r["Tin1"]);
				r["Tin2"] = (int)BELE.be2i16(bbb,18); lbTin2.Text = TinpToStr((int)r["Tin2"]);
				r["Tamb"] = (int)BELE.be2i16(bbb,24); lbTamb.Text = TinpToStr((int)r["Tamb"]);
				r["Tset"] = (int)BELE.be2i16(bbb,26); lbTset.Text = TinpToStr((int)r["Tset"]);
				r["Chip"] = (int)BELE.be2i16(bbb,28); lbChip.Text = TinpToStr((int)r["Chip"]);
				r["Vers"] = (lbVers.Text = VersFromBytes(bbb));
				r["Numb"] = (lbNumb.Text = NumbFromBytes(bbb));
			}
		}
		/// <summary>
		/// Reads row 0 of a table shaped like Init_Data's, such as one from Get_DataTable. An empty
		/// table throws on Rows[0]. The int casts throw when a field is DBNull, as after From_Bytes
		/// with NotError false.
		/// </summary>
		internal void From_DataTable( DataTable table ) {
			ClearView();
			DataRow r = ClearData();
			DataRow s = table.Rows[0];
			UpdateTime(r,s["Time"].ToString());
			r["Conf"] = s["Conf"]; UpdateConf((int)r["Conf"]);
			r["Mode"] = s["Mode"]; UpdateMode((int)r["Mode"]);
			r["Trun"] = s["Trun"]; lbTrun.Text = ((int)r["Trun"]).ToString();
			r["Inpt"] = s["Inpt"]; UpdateInpt((int)r["Inpt"]);
			r["Frec"] = s["Frec"];
			r["Hrec"] = s["Hrec"]; UpdateNrec((int)r["Hrec"],(int)r["Frec"]);
			r["Tin1"] = s["Tin1"]; lbTin1.Text = TinpToStr((int)r["Tin1"]);
			r["Tin2"] = s["Tin2"]; lbTin2.Text = TinpToStr((int)r["Tin2"]);
			r["Tamb"] = s["Tamb"]; lbTamb.Text = TinpToStr((int)r["Tamb"]);
			r["Tset"] = s["Tset"]; lbTset.Text = TinpToStr((int)r["Tset"]);
			r["Chip"] = s["Chip"]; lbChip.Text = TinpToStr((int)r["Chip"]);
			r["Vers"] = s["Vers"]; lbVers.Text = s["Vers"].ToString();
			r["Numb"] = s["Numb"]; lbNumb.Text = s["Numb"].ToString();
		}
		/// <summary>
		/// UpdateTime with nulls clears only the time label and leaves the table alone.
		/// </summary>
		private void ClearView() {
			UpdateTime(null,null);
			lbSett.Text = lbKnb2.Text = lbKnb1.Text = lbDdir.Text = lbTemp.Text
				= lbTrun.Text = lbVers.Text = lbNumb.Text = lbNrec.Text = lbConf.Text = null;
			lbTin1.Text = lbTin2.Text = lbTamb.Text = lbTset.Text = lbChip.Text = null;
			lbWork.BackColor = lbSens.BackColor = lbTmin.BackColor = lbTmax.BackColor = lbToff.BackColor = lbLimt.BackColor = lbButt.BackColor = Color.Gainsboro;
			lbCam1.BackColor = lbCam2.BackColor = Color.Gainsboro;
			lbSwc1.BackColor = lbSwc2.BackColor = lbSwc3.BackColor = lbSwc4.BackColor = lbSwc5.BackColor = lbSwc6.BackColor = Color.Gainsboro;
		}
		/// <summary>
		/// The label always takes the text, but the row is written only when both arguments are
		/// non-null.
		/// </summary>
		private void UpdateTime( DataRow row, string txtTime ) {
			lbTime.Text = txtTime;
			if( txtTime != null && row != null ) {
				row["Time"] = txtTime;
			}
		}
		/// <summary>
		/// Example: conf 0x5A2B has bits 0, 1, 3 and 5 set. Bit 4 is clear, so lbSett shows "ФИКС".
		/// Bit 5 is set, so lbConf shows "ГВ" and the Tamb, Toff and Limt pairs are hidden. conf
		/// &amp; 3 is 3, so lbTemp shows "4". Bit 3 gives "ИНВЕРСНОЕ". Switches 1, 2, 4 and 6 turn
		/// black, lbKnb2 shows 5 and lbKnb1 shows 10.
		/// </summary>
		private void UpdateConf( int conf ) {
			bool bSprg = 0 != ( conf & (1<<4) );
			lbSett.Text = bSprg?"ПРОГ":"ФИКС";
			bool bHotW = 0 != ( conf & (1<<5) );
			lbConf.Text = bHotW?"ГВ":"СО";
			fnTamb.Visible = lbTamb.Visible = !bHotW;
			fnToff.Visible = lbToff.Visible = !bHotW;
			fnLimt.Visible = lbLimt.Visible = !bHotW;
			lbTemp.Text = ((conf & 3) + 1).ToString();
			lbDdir.Text = (conf & (1<<3)) != 0 ? "ИНВЕРСНОЕ" : "ПРЯМОЕ";
			lbSwc1.BackColor = (conf & (1<<0)) != 0 ? Color.Black : Color.Gainsboro;
			lbSwc2.BackColor = (conf & (1<<1)) != 0 ? Color.Black : Color.Gainsboro;
			lbSwc3.BackColor = (conf & (1<<2)) != 0 ? Color.Black : Color.Gainsboro;
			lbSwc4.BackColor = (conf & (1<<3)) != 0 ? Color.Black : Color.Gainsboro;
			lbSwc5.BackColor = (conf & (1<<4)) != 0 ? Color.Black : Color.Gainsboro;
			lbSwc6.BackColor = (conf & (1<<5)) != 0 ? Color.Black : Color.Gainsboro;
			lbKnb2.Text = (conf>>12).ToString();
			lbKnb1.Text = ((conf>>8)&0xF).ToString();
		}
		/// <summary>
		/// Bits 0..3 and 6..13 each colour one indicator. Bit 4 takes precedence over bit 5, so
		/// lbLimt is untouched when both are set. Either bit makes its pair visible again, even
		/// after UpdateConf hid it, so UpdateConf has to run first. A clear bit 4 or 5 leaves the
		/// colour as it was, which is why ClearView greys those two squares before each load.
		/// </summary>
		private void UpdateMode( int mode ) {
			lbWork.BackColor = (mode & (1<<0)) != 0 ? Color.LightGreen : Color.Gainsboro;
			lbSens.BackColor = (mode & (1<<1)) != 0 ? Color.Tomato : Color.Gainsboro;
			lbTmin.BackColor = (mode & (1<<2)) != 0 ? Color.Orange : Color.Gainsboro;
			lbTmax.BackColor = (mode & (1<<3)) != 0 ? Color.Tomato : Color.Gainsboro;
			lbButt.BackColor = (mode & (1<<6)) != 0 ? Color.Green : Color.Gainsboro;
			lbEset.BackColor = (mode & (1<<7)) != 0 ? Color.Tomato : Color.Gainsboro;
			lbOpen.BackColor = (mode & (1<<8)) != 0 ? Color.Green : Color.Gainsboro;
			lbClos.BackColor = (mode & (1<<9)) != 0 ? Color.Green : Color.Gainsboro;
			lbOvUp.BackColor = (mode & (1<<10)) != 0 ? Color.Orange : Color.Gainsboro;
			lbOvDw.BackColor = (mode & (1<<11)) != 0 ? Color.Orange : Color.Gainsboro;
			lbCam1.BackColor = (mode & (1<<12)) != 0 ? Color.Green : Color.Gainsboro;
			lbCam2.BackColor = (mode & (1<<13)) != 0 ? Color.Green : Color.Gainsboro;
			if( (mode & (1<<4)) != 0 ) {
				lbToff.BackColor = Color.Black;
				lbToff.Visible = fnToff.Visible = true;
			} else if( (mode & (1<<5)) != 0 ) {
				lbLimt.BackColor = Color.Black;
				lbLimt.Visible = fnLimt.Visible = true;
			}
		}
		private void UpdateInpt( int inpt ) {
			lbCam1.BackColor = (inpt & (1<<0)) != 0 ? Color.Black : Color.Gainsboro;
			lbCam2.BackColor = (inpt & (1<<1)) != 0 ? Color.Black : Color.Gainsboro;
		}
		/// <summary>
		/// Both indexes are shown one-based: hrec 0 and frec 4 give "1 5".
		/// </summary>
		private void UpdateNrec( int hrec, int frec ) {
			lbNrec.Text =(hrec+1).ToString() + ' ' + (frec+1).ToString();
		}
		private void UpdateTinp( Label lb, int T ) {
			lb.Text = TinpToStr(T);
		}
		/// <summary>
		/// Reads only bytes 0..3, so the buffer must be at least that long.
		/// </summary>
		public static string TimeFromBytes( byte[] bbb ) {
			int tmp = 0;
			tmp |= bbb[0] << 24;
			tmp |= bbb[1] << 16;
			tmp |= bbb[2] << 8;
			tmp |= bbb[3];
			// Packed record timestamp in bytes 0..3, big-endian: bits 0-4 hold seconds/2, 5-10
			// minute, 11-15 hour, 16-20 day, 21-24 month, 25 and up years since 2000. Example: tmp
			// = 0x34A16A5C gives 01-05-2026 13:18:56. Fields are shown as stored, without range
			// checks, so a low field of 30 shows as 60 seconds.
			return string.Format("{0:D2}-{1:D2}-{2:D4} {3:D2}:{4:D2}:{5:D2}"
				,(tmp>>16) & 0x1F	//дата
				,(tmp>>21) & 0x0F	//месяц
				,2000 + (tmp>>25)	//год
				,(tmp>>11) & 0x1F	//час
				,(tmp>>5) & 0x3F	//минута
				,((tmp) & 0x1F)*2	//секунда
				);
		}
		/// <summary>
		/// Values are hundredths of a degree, so 2153 gives "21.5" and -150 gives "-1.5", with the
		/// current culture's decimal separator. The two exact codes map to fixed strings, and any
		/// other value at or below -6400 shows dashes.
		/// </summary>
		public static string TinpToStr( int t ) {
			StringBuilder SB = new StringBuilder();
			if     ( t == -24576 ) SB.Append("-КЗ-");
			else if( t == -16384 ) SB.Append("-XX-");
			else if( t <= -6400 ) SB.Append("----");
			else {
				SB.AppendFormat("{0:F1}",t/100d);
			}
			return SB.ToString();
		}
		/// <summary>
		/// Bytes 34..39 are decoded as six code-page 1251 characters; zero bytes stay in the string
		/// as NUL characters.
		/// </summary>
		public static string NumbFromBytes( byte[] bbb ) {
			return bbb.Length == CurrBord.NBYTES
				? Encoding.GetEncoding(1251).GetString(bbb,34,6) : null;
		}
		/// <summary>
		/// Bytes 32 and 33 are printed as decimal numbers joined by a dot, so 2 and 7 give "2.7".
		/// </summary>
		public static string VersFromBytes( byte[] bbb ) {
			return bbb.Length == CurrBord.NBYTES
				? string.Format("{0}.{1}",bbb[32],bbb[33]) : null;
		}
		/// <summary>
		/// Returns an empty string when the field is DBNull, for example after a load with NotError
		/// false.
		/// </summary>
		internal string Get_Numb() {
			return dataTable.Rows[0]["Numb"].ToString();
		}
		internal string Get_Vers() {
			return dataTable.Rows[0]["Vers"].ToString();
		}
		internal string Get_Conf() {
			StringBuilder SB = new StringBuilder();
			// For DBNull, "as int?" gives null, so the method returns an empty string instead of
			// throwing.
			int? conf = dataTable.Rows[0]["Conf"] as int?;
			if( conf.HasValue ) {
				SB.Append(SettBord.ConfToString(conf.Value));
			}
			return SB.ToString();
		}
		/// <summary>
		/// When no run time was loaded, falls back to SettBord's default for ID.Trun, chosen using
		/// the configuration text from Get_Conf.
		/// </summary>
		internal int Get_Trun() {
			return dataTable.Rows[0]["Trun"] is int?(int)dataTable.Rows[0]["Trun"]
				: SettBord.DefaultValue(ID.Trun,Get_Conf());
		}

	}
}
