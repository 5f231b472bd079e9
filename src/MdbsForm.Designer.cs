namespace CALDAVIA
{
    partial class MdbsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdbsForm));
			this.cbOpenPort = new System.Windows.Forms.CheckBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.cmbPort = new System.Windows.Forms.ComboBox();
			this.btNo = new System.Windows.Forms.Button();
			this.btYes = new System.Windows.Forms.Button();
			this.mtbTout = new System.Windows.Forms.MaskedTextBox();
			this.mtbAddr = new System.Windows.Forms.MaskedTextBox();
			this.cmbMode = new System.Windows.Forms.ComboBox();
			this.cmbBode = new System.Windows.Forms.ComboBox();
			this.lbAddr = new System.Windows.Forms.Label();
			this.lbTimeout = new System.Windows.Forms.Label();
			this.lbMode = new System.Windows.Forms.Label();
			this.lbSpeed = new System.Windows.Forms.Label();
			this.lbPort = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cbOpenPort
			// 
			this.cbOpenPort.AutoSize = true;
			this.cbOpenPort.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbOpenPort.Location = new System.Drawing.Point(31, 49);
			this.cbOpenPort.Name = "cbOpenPort";
			this.cbOpenPort.Size = new System.Drawing.Size(152, 17);
			this.cbOpenPort.TabIndex = 62;
			this.cbOpenPort.Text = "Открыть порт постоянно";
			this.cbOpenPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbOpenPort.UseVisualStyleBackColor = true;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "stop.png");
			this.imageList.Images.SetKeyName(1, "checked.png");
			// 
			// cmbPort
			// 
			this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPort.FormattingEnabled = true;
			this.cmbPort.Location = new System.Drawing.Point(114, 12);
			this.cmbPort.Name = "cmbPort";
			this.cmbPort.Size = new System.Drawing.Size(69, 21);
			this.cmbPort.TabIndex = 58;
			this.cmbPort.SelectedIndexChanged += new System.EventHandler(this.cmbPort_SelectedIndexChanged);
			this.cmbPort.Click += new System.EventHandler(this.cmbPort_Click);
			// 
			// btNo
			// 
			this.btNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btNo.ImageKey = "stop.png";
			this.btNo.Location = new System.Drawing.Point(107, 221);
			this.btNo.Name = "btNo";
			this.btNo.Size = new System.Drawing.Size(66, 33);
			this.btNo.TabIndex = 60;
			this.btNo.Text = "Нет";
			this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btNo.UseVisualStyleBackColor = false;
			// 
			// btYes
			// 
			this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btYes.ImageKey = "checked.png";
			this.btYes.Location = new System.Drawing.Point(35, 221);
			this.btYes.Name = "btYes";
			this.btYes.Size = new System.Drawing.Size(66, 33);
			this.btYes.TabIndex = 59;
			this.btYes.Text = "Да";
			this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btYes.UseVisualStyleBackColor = false;
			// 
			// mtbTout
			// 
			this.mtbTout.Location = new System.Drawing.Point(114, 162);
			this.mtbTout.Name = "mtbTout";
			this.mtbTout.Size = new System.Drawing.Size(69, 20);
			this.mtbTout.TabIndex = 101;
			this.mtbTout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtbTout.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.mtbTout.TextChanged += new System.EventHandler(this.mtbTout_TextChanged);
			// 
			// mtbAddr
			// 
			this.mtbAddr.Location = new System.Drawing.Point(114, 136);
			this.mtbAddr.Name = "mtbAddr";
			this.mtbAddr.Size = new System.Drawing.Size(69, 20);
			this.mtbAddr.TabIndex = 100;
			this.mtbAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtbAddr.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.mtbAddr.TextChanged += new System.EventHandler(this.mtbAddr_TextChanged);
			// 
			// cmbMode
			// 
			this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMode.FormattingEnabled = true;
			this.cmbMode.Location = new System.Drawing.Point(114, 109);
			this.cmbMode.Name = "cmbMode";
			this.cmbMode.Size = new System.Drawing.Size(69, 21);
			this.cmbMode.TabIndex = 99;
			// 
			// cmbBode
			// 
			this.cmbBode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBode.FormattingEnabled = true;
			this.cmbBode.Location = new System.Drawing.Point(114, 82);
			this.cmbBode.Name = "cmbBode";
			this.cmbBode.Size = new System.Drawing.Size(69, 21);
			this.cmbBode.TabIndex = 97;
			this.cmbBode.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
			// 
			// lbAddr
			// 
			this.lbAddr.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbAddr.ImageIndex = 0;
			this.lbAddr.ImageList = this.imageList;
			this.lbAddr.Location = new System.Drawing.Point(54, 139);
			this.lbAddr.Name = "lbAddr";
			this.lbAddr.Size = new System.Drawing.Size(57, 17);
			this.lbAddr.TabIndex = 103;
			this.lbAddr.Text = "Адрес";
			this.lbAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbTimeout
			// 
			this.lbTimeout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbTimeout.ImageIndex = 0;
			this.lbTimeout.ImageList = this.imageList;
			this.lbTimeout.Location = new System.Drawing.Point(31, 162);
			this.lbTimeout.Name = "lbTimeout";
			this.lbTimeout.Size = new System.Drawing.Size(80, 20);
			this.lbTimeout.TabIndex = 104;
			this.lbTimeout.Text = "Ответ, сек";
			this.lbTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbMode
			// 
			this.lbMode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbMode.ImageIndex = 1;
			this.lbMode.ImageList = this.imageList;
			this.lbMode.Location = new System.Drawing.Point(49, 109);
			this.lbMode.Name = "lbMode";
			this.lbMode.Size = new System.Drawing.Size(62, 21);
			this.lbMode.TabIndex = 106;
			this.lbMode.Text = "Режим";
			this.lbMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbSpeed
			// 
			this.lbSpeed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbSpeed.ImageIndex = 0;
			this.lbSpeed.ImageList = this.imageList;
			this.lbSpeed.Location = new System.Drawing.Point(37, 82);
			this.lbSpeed.Name = "lbSpeed";
			this.lbSpeed.Size = new System.Drawing.Size(74, 21);
			this.lbSpeed.TabIndex = 102;
			this.lbSpeed.Text = "Скорость";
			this.lbSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbPort
			// 
			this.lbPort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbPort.ImageIndex = 0;
			this.lbPort.ImageList = this.imageList;
			this.lbPort.Location = new System.Drawing.Point(59, 12);
			this.lbPort.Name = "lbPort";
			this.lbPort.Size = new System.Drawing.Size(52, 21);
			this.lbPort.TabIndex = 61;
			this.lbPort.Text = "Порт";
			this.lbPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MdbsForm
			// 
			this.AcceptButton = this.btYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.CancelButton = this.btNo;
			this.ClientSize = new System.Drawing.Size(208, 266);
			this.Controls.Add(this.mtbTout);
			this.Controls.Add(this.mtbAddr);
			this.Controls.Add(this.lbAddr);
			this.Controls.Add(this.lbTimeout);
			this.Controls.Add(this.lbMode);
			this.Controls.Add(this.lbSpeed);
			this.Controls.Add(this.cmbMode);
			this.Controls.Add(this.cmbBode);
			this.Controls.Add(this.cbOpenPort);
			this.Controls.Add(this.lbPort);
			this.Controls.Add(this.cmbPort);
			this.Controls.Add(this.btNo);
			this.Controls.Add(this.btYes);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MdbsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "настройки связи";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MdbsForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbOpenPort;
        private System.Windows.Forms.Label lbPort;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btYes;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.MaskedTextBox mtbTout;
        private System.Windows.Forms.MaskedTextBox mtbAddr;
        private System.Windows.Forms.Label lbAddr;
        private System.Windows.Forms.Label lbTimeout;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Label lbSpeed;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.ComboBox cmbBode;
    }
}
