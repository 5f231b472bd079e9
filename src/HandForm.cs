/*
 * A modal dialog for choosing a signed duration in tenths of a second, where negative means close
 * and positive means open. Every input (wheel, plus/minus buttons, arrow and page keys, track bar)
 * goes through the Hand setter, which clamps to ±max and refreshes the buttons, label and track
 * bar. Yes and No close the dialog with Yes or Cancel results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CALDAVIA.Properties;

namespace CALDAVIA
{
	/// <summary>
	/// Summary description for HandForm.
	/// </summary>
	public class HandForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btNo;
		private System.Windows.Forms.Button btYes;
		private System.Windows.Forms.GroupBox gbIncr;
		private System.Windows.Forms.Button btUp;
		private System.Windows.Forms.Button btDw;
		private System.Windows.Forms.Label lbParam;
		private System.Windows.Forms.Label lbMess;
		private System.Windows.Forms.TrackBar trackBar;
		private int _V;
		public int Hand 
		{ 
			get
			{
				return _V;
			}
			set
			{
				// Clamps into [Min, Max]. With max 600, setting 650 stores 600 and disables btUp.
				if(value > Max)
					_V = Max;
				else if (value < Min)
					_V = Min;
				else
					_V = value;
				btDw.Enabled = _V > Min;
				btUp.Enabled = _V < Max;
				// The stored value is in tenths of a second, so -125 shows as close 12.5 s.
				lbParam.Text = String.Format( "{0} {1:F1} сек", _V < 0 ? "закрыть" : "открыть" , Math.Abs(_V/10.0));
				trackBar.Value = Hand;
			}
		}
		private int Max = 600;
		private int Min = -600;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public HandForm(int hand, int max)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MouseWheel += Change_MouseWheel;
			// The track bar bounds are set before Hand is assigned, because the setter writes
			// trackBar.Value, which must lie within the track bar's Minimum and Maximum.
			Max = max;
			Min = -max;
			trackBar.Maximum = Max;
			trackBar.Minimum = Min;
			// With max 600, ticks fall every 100, that is every 10 s.
			trackBar.TickFrequency = Max/6;
			Hand = hand;
		}

		private void Change_MouseWheel( object sender, MouseEventArgs e )
		{
			// Each wheel event moves the value by one tenth, whatever the size of Delta.
			if(e.Delta < 0)
				--Hand;
			else if (e.Delta > 0)
				++Hand;
		}

		private void btUp_Click( object sender, EventArgs e )
		{
			Hand+=10;
		}

		private void btDw_Click( object sender, EventArgs e )
		{
			Hand-=10;
		}

		private void HandForm_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			switch( e.KeyCode )
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Next:
				case Keys.Prior:
					// Marks these keys as input keys so that they reach KeyDown instead of moving
					// focus.
					e.IsInputKey = true;
					break;
			}

		}

		private void HandForm_KeyDown( object sender, KeyEventArgs e )
		{
			switch( e.KeyCode )
			{
				case Keys.Up:
					// Up and Down step by 0.1 s, PageUp and PageDown by 1 s.
					Hand += 1;
					e.Handled = true;
					break;
				case Keys.Down:
					Hand -= 1;
					e.Handled = true;
					break;
				case Keys.Prior:
					Hand += 10;
					e.Handled = true;
					break;
				case Keys.Next:
					Hand -= 10;
					e.Handled = true;
					break;
			}
		}

		private void trackBar_Scroll( object sender, EventArgs e )
		{
			Hand = trackBar.Value;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btNo = new System.Windows.Forms.Button();
			this.btYes = new System.Windows.Forms.Button();
			this.gbIncr = new System.Windows.Forms.GroupBox();
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.btUp = new System.Windows.Forms.Button();
			this.btDw = new System.Windows.Forms.Button();
			this.lbParam = new System.Windows.Forms.Label();
			this.lbMess = new System.Windows.Forms.Label();
			this.gbIncr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// btNo
			// 
			this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btNo.ImageKey = "stop.png";
			this.btNo.Location = new System.Drawing.Point(144, 245);
			this.btNo.Name = "btNo";
			this.btNo.Size = new System.Drawing.Size(66, 33);
			this.btNo.TabIndex = 1;
			this.btNo.Text = "Нет";
			this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btNo.UseVisualStyleBackColor = false;
			this.btNo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			this.btNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandForm_KeyDown);
			// 
			// btYes
			// 
			this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btYes.ImageKey = "checked.png";
			this.btYes.Location = new System.Drawing.Point(72, 245);
			this.btYes.Name = "btYes";
			this.btYes.Size = new System.Drawing.Size(66, 33);
			this.btYes.TabIndex = 0;
			this.btYes.Text = "Да";
			this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btYes.UseVisualStyleBackColor = false;
			this.btYes.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			this.btYes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandForm_KeyDown);
			// 
			// gbIncr
			// 
			this.gbIncr.Controls.Add(this.trackBar);
			this.gbIncr.Controls.Add(this.btUp);
			this.gbIncr.Controls.Add(this.btDw);
			this.gbIncr.Controls.Add(this.lbParam);
			this.gbIncr.Location = new System.Drawing.Point(12, 81);
			this.gbIncr.Name = "gbIncr";
			this.gbIncr.Size = new System.Drawing.Size(268, 141);
			this.gbIncr.TabIndex = 35;
			this.gbIncr.TabStop = false;
			this.gbIncr.Text = "Выбрать длительность и направление";
			this.gbIncr.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			// 
			// trackBar
			// 
			this.trackBar.LargeChange = 10;
			this.trackBar.Location = new System.Drawing.Point(19, 90);
			this.trackBar.Maximum = 600;
			this.trackBar.Minimum = -600;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(230, 45);
			this.trackBar.TabIndex = 2;
			this.trackBar.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
			// 
			// btUp
			// 
			this.btUp.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.btUp.Image = global::CALDAVIA.Properties.Resources.plus;
			this.btUp.Location = new System.Drawing.Point(213, 37);
			this.btUp.Name = "btUp";
			this.btUp.Size = new System.Drawing.Size(36, 30);
			this.btUp.TabIndex = 1;
			this.btUp.UseVisualStyleBackColor = false;
			this.btUp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			this.btUp.Click += new System.EventHandler(this.btUp_Click);
			this.btUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandForm_KeyDown);
			// 
			// btDw
			// 
			this.btDw.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btDw.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.btDw.Image = global::CALDAVIA.Properties.Resources.minus;
			this.btDw.Location = new System.Drawing.Point(19, 37);
			this.btDw.Name = "btDw";
			this.btDw.Size = new System.Drawing.Size(36, 30);
			this.btDw.TabIndex = 0;
			this.btDw.UseVisualStyleBackColor = false;
			this.btDw.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			this.btDw.Click += new System.EventHandler(this.btDw_Click);
			this.btDw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandForm_KeyDown);
			// 
			// lbParam
			// 
			this.lbParam.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lbParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbParam.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbParam.Location = new System.Drawing.Point(61, 37);
			this.lbParam.Name = "lbParam";
			this.lbParam.Size = new System.Drawing.Size(146, 30);
			this.lbParam.TabIndex = 3;
			this.lbParam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbParam.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			// 
			// lbMess
			// 
			this.lbMess.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbMess.Location = new System.Drawing.Point(25, 9);
			this.lbMess.Name = "lbMess";
			this.lbMess.Size = new System.Drawing.Size(242, 69);
			this.lbMess.TabIndex = 38;
			this.lbMess.Text = "Дать сигнал движения клапана";
			this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// HandForm
			// 
			this.AcceptButton = this.btYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.CancelButton = this.btNo;
			this.ClientSize = new System.Drawing.Size(292, 302);
			this.Controls.Add(this.btNo);
			this.Controls.Add(this.btYes);
			this.Controls.Add(this.gbIncr);
			this.Controls.Add(this.lbMess);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "HandForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ручная установка";
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandForm_PreviewKeyDown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandForm_KeyDown);
			this.gbIncr.ResumeLayout(false);
			this.gbIncr.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
