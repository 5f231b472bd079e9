/*
 * A user control that lists archive records in a grid and keeps the same records in a DataTable; a
 * modal message form is defined alongside it. Init_Data must run first because it builds the table
 * that every other method reads. Records come in either as raw 32-byte blocks through AddRecord or
 * as rows of another table through From_DataTable, and each accepted row is also turned into
 * display strings by UpdateGridView. The static formatters decode packed date, mode, configuration
 * and temperature values, and ToExcel reuses them so that the spreadsheet matches the grid.
 * Zone_Update filters the loaded rows by an hour range and reloads the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CALDAVIA
{
    /// <summary>
    /// Grid control for the record archive. The DataTable holds the raw integers, and the grid
    /// holds only the formatted strings built from them.
    /// </summary>
    public class HrecTabl : UserControl
    {
        private MainForm      mainForm;
        private DataTable     dataTable;
        private IContainer    components;
        private DataGridView  gridView;
        private DataGridViewTextBoxColumn сNrec;
        private DataGridViewTextBoxColumn сTime;
        private DataGridViewTextBoxColumn cConf;
        private DataGridViewTextBoxColumn сMode;
        private DataGridViewTextBoxColumn сTstA;
        private DataGridViewTextBoxColumn сT1av;
        private DataGridViewTextBoxColumn сT2av;
        private DataGridViewTextBoxColumn сTamb;
        private DataGridViewTextBoxColumn cTchp;
        private DataGridViewTextBoxColumn cSett;
        private DataGridViewTextBoxColumn cTrun;
        /// <summary>
        /// Packed date of the last accepted record, or 0 when none has been accepted since the last
        /// Clear; AddRecord uses it to keep dates non-increasing.
        /// </summary>
        private int DT;

        public static int NHREC = 32;
        /// <summary>
        /// Upper bound of the row search in gridView_UserDeletedRow.
        /// </summary>
        public static int NRECS = 1920;

        public static String ModsToolTipText =
                "Зафиксированные режимы работы и события контура за период времени:\r\n"
              + "СБРС - сброс процессора,\r\n"
              + "АВТО - контур управления в автоматическом режиме,\r\n"
              + "ДАТЧ - отказ необходимого датчика,\r\n"
              + "TMIN - температура Т1 меньше заданного порога,\r\n"
              + "TMAX - температура Т1 больше заданного порога,\r\n"
              + "ВЫКЛ - автоматическое выключение отопления,\r\n"
              + "РОГР - режим ограничения,\r\n"
              + "КНПК - режим отработки кнопки,\r\n"
              + "НАСТ - ошибка программных настроек,\r\n"
              + "ОТКР - движение на открытие клапана,\r\n"
              + "ЗАКР - движение на закрытие клапана,\r\n"
              + "ВЕРХ - перегрузка по верхнему упору,\r\n"
              + "НИЗ  - перегрузка по нижнему упору,\r\n"
              + "S1   - замыкание верхнего концевика,\r\n"
              + "S2   - замыкание нижнего концевика,\r\n"
              + "НПИТ - отключение питания";

        ///-----------------------------------------------------------------
        public HrecTabl()
        {
            // InitializeComponent creates gridView, so it must run before any column is touched.
            InitializeComponent();
            // Column 3 is the mode column, and the tooltip lists the same flags that ModeToStr
            // decodes.
            gridView.Columns[3].ToolTipText = ModsToolTipText;
        }
        ///-----------------------------------------------------------------
        public DataTable Get_DataTable() { return dataTable.Copy(); }

        /// <summary>
        /// Empties both the table and the grid and resets DT, so the next AddRecord starts a new
        /// date sequence.
        /// </summary>
        public void Clear()
        {
            dataTable.Rows.Clear();
            gridView.Rows.Clear();
            DT = 0;
        }

        ///-----------------------------------------------------------------
        public void Init_Data( MainForm form, String tableName )
        {
            // Keeps the form reference for ToExcel, which builds its save path from mainForm.
            mainForm = form;
            dataTable = new DataTable(tableName);
            // Column order matters: the code reads these columns by index (0 to 14), and
            // From_DataTable and Zone_Update copy exactly these 15 columns by position.
            dataTable.Columns.Add(new DataColumn("Nrec", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Date", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Conf", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Mode", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Trun", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Ubat", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin1", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin2", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tamb", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tset", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tchp", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T1mx", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T1mn", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T2mx", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T2mn", typeof(int), null, MappingType.Attribute));
        }
        ///-----------------------------------------------------------------
        public void AddRecord( int recNum, byte[] bbb )
        {
            // The 16-bit word at offset 30 must be zero, or the record is ignored. The fields read
            // below cover offsets 0 to 31, which is 32 bytes, the value of NHREC.
            if( BELE.be2u16( bbb, 30 ) == 0 )
            {
                // The word at offset 0 becomes the high half and the word at offset 2 the low half
                // of the packed date that DateToStr decodes.
                int rDate = BELE.be2u16( bbb, 0 ) << 16 | BELE.be2u16( bbb, 2 );

                // The first accepted record seeds DT. After that, a record is kept only if its
                // date is not later than the previous one. For example, after a record at 10:00,
                // one at 11:00 is dropped, while an equal or earlier date is kept, so the table
                // runs from newest to oldest.
                if( DT == 0 ) DT = rDate;
                if (rDate <= DT) 
                {
                    DT = rDate;
                    DataRow row = dataTable.NewRow();
                    row[0] = recNum;
                    row[1] = rDate;
                    // Offsets 4 to 28 hold 13 signed 16-bit values in the column order from
                    // Init_Data, starting with Conf.
                    row[2] = BELE.be2i16( bbb, 4 );
                    row[3] = BELE.be2i16( bbb, 6 );
                    row[4] = BELE.be2i16( bbb, 8 );
                    row[5] = BELE.be2i16( bbb, 10 );
                    row[6] = BELE.be2i16( bbb, 12 );
                    row[7] = BELE.be2i16( bbb, 14 );
                    row[8] = BELE.be2i16( bbb, 16 );
                    row[9] = BELE.be2i16( bbb, 18 );
                    row[10] = BELE.be2i16( bbb, 20 );
                    row[11] = BELE.be2i16( bbb, 22 );
                    row[12] = BELE.be2i16( bbb, 24 );
                    row[13] = BELE.be2i16( bbb, 26 );
                    row[14] = BELE.be2i16( bbb, 28 );
                    // If adding the row fails, the grid line is skipped and a message is shown;
                    // loading continues with the next record.
                    try
                    {
                        dataTable.Rows.Add( row );
                        UpdateGridView( row );
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ошибка загрузки данных");
                    }
                }
            }
        }

        /// <summary>
        /// Replaces all current contents with the rows of table. The source columns must follow the
        /// Init_Data order. DT stays 0 afterwards.
        /// </summary>
        internal void From_DataTable( DataTable table )
        {
            Clear();
            foreach( DataRow srcRow in table.Rows )
            {
                DataRow row = dataTable.NewRow();
                // Copies by position, so the source needs at least 15 columns.
                for( int i = 0; i < 15; i++ ) row[i] = srcRow[i];
                try
                {
                    dataTable.Rows.Add( row );
                    UpdateGridView( row );
                }
                catch( Exception ex )
                {
                    MessageBox.Show( ex.Message, "ошибка загрузки данных" );
                }
            }
        }
        ///-----------------------------------------------------------------
        public void UpdateGridView( DataRow row )
        {
            // The cell order follows the grid columns: set temperature (9) comes before T1/T2,
            // then ambient (8) and chip (10). The settings column is derived from Conf (2), not
            // stored separately.
            object[] cells = { NrecToStr( row ), DateToStr( row ), ConfToStr( row ),
                               ModeToStr( row ), TmprToString( (int)row[9] ), 
                               Tin1ToStr( row ), Tin2ToStr( row ),
                               TmprToString( (int)row[8] ), TmprToString( (int)row[10] ),
                               SettToStr( row ), TrunToStr( row ) };
            DataGridViewRow dgrow = new DataGridViewRow();
            dgrow.CreateCells( gridView, cells );
            gridView.Rows.Add( dgrow );
            // Scrolls so the row just added is visible.
            gridView.FirstDisplayedCell = gridView.Rows[gridView.Rows.Count - 1].Cells[0];
        }
        ///-----------------------------------------------------------------
        public static String NrecToStr( DataRow row )
        {
            // Shows the stored 0-based number as 1-based with four digits, e.g. 0 becomes "0001".
            // gridView_UserDeletedRow reverses this.
            return String.Format( "{0:D4}", ((int)row["Nrec"]) + 1 );
        }
        ///-----------------------------------------------------------------
        public static String DateToStr( DataRow row )
        {
            // Bit layout: year-2000 from bit 25, month in bits 21-24, day in bits 16-20, hour in
            // bits 11-15, minute in bits 5-10 and seconds/2 in bits 0-4. For example,
            // (24<<25)|(3<<21)|(15<<16)|(10<<11)|(30<<5)|10 prints "15-03-2024 10:30:20".
            int rDate = (int)row["Date"];
            StringBuilder sb = new StringBuilder( 32 );
            sb.AppendFormat( "{0:D2}-{1:D2}-{2:D4} {3:D2}:{4:D2}:{5:D2}",
                             (rDate >> 16) & 0x1F,      // BIN: день     1-31
                             (rDate >> 21) & 0x0F,      // BIN: месяц    1-12
                             2000 + (rDate >> 25),      // BIN: год 0-99+2000
                             (rDate >> 11) & 0x1F,      // BIN: час      0-23
                             (rDate >>  5) & 0x3F,      // BIN: мин      0-59
                            (rDate & 0x1F) << 1);       // BIN: сек 0-29*2
            return sb.ToString();
        }
        ///-----------------------------------------------------------------
        public static String ModeToStr( DataRow row )
        {
            int rMode = (int)row["Mode"];
            StringBuilder sb = new StringBuilder( 32 );
            // Each set bit adds its own space-terminated tag, so several modes can appear together
            // and a value of 0 gives an empty string.
            if( (rMode & 0x8000) != 0 ) sb.Append( "СБРС " );
            if( (rMode & 0x0001) != 0 ) sb.Append( "АВТО " );
            if( (rMode & 0x0002) != 0 ) sb.Append( "ДАТЧ " );
            if( (rMode & 0x0004) != 0 ) sb.Append( "TMIN " );
            if( (rMode & 0x0008) != 0 ) sb.Append( "TMAX " );
            if( (rMode & 0x0010) != 0 ) sb.Append( "ВЫКЛ " );
            if( (rMode & 0x0020) != 0 ) sb.Append( "РОГР " );
            if( (rMode & 0x0040) != 0 ) sb.Append( "КНПК " );
            if( (rMode & 0x0080) != 0 ) sb.Append( "НАСТ " );
            if( (rMode & 0x0100) != 0 ) sb.Append( "ОТКР " );
            if( (rMode & 0x0200) != 0 ) sb.Append( "ЗАКР " );
            if( (rMode & 0x0400) != 0 ) sb.Append( "ВЕРХ " );
            if( (rMode & 0x0800) != 0 ) sb.Append( "НИЗ " );
            if( (rMode & 0x1000) != 0 ) sb.Append( "S1 " );
            if( (rMode & 0x2000) != 0 ) sb.Append( "S2 " );
            if( (rMode & 0x4000) != 0 ) sb.Append( "НПИТ " );
            return sb.ToString();
        }
        ///-----------------------------------------------------------------
        public static String ConfToStr( DataRow row )
        {
            int rConf = (int)row[2];
            StringBuilder sb = new StringBuilder( 32 );
            // Each of bits 5, 4 and 3 picks one of two words, so the result always has three
            // words.
            sb.Append( ((rConf & 0x0020) != 0) ? "ГВ " : "СО " );
            sb.Append( ((rConf & 0x0010) != 0) ? "ПРОГ " : "ФИКС " );
            sb.Append( ((rConf & 0x0008) != 0) ? "ИНВЕРС " : "ПРЯМ " );
            return sb.ToString();
        }
        ///-----------------------------------------------------------------
        public static String SettToStr( DataRow row )
        {
            int rConf = (int)row[2];
            StringBuilder sb = new StringBuilder( 32 );
            // Prints bits 5 down to 0 of Conf as binary and then the two nibbles at bits 12-15 and
            // 8-11 in decimal. For example, 0x1234 gives "110100  12".
            for( int i = 5; i >= 0; i-- )
                sb.Append( ((rConf & (1 << i)) != 0) ? '1' : '0' );
            sb.AppendFormat(  "  {0:D1}{1:D1}", (rConf >> 12) & 0xF, (rConf >> 8) & 0xF );
            return sb.ToString();
        }
        ///-----------------------------------------------------------------
        public static String TrunToStr( DataRow row ) { return ((int)row["Trun"]).ToString(); }
        ///-----------------------------------------------------------------
        public static String TmprToString( int t )
        {
            // Values are hundredths of a degree, and -6400 or lower marks a missing reading. For
            // example, 2150 shows as "21.5", with the decimal separator taken from the current
            // culture.
            if( t <= -6400 ) return "---";
            return ((double)t/100).ToString( "F1" ); 
        }
        ///-----------------------------------------------------------------
        public static String Tin1ToStr( DataRow row )
        {
            int T1   = (int)row["Tin1"];
            int t1Mn = (int)row["T1mn"];
            int t1Mx = (int)row["T1mx"];
            // Only the average decides whether the whole cell is "---"; min and max are formatted
            // separately and can each show "---" on their own.
            if( T1 <= -6400 ) return "---";
            return String.Format( "{0}  ({1}÷{2})", TmprToString( T1 ), TmprToString( t1Mn ), TmprToString( t1Mx ) );
        }
        ///-----------------------------------------------------------------
        public static String Tin2ToStr( DataRow row )
        {
            int T2   = (int)row["Tin2"];
            int t2Mn = (int)row["T2mn"];
            int t2Mx = (int)row["T2mx"];
            if( T2 <= -6400 ) return "---";
            return String.Format( "{0} ({1}÷{2})", TmprToString( T2 ), TmprToString( t2Mn ), TmprToString( t2Mx ) );
        }
        ///-----------------------------------------------------------------
        public void Zone_Update()
        {
            // A range needs at least two records. With one or none, no dialog is shown.
            int nRecs = dataTable.Rows.Count;
            if( nRecs > 1 )
            {
                ZoneForm zoneForm = new ZoneForm();
                // Because AddRecord keeps dates descending, the last row is the oldest and the
                // first row is the newest, so these preset the full range.
                zoneForm.pickerFrom.Value = SettBord.DateTimeFromInt( (int)dataTable.Rows[nRecs - 1][1] );
                zoneForm.pickerTo.Value = SettBord.DateTimeFromInt( (int)dataTable.Rows[0][1] );

                if( DialogResult.Yes == zoneForm.ShowDialog() )
                {
                    // Clearing bits 0-10 drops minutes and seconds, so the comparison works at
                    // whole-hour level. A record at 10:59:58 therefore matches an end of 10:00,
                    // and both ends are inclusive.
                    int zoneBegin = SettBord.FromDateTime( zoneForm.pickerFrom.Value ) & ~0x7FF;
                    int zoneEnd = SettBord.FromDateTime( zoneForm.pickerTo.Value ) & ~0x7FF;
                    // Clone copies only the column schema, so the new table starts empty.
                    DataTable newTable = dataTable.Clone();
                    for( int i = 0; i < nRecs; i++ )
                    {
                        DataRow srcRow = dataTable.Rows[i];
                        int srcDate = (int)srcRow[1]; srcDate &= ~0x7FF;
                        if( (srcDate >= zoneBegin) && (srcDate <= zoneEnd) )
                        {
                            DataRow newRow = newTable.NewRow();
                            for( int j = 0; j < 15; j++ ) newRow[j] = srcRow[j];
                            newTable.Rows.Add( newRow );
                        }
                    }
                    // Reloads the control with only the matching rows; rows outside the range are
                    // no longer held here.
                    From_DataTable( newTable );
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here on both the Yes and the No path.
                zoneForm.Dispose();
            }
        }
        ///-----------------------------------------------------------------
        private void gridView_UserDeletingRow( object sender, DataGridViewRowCancelEventArgs e )
        {
            // Cell 0 holds the "D4" string from NrecToStr. A value of 0 or less cancels the
            // deletion before the row leaves the grid.
            int nr = System.Convert.ToInt32( e.Row.Cells[0].Value );
            if( nr <= 0 ) e.Cancel = true;
        }

        private void gridView_UserDeletedRow( object sender, DataGridViewRowEventArgs e )
        {
            try
            {
                int nr = System.Convert.ToInt32( e.Row.Cells[0].Value );
                if( nr > 0 )
                {
                    // Converts the displayed 1-based number back to the stored Nrec.
                    nr--;
                    // Only the first table row with that Nrec is removed. Any exception raised
                    // while searching is reported in a message box.
                    for( int j = 0; j < NRECS; j++ )
                    {
                        DataRow row = dataTable.Rows[j];
                        if( (int)row[0] == nr )
                        {
                            dataTable.Rows.RemoveAt( j );
                            break;
                        }
                    }
                }
            }
            catch( Exception ex )
            {
                MessageBox.Show( ex.Message, "ошибка удаления записи" );
            }
        }

        ///-----------------------------------------------------------------
        public bool ToExcel(String Numb)
        {
            // Returns true only if every step up to saving succeeds. CloseExcel runs on every
            // path.
            bool retVal = false;
            ExclClas exlClas = new ExclClas();
            exlClas.OpenExcel();
            object wsheet = exlClas.OpenNewWorkSheet();
            // With no worksheet, Excel is closed at once and nothing is written.
            if( wsheet == null ) { exlClas.CloseExcel(); return false; }

            try
            {
                exlClas.SetValue( wsheet, "B2", "Таблица данных почасового архива CYNENIA-2T № " + Numb );

                exlClas.SetValue( wsheet, "A4", "Запись" );
                exlClas.SetValue( wsheet, "B4", "Время" );
                exlClas.SetWidth( wsheet, "B:B", 20 );
                exlClas.SetValue( wsheet, "C4", "Конфигурация" );
                exlClas.SetWidth( wsheet, "C:C", 14 );
                exlClas.SetValue( wsheet, "D4", "Режимы" );
                exlClas.SetWidth( wsheet, "D:D", 20 );
                exlClas.SetValue( wsheet, "E4", "Tзд, °C" );
                exlClas.SetValue( wsheet, "F4", "T1, °C" );
                exlClas.SetWidth( wsheet, "F:F", 20 );
                exlClas.SetValue( wsheet, "G4", "T2, °C" );
                exlClas.SetWidth( wsheet, "G:G", 20 );
                exlClas.SetValue( wsheet, "H4", "Tнв, °C" );
                exlClas.SetValue( wsheet, "I4", "Tчип, °C" );
                exlClas.SetValue( wsheet, "J4", "Установки" );
                exlClas.SetWidth( wsheet, "J:J", 14 );
                exlClas.SetValue( wsheet, "K4", "Тход, с" );

                // Row 4 holds the headers, so data starts at row 5, using the same formatters as
                // the grid.
                int rowNumb = 5;
                foreach( DataRow dataRow in dataTable.Rows )
                {
                    exlClas.SetValue( wsheet, ("A" + rowNumb.ToString( "D2" )), NrecToStr( dataRow ) );     // N записи
                    exlClas.SetValue( wsheet, ("B" + rowNumb.ToString( "D2" )), DateToStr( dataRow ) );     // дата-время
                    exlClas.SetValue( wsheet, ("C" + rowNumb.ToString( "D2" )), ConfToStr( dataRow ) );     // Конфигурация
                    exlClas.SetValue( wsheet, ("D" + rowNumb.ToString( "D2" )), ModeToStr( dataRow ) );     // Режимы
                    exlClas.SetValue( wsheet, ("E" + rowNumb.ToString( "D2" )), TmprToString((int)dataRow[9]) ); // Tзд
                    exlClas.SetValue( wsheet, ("F" + rowNumb.ToString( "D2" )), Tin1ToStr( dataRow ) );     // Т1
                    exlClas.SetValue( wsheet, ("G" + rowNumb.ToString( "D2" )), Tin2ToStr( dataRow ) );     // Т2
                    exlClas.SetValue( wsheet, ("H" + rowNumb.ToString( "D2" )), TmprToString((int)dataRow[8]) ); // Tнв
                    exlClas.SetValue( wsheet, ("I" + rowNumb.ToString( "D2" )), TmprToString((int)dataRow[10])); // Tчип
                    exlClas.SetValue( wsheet, ("J" + rowNumb.ToString( "D2" )), SettToStr( dataRow ) );     // Установки
                    exlClas.SetValue( wsheet, ("K" + rowNumb.ToString( "D2" )), TrunToStr( dataRow ) );     // Тход
                    rowNumb++;
                    // After each record, a blank row is inserted at the next position before it is
                    // filled.
                    exlClas.InsertRow( wsheet, "A" + rowNumb.ToString( "D2" ) + ":K" + rowNumb.ToString( "D2" ) );
                }

                // The workbook goes into the application folder, named "CYNENIA-2T_" followed by Numb.
                exlClas.SaveAsWorkBook( mainForm.ApplPathName() + "CYNENIA-2T_" + Numb );
                retVal = true;
            }
            catch
            {
                // Any failure while writing or saving makes the method return false; the exception
                // itself is not reported.
                retVal = false;
            }
            finally
            {
                exlClas.CloseExcel();
            }

            return retVal;
        }
        ///-----------------------------------------------------------------
        protected override void Dispose( bool disposing )
        {
            // Standard designer disposal: the container releases the components it holds before
            // the base control is disposed.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        ///-----------------------------------------------------------------
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            this.gridView = new System.Windows.Forms.DataGridView();
            this.сNrec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cConf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTstA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT1av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT2av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTamb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTchp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSett = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTrun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToOrderColumns = true;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.сNrec,
            this.сTime,
            this.cConf,
            this.сMode,
            this.сTstA,
            this.сT1av,
            this.сT2av,
            this.сTamb,
            this.cTchp,
            this.cSett,
            this.cTrun});
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.EnableHeadersVisualStyles = false;
            this.gridView.GridColor = System.Drawing.Color.DarkGray;
            this.gridView.Location = new System.Drawing.Point(0, 0);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(1033, 464);
            this.gridView.TabIndex = 3;
            this.gridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.gridView_UserDeletingRow);
            this.gridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridView_UserDeletedRow);
            // 
            // сNrec
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.сNrec.DefaultCellStyle = dataGridViewCellStyle2;
            this.сNrec.Frozen = true;
            this.сNrec.HeaderText = "№";
            this.сNrec.Name = "сNrec";
            this.сNrec.ReadOnly = true;
            this.сNrec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.сNrec.ToolTipText = "Номер записи";
            this.сNrec.Width = 40;
            // 
            // сTime
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сTime.DefaultCellStyle = dataGridViewCellStyle3;
            this.сTime.DividerWidth = 3;
            this.сTime.Frozen = true;
            this.сTime.HeaderText = "Время";
            this.сTime.MinimumWidth = 112;
            this.сTime.Name = "сTime";
            this.сTime.ReadOnly = true;
            this.сTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.сTime.ToolTipText = "Время начала записи";
            this.сTime.Width = 114;
            // 
            // cConf
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cConf.DefaultCellStyle = dataGridViewCellStyle4;
            this.cConf.Frozen = true;
            this.cConf.HeaderText = "Конфигурация";
            this.cConf.Name = "cConf";
            this.cConf.ReadOnly = true;
            this.cConf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cConf.ToolTipText = "Конфигурация на начало записи";
            this.cConf.Width = 108;
            // 
            // сMode
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.сMode.DefaultCellStyle = dataGridViewCellStyle5;
            this.сMode.Frozen = true;
            this.сMode.HeaderText = "Режимы";
            this.сMode.Name = "сMode";
            this.сMode.ReadOnly = true;
            this.сMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.сMode.Width = 208;
            // 
            // сTstA
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сTstA.DefaultCellStyle = dataGridViewCellStyle6;
            this.сTstA.Frozen = true;
            this.сTstA.HeaderText = "Tзд, °C";
            this.сTstA.MinimumWidth = 15;
            this.сTstA.Name = "сTstA";
            this.сTstA.ReadOnly = true;
            this.сTstA.ToolTipText = "Задающая температура";
            this.сTstA.Width = 50;
            // 
            // сT1av
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT1av.DefaultCellStyle = dataGridViewCellStyle7;
            this.сT1av.Frozen = true;
            this.сT1av.HeaderText = "T1, °C";
            this.сT1av.MinimumWidth = 15;
            this.сT1av.Name = "сT1av";
            this.сT1av.ReadOnly = true;
            this.сT1av.ToolTipText = "Среднее (мин/макс) значение температуры Т1 за период";
            this.сT1av.Width = 112;
            // 
            // сT2av
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT2av.DefaultCellStyle = dataGridViewCellStyle8;
            this.сT2av.Frozen = true;
            this.сT2av.HeaderText = "T2, °C";
            this.сT2av.MinimumWidth = 15;
            this.сT2av.Name = "сT2av";
            this.сT2av.ReadOnly = true;
            this.сT2av.ToolTipText = "Среднее (мин/макс) значение температуры Т2 за период";
            this.сT2av.Width = 112;
            // 
            // сTamb
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сTamb.DefaultCellStyle = dataGridViewCellStyle9;
            this.сTamb.Frozen = true;
            this.сTamb.HeaderText = "Tнв, °C";
            this.сTamb.MinimumWidth = 15;
            this.сTamb.Name = "сTamb";
            this.сTamb.ReadOnly = true;
            this.сTamb.ToolTipText = "Среднее значение температуры наружного воздуха за период";
            this.сTamb.Width = 56;
            // 
            // cTchp
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTchp.DefaultCellStyle = dataGridViewCellStyle10;
            this.cTchp.Frozen = true;
            this.cTchp.HeaderText = "Тчип, °С";
            this.cTchp.Name = "cTchp";
            this.cTchp.ReadOnly = true;
            this.cTchp.ToolTipText = "Максимальная температура кристалла процессора";
            this.cTchp.Width = 56;
            // 
            // cSett
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cSett.DefaultCellStyle = dataGridViewCellStyle11;
            this.cSett.Frozen = true;
            this.cSett.HeaderText = " Установки";
            this.cSett.Name = "cSett";
            this.cSett.ReadOnly = true;
            this.cSett.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cSett.ToolTipText = "Установки переключателей SA1, SA2, SA3 на начало записи";
            this.cSett.Width = 86;
            // 
            // cTrun
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTrun.DefaultCellStyle = dataGridViewCellStyle12;
            this.cTrun.Frozen = true;
            this.cTrun.HeaderText = "Тход, с";
            this.cTrun.Name = "cTrun";
            this.cTrun.ReadOnly = true;
            this.cTrun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTrun.ToolTipText = "Время хода на начало записи";
            this.cTrun.Width = 50;
            // 
            // HrecTabl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridView);
            this.Name = "HrecTabl";
            this.Size = new System.Drawing.Size(1033, 464);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
    }
    #region ============== Form: MessForm ==============================
    /// <summary>
    /// Small modal message box. Yes returns DialogResult.Yes and No returns Cancel, and Enter and
    /// Esc are mapped to them through AcceptButton and CancelButton.
    /// </summary>
    public class MessForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lbMess;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btYes;
        ///-----------------------------------------------------------------
        protected override void Dispose( bool disposing )
        {
            // Releases the designer components, if any, before the base form.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        ///-----------------------------------------------------------------
        private void InitializeComponent()
        {
            this.lbMess = new System.Windows.Forms.Label();
            this.btNo = new System.Windows.Forms.Button();
            this.btYes = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMess
            // 
            this.lbMess.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbMess.Location = new System.Drawing.Point(12, 27);
            this.lbMess.Name = "lbMess";
            this.lbMess.Size = new System.Drawing.Size(268, 154);
            this.lbMess.TabIndex = 40;
            this.lbMess.Text = "Установить часы\r\nна заданное время";
            this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btNo
            // 
            this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btNo.ImageKey = "stop.png";
            this.btNo.Location = new System.Drawing.Point(149, 228);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(66, 33);
            this.btNo.TabIndex = 45;
            this.btNo.Text = "Нет";
            this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNo.UseVisualStyleBackColor = false;
            // 
            // btYes
            // 
            this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.ImageKey = "checked.png";
            this.btYes.Location = new System.Drawing.Point(77, 228);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(66, 33);
            this.btYes.TabIndex = 44;
            this.btYes.Text = "Да";
            this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btYes.UseVisualStyleBackColor = false;
            // 
            // MessForm
            // 
            this.AcceptButton = this.btYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.lbMess);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MessForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "сообщение";
            this.ResumeLayout(false);
        }
        ///-----------------------------------------------------------------
        public MessForm( String mess, bool bYesNo )
        {
            // Setting the text after InitializeComponent overrides the designer's default message.
            InitializeComponent();
            lbMess.Text = mess;
            // Both buttons share one visibility flag. With bYesNo false, the form shows only the
            // text, and it can still be closed through its title bar.
            btYes.Visible =
            btNo.Visible = bYesNo;
        }
    }
    #endregion
}
