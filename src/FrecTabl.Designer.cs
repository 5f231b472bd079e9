namespace CALDAVIA
{
    partial class FrecTabl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridView = new System.Windows.Forms.DataGridView();
            this.сNrec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTstA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT1av = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.сMode,
            this.сTstA,
            this.сT1av});
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.EnableHeadersVisualStyles = false;
            this.gridView.GridColor = System.Drawing.Color.DarkGray;
            this.gridView.Location = new System.Drawing.Point(0, 0);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(884, 522);
            this.gridView.TabIndex = 4;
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
            // сMode
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.сMode.DefaultCellStyle = dataGridViewCellStyle4;
            this.сMode.Frozen = true;
            this.сMode.HeaderText = "Режимы";
            this.сMode.Name = "сMode";
            this.сMode.ReadOnly = true;
            this.сMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.сMode.Width = 220;
            // 
            // сTstA
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сTstA.DefaultCellStyle = dataGridViewCellStyle5;
            this.сTstA.Frozen = true;
            this.сTstA.HeaderText = "Tзд, °C";
            this.сTstA.MinimumWidth = 15;
            this.сTstA.Name = "сTstA";
            this.сTstA.ReadOnly = true;
            this.сTstA.ToolTipText = "Задающая температура";
            // 
            // сT1av
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT1av.DefaultCellStyle = dataGridViewCellStyle6;
            this.сT1av.Frozen = true;
            this.сT1av.HeaderText = "T1, °C";
            this.сT1av.MinimumWidth = 15;
            this.сT1av.Name = "сT1av";
            this.сT1av.ReadOnly = true;
            this.сT1av.ToolTipText = "Среднее (мин/макс) значение температуры Т1 за период";
            this.сT1av.Width = 120;
            // 
            // FrecTabl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridView);
            this.Name = "FrecTabl";
            this.Size = new System.Drawing.Size(884, 522);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView gridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn сNrec;
        private System.Windows.Forms.DataGridViewTextBoxColumn сTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn сMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn сTstA;
        private System.Windows.Forms.DataGridViewTextBoxColumn сT1av;
    }
}
