using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDAVIA
{
    
    
    public partial class ZoneForm : global::System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        ///
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbMess = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pickerTo = new System.Windows.Forms.DateTimePicker();
            this.pickerFrom = new System.Windows.Forms.DateTimePicker();
            this.btNo = new System.Windows.Forms.Button();
            this.btYes = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lbMess
            //
            this.lbMess.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.lbMess.Location = new System.Drawing.Point(25, 20);
            this.lbMess.Name = "lbMess";
            this.lbMess.Size = new System.Drawing.Size(221, 64);
            this.lbMess.TabIndex = 57;
            this.lbMess.Text = "Оставить записи во временном диапазоне";
            this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(25, 175);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 18);
            this.label2.TabIndex = 55;
            this.label2.Text = "ДО";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(25, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 18);
            this.label1.TabIndex = 56;
            this.label1.Text = "ОТ";
            //
            // pickerTo
            //
            this.pickerTo.CalendarFont = new Font("Arial", 11.25F, FontStyle.Bold);
            this.pickerTo.CalendarForeColor = Color.Black;
            this.pickerTo.CalendarMonthBackground = Color.WhiteSmoke;
            this.pickerTo.CalendarTitleBackColor = Color.LightGray;
            this.pickerTo.CalendarTitleForeColor = Color.LightSkyBlue;
            this.pickerTo.CalendarTrailingForeColor = Color.Gray;
            this.pickerTo.CustomFormat = "  dd MMMM yyy  ddd HH ч.";
            this.pickerTo.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.pickerTo.Format = DateTimePickerFormat.Custom;
            this.pickerTo.Location = new Point(18, 196);
            this.pickerTo.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.pickerTo.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.pickerTo.Name = "pickerTo";
            this.pickerTo.Size = new Size(243, 25);
            this.pickerTo.TabIndex = 1;
            this.pickerTo.Value = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            //
            // pickerFrom
            //
            this.pickerFrom.CalendarFont = new Font("Arial", 11.25F, FontStyle.Bold);
            this.pickerFrom.CalendarForeColor = Color.Black;
            this.pickerFrom.CalendarMonthBackground = Color.WhiteSmoke;
            this.pickerFrom.CalendarTitleBackColor = Color.LightGray;
            this.pickerFrom.CalendarTitleForeColor = Color.LightSkyBlue;
            this.pickerFrom.CalendarTrailingForeColor = Color.Gray;
            this.pickerFrom.CustomFormat = "  dd MMMM yyy  ddd HH ч.";
            this.pickerFrom.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.pickerFrom.Format = DateTimePickerFormat.Custom;
            this.pickerFrom.Location = new Point(18, 135);
            this.pickerFrom.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.pickerFrom.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.pickerFrom.Name = "pickerFrom";
            this.pickerFrom.Size = new Size(243, 25);
            this.pickerFrom.TabIndex = 0;
            this.pickerFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            //
            // btNo
            //
            this.btNo.BackColor = Color.WhiteSmoke;
            this.btNo.DialogResult = DialogResult.Cancel;
            this.btNo.Location = new System.Drawing.Point(141, 267);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(66, 33);
            this.btNo.TabIndex = 3;
            this.btNo.Text = "Нет";
            this.btNo.UseVisualStyleBackColor = false;
            //
            // btYes
            //
            this.btYes.BackColor = Color.WhiteSmoke;
            this.btYes.DialogResult = DialogResult.Yes;
            this.btYes.Location = new System.Drawing.Point(69, 267);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(66, 33);
            this.btYes.TabIndex = 2;
            this.btYes.Text = "Да";
            this.btYes.UseVisualStyleBackColor = false;
            //
            // ZoneForm
            //
            this.AcceptButton = this.btYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(278, 318);
            this.Controls.Add(this.lbMess);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pickerTo);
            this.Controls.Add(this.pickerFrom);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ZoneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "задать временной диапазон";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbMess;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker pickerTo;
        internal System.Windows.Forms.DateTimePicker pickerFrom;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btYes;
    }
}
