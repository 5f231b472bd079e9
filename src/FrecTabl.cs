/*
 * Holds records whose 16-bit word at offset 14 is zero in a DataTable and mirrors each accepted
 * row into the read-only grid, with cell text built by HrecTabl. Init_Data must run first, since
 * it creates the table that Clear, AddRecord and Get_DataTable use. Rows come from raw buffers
 * through AddRecord or from a saved table through From_DataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CALDAVIA
{
    public partial class FrecTabl : UserControl
    {
        private MainForm mainForm;

        // Список режимов
        public static int NHREC = 16;
        public static int NRECS = 768;

        // Хранилище данных
        private DataTable dataTable;
        /// <summary>
        /// Zero means no record has been accepted yet; otherwise it holds the timestamp of the last
        /// accepted record.
        /// </summary>
        private int DT; // отметка времени начала записи

        //
        public FrecTabl()
        {
            InitializeComponent();
            //
            this.gridView.Columns[2].ToolTipText = HrecTabl.ModsToolTipText;
        }
        //
        public DataTable Get_DataTable()
        {
            // Callers get a copy, so changing it leaves this control's rows untouched.
            return this.dataTable.Copy();
        }

        // Очистка
        public void Clear()
        {
            this.dataTable.Rows.Clear();
            this.gridView.Rows.Clear();
            // Resetting the mark lets the next AddRecord start a new time sequence.
            this.DT = 0;
        }

        // Настройка
        public void Init_Data(MainForm form, string tableName)
        {
            this.mainForm = form;
            this.dataTable = new DataTable(tableName);
            this.dataTable.Columns.Add(new DataColumn("Nrec", typeof(int), null, System.Data.MappingType.Attribute));
            this.dataTable.Columns.Add(new DataColumn("Date", typeof(int), null, System.Data.MappingType.Attribute));
            this.dataTable.Columns.Add(new DataColumn("Mode", typeof(int), null, System.Data.MappingType.Attribute));
            this.dataTable.Columns.Add(new DataColumn("Tset", typeof(int), null, System.Data.MappingType.Attribute));
            this.dataTable.Columns.Add(new DataColumn("Tin1", typeof(int), null, System.Data.MappingType.Attribute));
            this.dataTable.Columns.Add(new DataColumn("T1mx", typeof(int), null, System.Data.MappingType.Attribute));
            this.dataTable.Columns.Add(new DataColumn("T1mn", typeof(int), null, System.Data.MappingType.Attribute));
        }

        // Добавление записи
        public void AddRecord(int recNum, byte[] bbb)
        {
            // Only records with a zero word here are kept; the buffer needs at least 16 bytes.
            int k = BELE.be2u16(bbb, 14);
            if (k == 0) // выбираем только нулевые записи
            {
                // The value at offset 0 becomes the high half and the value at offset 2 the low
                // half, e.g. 1 and 2 give 65538; 0x8000 or more at offset 0 makes k negative.
                k = BELE.be2u16(bbb, 0) << 16 | BELE.be2u16(bbb, 2);
                if (this.DT == 0) this.DT = k;
                // A record is kept only if its time does not exceed the last kept one, e.g. 500,
                // 480, 490 keeps 500 and 480 and drops 490.
                if (k <= this.DT)
                {
                    this.DT = k;
                    DataRow row = this.dataTable.NewRow();
                    row["Nrec"] = recNum;
                    row["Date"] = k;
                    row["Mode"] = BELE.be2i16(bbb, 4);
                    row["Tset"] = BELE.be2i16(bbb, 6);
                    row["Tin1"] = BELE.be2i16(bbb, 8);
                    row["T1mx"] = BELE.be2i16(bbb, 10);
                    row["T1mn"] = BELE.be2i16(bbb, 12);
                    try
                    {
                        this.dataTable.Rows.Add(row);
                        this.UpdateGridView(row);
                    }
                    catch (Exception ex)
                    {
                        // An error is shown and loading continues with the next record.
                        MessageBox.Show(ex.Message, "ошибка загрузки данных");
                    }
                }
            }
        }

        // Экспорт из DataTable в Grid
        internal void From_DataTable(DataTable table)
        {
            this.Clear();
            foreach (DataRow frow in table.Rows)
            {
                DataRow hrow = this.dataTable.NewRow();
                // Columns are copied by position, so the source must hold the same seven columns
                // in this table's order.
                for (int i = 0; i < 7; i++) hrow[i] = frow[i];
                try
                {
                    this.dataTable.Rows.Add(hrow);
                    this.UpdateGridView(hrow);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ошибка загрузки данных");
                }
            }
        }

        // Формирование строки табл.данных
        public void UpdateGridView(DataRow row)
        {
            // Nrec is shown 1-based with three digits, e.g. 0 shows as "001"; one string is built
            // for each of the five grid columns.
            String[] values =
    {
                String.Format("{0:D3}", (int)row["Nrec"]+1),
                HrecTabl.DateToStr(row),
                HrecTabl.ModeToStr(row),
                HrecTabl.TmprToString((int)row["Tset"]),
                HrecTabl.Tin1ToStr(row)
            };
            DataGridViewRow gridRow = new DataGridViewRow();
            gridRow.CreateCells(this.gridView, values);
            this.gridView.Rows.Add(gridRow);
            // Scrolls the grid so the newest row is in view.
            this.gridView.FirstDisplayedCell = this.gridView.Rows[this.gridView.Rows.Count - 1].Cells[0];
        }
    }
}
