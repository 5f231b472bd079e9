using System.Drawing;

namespace CALDAVIA
{
    partial class GrafForm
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
            this.btNo = new System.Windows.Forms.Button();
            this.btYes = new System.Windows.Forms.Button();
            this.Graf = new CALDAVIA.GrafChrt();
            this.SuspendLayout();
            // 
            // btNo
            // 
            this.btNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btNo.ImageKey = "stop.png";
            this.btNo.Location = new System.Drawing.Point(859, 554);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(66, 33);
            this.btNo.TabIndex = 29;
            this.btNo.Text = "Нет";
            this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNo.UseVisualStyleBackColor = false;
            // 
            // btYes
            // 
            this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.ImageKey = "checked.png";
            this.btYes.Location = new System.Drawing.Point(787, 554);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(66, 33);
            this.btYes.TabIndex = 28;
            this.btYes.Text = "Да";
            this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btYes.UseVisualStyleBackColor = false;
            // 
            // Graf
            // 
            this.Graf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Graf.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Graf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Graf.ForeColor = System.Drawing.Color.Black;
            this.Graf.IsGrfF = false;
            this.Graf.Location = new System.Drawing.Point(0, 0);
            this.Graf.Name = "Graf";
            this.Graf.Size = new System.Drawing.Size(964, 546);
            this.Graf.TabIndex = 0;
            // 
            // GrafForm
            // 
            this.AcceptButton = this.btYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(961, 597);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.Graf);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "GrafForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "изменить график";
            this.ResumeLayout(false);
        }
        #endregion

        GrafChrt Graf;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btYes;
    }
}
