using System;
using System.Drawing;

namespace CALDAVIA
{
    partial class GrafChrt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GrafChrt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "GrafChrt";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Graf_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Graf_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Graf_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Graf_MouseUp);
            this.SizeChanged += new System.EventHandler(this.Graf_SizeChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
