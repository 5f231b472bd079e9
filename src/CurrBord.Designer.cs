namespace CALDAVIA {
	partial class CurrBord {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Windows.Forms.Label fnTin1;
			System.Windows.Forms.Label fnTin2;
			System.Windows.Forms.Label fnChip;
			System.Windows.Forms.Label fnTset;
			System.Windows.Forms.Label fnTime;
			System.Windows.Forms.Label fnKnob;
			System.Windows.Forms.Label fnSwch;
			this.fnTamb = new System.Windows.Forms.Label();
			this.lbTin1 = new System.Windows.Forms.Label();
			this.gbFlgs = new System.Windows.Forms.GroupBox();
			this.lbTime = new System.Windows.Forms.Label();
			this.fnTmax = new System.Windows.Forms.Label();
			this.fnTmin = new System.Windows.Forms.Label();
			this.fnEset = new System.Windows.Forms.Label();
			this.fnSens = new System.Windows.Forms.Label();
			this.fnWork = new System.Windows.Forms.Label();
			this.fnButt = new System.Windows.Forms.Label();
			this.lbWork = new System.Windows.Forms.Label();
			this.lbSens = new System.Windows.Forms.Label();
			this.lbTmin = new System.Windows.Forms.Label();
			this.lbTmax = new System.Windows.Forms.Label();
			this.lbEset = new System.Windows.Forms.Label();
			this.lbButt = new System.Windows.Forms.Label();
			this.fnToff = new System.Windows.Forms.Label();
			this.lbToff = new System.Windows.Forms.Label();
			this.fnLimt = new System.Windows.Forms.Label();
			this.lbLimt = new System.Windows.Forms.Label();
			this.lbNrec = new System.Windows.Forms.Label();
			this.fnNrec = new System.Windows.Forms.Label();
			this.fnClos = new System.Windows.Forms.Label();
			this.fnCam2 = new System.Windows.Forms.Label();
			this.fnOpen = new System.Windows.Forms.Label();
			this.fnOvDw = new System.Windows.Forms.Label();
			this.fnOvUp = new System.Windows.Forms.Label();
			this.fnCam1 = new System.Windows.Forms.Label();
			this.lbClos = new System.Windows.Forms.Label();
			this.lbOvDw = new System.Windows.Forms.Label();
			this.lbCam2 = new System.Windows.Forms.Label();
			this.lbOpen = new System.Windows.Forms.Label();
			this.lbOvUp = new System.Windows.Forms.Label();
			this.lbCam1 = new System.Windows.Forms.Label();
			this.gbTmpr = new System.Windows.Forms.GroupBox();
			this.lbChip = new System.Windows.Forms.Label();
			this.lbTamb = new System.Windows.Forms.Label();
			this.lbTset = new System.Windows.Forms.Label();
			this.lbTin2 = new System.Windows.Forms.Label();
			this.lbKnb2 = new System.Windows.Forms.Label();
			this.lbKnb1 = new System.Windows.Forms.Label();
			this.gbSfix = new System.Windows.Forms.GroupBox();
			this.lbSwc1 = new System.Windows.Forms.Label();
			this.lbSwc2 = new System.Windows.Forms.Label();
			this.lbSwc3 = new System.Windows.Forms.Label();
			this.lbSwc4 = new System.Windows.Forms.Label();
			this.lbSwc5 = new System.Windows.Forms.Label();
			this.lbSwc6 = new System.Windows.Forms.Label();
			this.lbTemp = new System.Windows.Forms.Label();
			this.lbDdir = new System.Windows.Forms.Label();
			this.lbSett = new System.Windows.Forms.Label();
			this.lbConf = new System.Windows.Forms.Label();
			this.fnDdir = new System.Windows.Forms.Label();
			this.fnTemp = new System.Windows.Forms.Label();
			this.fnConf = new System.Windows.Forms.Label();
			this.fnSett = new System.Windows.Forms.Label();
			this.fnTrun = new System.Windows.Forms.Label();
			this.lbTrun = new System.Windows.Forms.Label();
			this.gbMove = new System.Windows.Forms.GroupBox();
			this.fnNumb = new System.Windows.Forms.Label();
			this.lbNumb = new System.Windows.Forms.Label();
			this.lbVers = new System.Windows.Forms.Label();
			this.fnVers = new System.Windows.Forms.Label();
			fnTin1 = new System.Windows.Forms.Label();
			fnTin2 = new System.Windows.Forms.Label();
			fnChip = new System.Windows.Forms.Label();
			fnTset = new System.Windows.Forms.Label();
			fnTime = new System.Windows.Forms.Label();
			fnKnob = new System.Windows.Forms.Label();
			fnSwch = new System.Windows.Forms.Label();
			this.gbFlgs.SuspendLayout();
			this.gbTmpr.SuspendLayout();
			this.gbSfix.SuspendLayout();
			this.gbMove.SuspendLayout();
			this.SuspendLayout();
			// 
			// fnTin1
			// 
			fnTin1.AutoSize = true;
			fnTin1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			fnTin1.Location = new System.Drawing.Point(21, 83);
			fnTin1.Name = "fnTin1";
			fnTin1.Size = new System.Drawing.Size(37, 13);
			fnTin1.TabIndex = 65;
			fnTin1.Text = "T1, °С";
			// 
			// fnTin2
			// 
			fnTin2.AutoSize = true;
			fnTin2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			fnTin2.Location = new System.Drawing.Point(21, 142);
			fnTin2.Name = "fnTin2";
			fnTin2.Size = new System.Drawing.Size(37, 13);
			fnTin2.TabIndex = 65;
			fnTin2.Text = "T2, °С";
			// 
			// fnChip
			// 
			fnChip.AutoSize = true;
			fnChip.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			fnChip.Location = new System.Drawing.Point(21, 308);
			fnChip.Name = "fnChip";
			fnChip.Size = new System.Drawing.Size(48, 13);
			fnChip.TabIndex = 65;
			fnChip.Text = "Tчип, °С";
			// 
			// fnTset
			// 
			fnTset.AutoSize = true;
			fnTset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			fnTset.Location = new System.Drawing.Point(21, 24);
			fnTset.Name = "fnTset";
			fnTset.Size = new System.Drawing.Size(43, 13);
			fnTset.TabIndex = 65;
			fnTset.Text = "Тзд, °С";
			// 
			// fnTime
			// 
			fnTime.AutoSize = true;
			fnTime.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			fnTime.Location = new System.Drawing.Point(26, 201);
			fnTime.Name = "fnTime";
			fnTime.Size = new System.Drawing.Size(35, 13);
			fnTime.TabIndex = 65;
			fnTime.Text = "Часы";
			// 
			// fnKnob
			// 
			fnKnob.Location = new System.Drawing.Point(174, 31);
			fnKnob.Name = "fnKnob";
			fnKnob.Size = new System.Drawing.Size(60, 23);
			fnKnob.TabIndex = 63;
			fnKnob.Text = "SA2    SA3";
			fnKnob.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnSwch
			// 
			fnSwch.Location = new System.Drawing.Point(23, 43);
			fnSwch.Name = "fnSwch";
			fnSwch.Size = new System.Drawing.Size(31, 23);
			fnSwch.TabIndex = 63;
			fnSwch.Text = "SA1";
			fnSwch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnTamb
			// 
			this.fnTamb.AutoSize = true;
			this.fnTamb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.fnTamb.Location = new System.Drawing.Point(21, 201);
			this.fnTamb.Name = "fnTamb";
			this.fnTamb.Size = new System.Drawing.Size(43, 13);
			this.fnTamb.TabIndex = 65;
			this.fnTamb.Text = "Тнв, °С";
			// 
			// lbTin1
			// 
			this.lbTin1.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTin1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTin1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTin1.Location = new System.Drawing.Point(18, 98);
			this.lbTin1.Name = "lbTin1";
			this.lbTin1.Size = new System.Drawing.Size(110, 28);
			this.lbTin1.TabIndex = 64;
			this.lbTin1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbFlgs
			// 
			this.gbFlgs.Controls.Add(this.lbTime);
			this.gbFlgs.Controls.Add(this.fnTmax);
			this.gbFlgs.Controls.Add(this.fnTmin);
			this.gbFlgs.Controls.Add(this.fnEset);
			this.gbFlgs.Controls.Add(fnTime);
			this.gbFlgs.Controls.Add(this.fnSens);
			this.gbFlgs.Controls.Add(this.fnWork);
			this.gbFlgs.Controls.Add(this.fnButt);
			this.gbFlgs.Controls.Add(this.lbWork);
			this.gbFlgs.Controls.Add(this.lbSens);
			this.gbFlgs.Controls.Add(this.lbTmin);
			this.gbFlgs.Controls.Add(this.lbTmax);
			this.gbFlgs.Controls.Add(this.lbEset);
			this.gbFlgs.Controls.Add(this.lbButt);
			this.gbFlgs.Controls.Add(this.fnToff);
			this.gbFlgs.Controls.Add(this.lbToff);
			this.gbFlgs.Controls.Add(this.fnLimt);
			this.gbFlgs.Controls.Add(this.lbLimt);
			this.gbFlgs.Location = new System.Drawing.Point(420, 24);
			this.gbFlgs.Name = "gbFlgs";
			this.gbFlgs.Size = new System.Drawing.Size(260, 362);
			this.gbFlgs.TabIndex = 90;
			this.gbFlgs.TabStop = false;
			this.gbFlgs.Text = "Режимы работы";
			// 
			// lbTime
			// 
			this.lbTime.BackColor = System.Drawing.Color.Silver;
			this.lbTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTime.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbTime.Location = new System.Drawing.Point(23, 216);
			this.lbTime.Name = "lbTime";
			this.lbTime.Size = new System.Drawing.Size(211, 28);
			this.lbTime.TabIndex = 91;
			this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnTmax
			// 
			this.fnTmax.AutoSize = true;
			this.fnTmax.Location = new System.Drawing.Point(41, 110);
			this.fnTmax.Name = "fnTmax";
			this.fnTmax.Size = new System.Drawing.Size(156, 13);
			this.fnTmax.TabIndex = 8;
			this.fnTmax.Text = "температура высокая ( Т1 > )";
			// 
			// fnTmin
			// 
			this.fnTmin.AutoSize = true;
			this.fnTmin.Location = new System.Drawing.Point(41, 84);
			this.fnTmin.Name = "fnTmin";
			this.fnTmin.Size = new System.Drawing.Size(148, 13);
			this.fnTmin.TabIndex = 8;
			this.fnTmin.Text = "температура низкая ( Т1 < )";
			// 
			// fnEset
			// 
			this.fnEset.AutoSize = true;
			this.fnEset.Location = new System.Drawing.Point(41, 310);
			this.fnEset.Name = "fnEset";
			this.fnEset.Size = new System.Drawing.Size(168, 13);
			this.fnEset.TabIndex = 8;
			this.fnEset.Text = "ошибка программных настроек";
			// 
			// fnSens
			// 
			this.fnSens.AutoSize = true;
			this.fnSens.Location = new System.Drawing.Point(41, 58);
			this.fnSens.Name = "fnSens";
			this.fnSens.Size = new System.Drawing.Size(119, 13);
			this.fnSens.TabIndex = 8;
			this.fnSens.Text = "ошибка термодатчика";
			// 
			// fnWork
			// 
			this.fnWork.AutoSize = true;
			this.fnWork.Location = new System.Drawing.Point(41, 32);
			this.fnWork.Name = "fnWork";
			this.fnWork.Size = new System.Drawing.Size(123, 13);
			this.fnWork.TabIndex = 8;
			this.fnWork.Text = "режим АВТО ( работа )";
			// 
			// fnButt
			// 
			this.fnButt.AutoSize = true;
			this.fnButt.Location = new System.Drawing.Point(41, 284);
			this.fnButt.Name = "fnButt";
			this.fnButt.Size = new System.Drawing.Size(93, 13);
			this.fnButt.TabIndex = 8;
			this.fnButt.Text = "калибровка хода";
			// 
			// lbWork
			// 
			this.lbWork.BackColor = System.Drawing.Color.Gainsboro;
			this.lbWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbWork.Location = new System.Drawing.Point(23, 31);
			this.lbWork.Name = "lbWork";
			this.lbWork.Size = new System.Drawing.Size(16, 16);
			this.lbWork.TabIndex = 7;
			// 
			// lbSens
			// 
			this.lbSens.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSens.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSens.Location = new System.Drawing.Point(23, 57);
			this.lbSens.Name = "lbSens";
			this.lbSens.Size = new System.Drawing.Size(16, 16);
			this.lbSens.TabIndex = 7;
			// 
			// lbTmin
			// 
			this.lbTmin.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTmin.Location = new System.Drawing.Point(23, 83);
			this.lbTmin.Name = "lbTmin";
			this.lbTmin.Size = new System.Drawing.Size(16, 16);
			this.lbTmin.TabIndex = 7;
			// 
			// lbTmax
			// 
			this.lbTmax.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTmax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTmax.Location = new System.Drawing.Point(23, 109);
			this.lbTmax.Name = "lbTmax";
			this.lbTmax.Size = new System.Drawing.Size(16, 16);
			this.lbTmax.TabIndex = 7;
			// 
			// lbEset
			// 
			this.lbEset.BackColor = System.Drawing.Color.Gainsboro;
			this.lbEset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbEset.Location = new System.Drawing.Point(23, 308);
			this.lbEset.Name = "lbEset";
			this.lbEset.Size = new System.Drawing.Size(16, 16);
			this.lbEset.TabIndex = 7;
			// 
			// lbButt
			// 
			this.lbButt.BackColor = System.Drawing.Color.Gainsboro;
			this.lbButt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbButt.Location = new System.Drawing.Point(23, 282);
			this.lbButt.Name = "lbButt";
			this.lbButt.Size = new System.Drawing.Size(16, 16);
			this.lbButt.TabIndex = 7;
			// 
			// fnToff
			// 
			this.fnToff.AutoSize = true;
			this.fnToff.Location = new System.Drawing.Point(41, 163);
			this.fnToff.Name = "fnToff";
			this.fnToff.Size = new System.Drawing.Size(160, 13);
			this.fnToff.TabIndex = 8;
			this.fnToff.Text = "отключение отопления по Тнв";
			// 
			// lbToff
			// 
			this.lbToff.BackColor = System.Drawing.Color.Gainsboro;
			this.lbToff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbToff.Location = new System.Drawing.Point(23, 161);
			this.lbToff.Name = "lbToff";
			this.lbToff.Size = new System.Drawing.Size(16, 16);
			this.lbToff.TabIndex = 7;
			// 
			// fnLimt
			// 
			this.fnLimt.AutoSize = true;
			this.fnLimt.Location = new System.Drawing.Point(41, 137);
			this.fnLimt.Name = "fnLimt";
			this.fnLimt.Size = new System.Drawing.Size(108, 13);
			this.fnLimt.TabIndex = 8;
			this.fnLimt.Text = "режим ограничения";
			this.fnLimt.Visible = false;
			// 
			// lbLimt
			// 
			this.lbLimt.BackColor = System.Drawing.Color.Gainsboro;
			this.lbLimt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbLimt.Location = new System.Drawing.Point(23, 135);
			this.lbLimt.Name = "lbLimt";
			this.lbLimt.Size = new System.Drawing.Size(16, 16);
			this.lbLimt.TabIndex = 7;
			this.lbLimt.Visible = false;
			// 
			// lbNrec
			// 
			this.lbNrec.BackColor = System.Drawing.Color.Gainsboro;
			this.lbNrec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbNrec.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbNrec.Location = new System.Drawing.Point(857, 45);
			this.lbNrec.Name = "lbNrec";
			this.lbNrec.Size = new System.Drawing.Size(114, 22);
			this.lbNrec.TabIndex = 96;
			this.lbNrec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnNrec
			// 
			this.fnNrec.AutoSize = true;
			this.fnNrec.Location = new System.Drawing.Point(854, 26);
			this.fnNrec.Name = "fnNrec";
			this.fnNrec.Size = new System.Drawing.Size(102, 13);
			this.fnNrec.TabIndex = 98;
			this.fnNrec.Text = "Последняя запись";
			this.fnNrec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnClos
			// 
			this.fnClos.AutoSize = true;
			this.fnClos.Location = new System.Drawing.Point(41, 59);
			this.fnClos.Name = "fnClos";
			this.fnClos.Size = new System.Drawing.Size(113, 13);
			this.fnClos.TabIndex = 8;
			this.fnClos.Text = "движение \"закрыть\"";
			// 
			// fnCam2
			// 
			this.fnCam2.AutoSize = true;
			this.fnCam2.Location = new System.Drawing.Point(41, 118);
			this.fnCam2.Name = "fnCam2";
			this.fnCam2.Size = new System.Drawing.Size(132, 13);
			this.fnCam2.TabIndex = 8;
			this.fnCam2.Text = "выключатель нижний S2";
			// 
			// fnOpen
			// 
			this.fnOpen.AutoSize = true;
			this.fnOpen.Location = new System.Drawing.Point(41, 32);
			this.fnOpen.Name = "fnOpen";
			this.fnOpen.Size = new System.Drawing.Size(112, 13);
			this.fnOpen.TabIndex = 8;
			this.fnOpen.Text = "движение \"открыть\"";
			// 
			// fnOvDw
			// 
			this.fnOvDw.AutoSize = true;
			this.fnOvDw.Location = new System.Drawing.Point(41, 176);
			this.fnOvDw.Name = "fnOvDw";
			this.fnOvDw.Size = new System.Drawing.Size(96, 13);
			this.fnOvDw.TabIndex = 8;
			this.fnOvDw.Text = "перегрузка \"низ\"";
			// 
			// fnOvUp
			// 
			this.fnOvUp.AutoSize = true;
			this.fnOvUp.Location = new System.Drawing.Point(41, 150);
			this.fnOvUp.Name = "fnOvUp";
			this.fnOvUp.Size = new System.Drawing.Size(101, 13);
			this.fnOvUp.TabIndex = 8;
			this.fnOvUp.Text = "перегрузка \"верх\"";
			// 
			// fnCam1
			// 
			this.fnCam1.AutoSize = true;
			this.fnCam1.Location = new System.Drawing.Point(41, 91);
			this.fnCam1.Name = "fnCam1";
			this.fnCam1.Size = new System.Drawing.Size(135, 13);
			this.fnCam1.TabIndex = 8;
			this.fnCam1.Text = "выключатель верхний S1";
			// 
			// lbClos
			// 
			this.lbClos.BackColor = System.Drawing.Color.Gainsboro;
			this.lbClos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbClos.Location = new System.Drawing.Point(23, 57);
			this.lbClos.Name = "lbClos";
			this.lbClos.Size = new System.Drawing.Size(16, 16);
			this.lbClos.TabIndex = 7;
			// 
			// lbOvDw
			// 
			this.lbOvDw.BackColor = System.Drawing.Color.Gainsboro;
			this.lbOvDw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbOvDw.Location = new System.Drawing.Point(23, 175);
			this.lbOvDw.Name = "lbOvDw";
			this.lbOvDw.Size = new System.Drawing.Size(16, 16);
			this.lbOvDw.TabIndex = 7;
			// 
			// lbCam2
			// 
			this.lbCam2.BackColor = System.Drawing.Color.Gainsboro;
			this.lbCam2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbCam2.Location = new System.Drawing.Point(23, 116);
			this.lbCam2.Name = "lbCam2";
			this.lbCam2.Size = new System.Drawing.Size(16, 16);
			this.lbCam2.TabIndex = 7;
			// 
			// lbOpen
			// 
			this.lbOpen.BackColor = System.Drawing.Color.Gainsboro;
			this.lbOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbOpen.Location = new System.Drawing.Point(23, 31);
			this.lbOpen.Name = "lbOpen";
			this.lbOpen.Size = new System.Drawing.Size(16, 16);
			this.lbOpen.TabIndex = 7;
			// 
			// lbOvUp
			// 
			this.lbOvUp.BackColor = System.Drawing.Color.Gainsboro;
			this.lbOvUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbOvUp.Location = new System.Drawing.Point(23, 149);
			this.lbOvUp.Name = "lbOvUp";
			this.lbOvUp.Size = new System.Drawing.Size(16, 16);
			this.lbOvUp.TabIndex = 7;
			// 
			// lbCam1
			// 
			this.lbCam1.BackColor = System.Drawing.Color.Gainsboro;
			this.lbCam1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbCam1.Location = new System.Drawing.Point(23, 90);
			this.lbCam1.Name = "lbCam1";
			this.lbCam1.Size = new System.Drawing.Size(16, 16);
			this.lbCam1.TabIndex = 7;
			// 
			// gbTmpr
			// 
			this.gbTmpr.Controls.Add(this.lbChip);
			this.gbTmpr.Controls.Add(fnChip);
			this.gbTmpr.Controls.Add(this.lbTamb);
			this.gbTmpr.Controls.Add(this.lbTset);
			this.gbTmpr.Controls.Add(fnTset);
			this.gbTmpr.Controls.Add(this.fnTamb);
			this.gbTmpr.Controls.Add(this.lbTin2);
			this.gbTmpr.Controls.Add(fnTin2);
			this.gbTmpr.Controls.Add(this.lbTin1);
			this.gbTmpr.Controls.Add(fnTin1);
			this.gbTmpr.Location = new System.Drawing.Point(686, 24);
			this.gbTmpr.Name = "gbTmpr";
			this.gbTmpr.Size = new System.Drawing.Size(149, 362);
			this.gbTmpr.TabIndex = 90;
			this.gbTmpr.TabStop = false;
			this.gbTmpr.Text = "Температуры";
			// 
			// lbChip
			// 
			this.lbChip.BackColor = System.Drawing.Color.Gainsboro;
			this.lbChip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbChip.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbChip.Location = new System.Drawing.Point(18, 323);
			this.lbChip.Name = "lbChip";
			this.lbChip.Size = new System.Drawing.Size(110, 28);
			this.lbChip.TabIndex = 64;
			this.lbChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbTamb
			// 
			this.lbTamb.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTamb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTamb.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTamb.Location = new System.Drawing.Point(18, 216);
			this.lbTamb.Name = "lbTamb";
			this.lbTamb.Size = new System.Drawing.Size(110, 28);
			this.lbTamb.TabIndex = 64;
			this.lbTamb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbTset
			// 
			this.lbTset.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTset.Location = new System.Drawing.Point(18, 39);
			this.lbTset.Name = "lbTset";
			this.lbTset.Size = new System.Drawing.Size(110, 28);
			this.lbTset.TabIndex = 64;
			this.lbTset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbTin2
			// 
			this.lbTin2.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTin2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTin2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbTin2.Location = new System.Drawing.Point(18, 157);
			this.lbTin2.Name = "lbTin2";
			this.lbTin2.Size = new System.Drawing.Size(110, 28);
			this.lbTin2.TabIndex = 64;
			this.lbTin2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbKnb2
			// 
			this.lbKnb2.BackColor = System.Drawing.Color.Gainsboro;
			this.lbKnb2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbKnb2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbKnb2.Location = new System.Drawing.Point(174, 55);
			this.lbKnb2.Name = "lbKnb2";
			this.lbKnb2.Size = new System.Drawing.Size(30, 28);
			this.lbKnb2.TabIndex = 61;
			this.lbKnb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbKnb1
			// 
			this.lbKnb1.BackColor = System.Drawing.Color.Gainsboro;
			this.lbKnb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbKnb1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbKnb1.Location = new System.Drawing.Point(207, 55);
			this.lbKnb1.Name = "lbKnb1";
			this.lbKnb1.Size = new System.Drawing.Size(30, 28);
			this.lbKnb1.TabIndex = 61;
			this.lbKnb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbSfix
			// 
			this.gbSfix.Controls.Add(this.lbKnb1);
			this.gbSfix.Controls.Add(this.lbKnb2);
			this.gbSfix.Controls.Add(this.lbSwc1);
			this.gbSfix.Controls.Add(this.lbSwc2);
			this.gbSfix.Controls.Add(this.lbSwc3);
			this.gbSfix.Controls.Add(this.lbSwc4);
			this.gbSfix.Controls.Add(this.lbSwc5);
			this.gbSfix.Controls.Add(this.lbSwc6);
			this.gbSfix.Controls.Add(fnSwch);
			this.gbSfix.Controls.Add(fnKnob);
			this.gbSfix.Location = new System.Drawing.Point(147, 24);
			this.gbSfix.Name = "gbSfix";
			this.gbSfix.Size = new System.Drawing.Size(260, 107);
			this.gbSfix.TabIndex = 91;
			this.gbSfix.TabStop = false;
			this.gbSfix.Text = "Установки переключателей платы";
			// 
			// lbSwc1
			// 
			this.lbSwc1.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSwc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSwc1.Location = new System.Drawing.Point(23, 67);
			this.lbSwc1.Name = "lbSwc1";
			this.lbSwc1.Size = new System.Drawing.Size(16, 16);
			this.lbSwc1.TabIndex = 7;
			// 
			// lbSwc2
			// 
			this.lbSwc2.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSwc2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSwc2.Location = new System.Drawing.Point(41, 67);
			this.lbSwc2.Name = "lbSwc2";
			this.lbSwc2.Size = new System.Drawing.Size(16, 16);
			this.lbSwc2.TabIndex = 7;
			// 
			// lbSwc3
			// 
			this.lbSwc3.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSwc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSwc3.Location = new System.Drawing.Point(59, 67);
			this.lbSwc3.Name = "lbSwc3";
			this.lbSwc3.Size = new System.Drawing.Size(16, 16);
			this.lbSwc3.TabIndex = 7;
			// 
			// lbSwc4
			// 
			this.lbSwc4.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSwc4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSwc4.Location = new System.Drawing.Point(77, 67);
			this.lbSwc4.Name = "lbSwc4";
			this.lbSwc4.Size = new System.Drawing.Size(16, 16);
			this.lbSwc4.TabIndex = 7;
			// 
			// lbSwc5
			// 
			this.lbSwc5.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSwc5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSwc5.Location = new System.Drawing.Point(100, 67);
			this.lbSwc5.Name = "lbSwc5";
			this.lbSwc5.Size = new System.Drawing.Size(16, 16);
			this.lbSwc5.TabIndex = 7;
			// 
			// lbSwc6
			// 
			this.lbSwc6.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSwc6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSwc6.Location = new System.Drawing.Point(118, 67);
			this.lbSwc6.Name = "lbSwc6";
			this.lbSwc6.Size = new System.Drawing.Size(16, 16);
			this.lbSwc6.TabIndex = 7;
			// 
			// lbTemp
			// 
			this.lbTemp.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTemp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbTemp.Location = new System.Drawing.Point(18, 197);
			this.lbTemp.Name = "lbTemp";
			this.lbTemp.Size = new System.Drawing.Size(118, 28);
			this.lbTemp.TabIndex = 97;
			this.lbTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbDdir
			// 
			this.lbDdir.BackColor = System.Drawing.Color.Gainsboro;
			this.lbDdir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbDdir.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbDdir.Location = new System.Drawing.Point(18, 144);
			this.lbDdir.Name = "lbDdir";
			this.lbDdir.Size = new System.Drawing.Size(118, 28);
			this.lbDdir.TabIndex = 96;
			this.lbDdir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbSett
			// 
			this.lbSett.BackColor = System.Drawing.Color.Gainsboro;
			this.lbSett.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbSett.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbSett.Location = new System.Drawing.Point(18, 91);
			this.lbSett.Name = "lbSett";
			this.lbSett.Size = new System.Drawing.Size(118, 28);
			this.lbSett.TabIndex = 92;
			this.lbSett.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbConf
			// 
			this.lbConf.BackColor = System.Drawing.Color.Gainsboro;
			this.lbConf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbConf.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbConf.Location = new System.Drawing.Point(18, 38);
			this.lbConf.Name = "lbConf";
			this.lbConf.Size = new System.Drawing.Size(118, 28);
			this.lbConf.TabIndex = 93;
			this.lbConf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnDdir
			// 
			this.fnDdir.AutoSize = true;
			this.fnDdir.Location = new System.Drawing.Point(21, 129);
			this.fnDdir.Name = "fnDdir";
			this.fnDdir.Size = new System.Drawing.Size(75, 13);
			this.fnDdir.TabIndex = 98;
			this.fnDdir.Text = "Направление";
			this.fnDdir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnTemp
			// 
			this.fnTemp.AutoSize = true;
			this.fnTemp.Location = new System.Drawing.Point(21, 182);
			this.fnTemp.Name = "fnTemp";
			this.fnTemp.Size = new System.Drawing.Size(55, 13);
			this.fnTemp.TabIndex = 99;
			this.fnTemp.Text = "Скорость";
			this.fnTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnConf
			// 
			this.fnConf.AutoSize = true;
			this.fnConf.Location = new System.Drawing.Point(21, 23);
			this.fnConf.Name = "fnConf";
			this.fnConf.Size = new System.Drawing.Size(80, 13);
			this.fnConf.TabIndex = 94;
			this.fnConf.Text = "Конфигурация";
			this.fnConf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnSett
			// 
			this.fnSett.AutoSize = true;
			this.fnSett.Location = new System.Drawing.Point(21, 76);
			this.fnSett.Name = "fnSett";
			this.fnSett.Size = new System.Drawing.Size(66, 13);
			this.fnSett.TabIndex = 95;
			this.fnSett.Text = "Параметры";
			this.fnSett.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fnTrun
			// 
			this.fnTrun.AutoSize = true;
			this.fnTrun.Location = new System.Drawing.Point(21, 235);
			this.fnTrun.Name = "fnTrun";
			this.fnTrun.Size = new System.Drawing.Size(90, 13);
			this.fnTrun.TabIndex = 98;
			this.fnTrun.Text = "Время хода, сек";
			this.fnTrun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbTrun
			// 
			this.lbTrun.BackColor = System.Drawing.Color.Gainsboro;
			this.lbTrun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTrun.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbTrun.Location = new System.Drawing.Point(18, 250);
			this.lbTrun.Name = "lbTrun";
			this.lbTrun.Size = new System.Drawing.Size(118, 28);
			this.lbTrun.TabIndex = 96;
			this.lbTrun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbMove
			// 
			this.gbMove.Controls.Add(this.lbOpen);
			this.gbMove.Controls.Add(this.lbCam1);
			this.gbMove.Controls.Add(this.lbOvUp);
			this.gbMove.Controls.Add(this.lbCam2);
			this.gbMove.Controls.Add(this.fnClos);
			this.gbMove.Controls.Add(this.lbOvDw);
			this.gbMove.Controls.Add(this.fnCam2);
			this.gbMove.Controls.Add(this.lbClos);
			this.gbMove.Controls.Add(this.fnCam1);
			this.gbMove.Controls.Add(this.fnOvUp);
			this.gbMove.Controls.Add(this.fnOvDw);
			this.gbMove.Controls.Add(this.fnOpen);
			this.gbMove.Location = new System.Drawing.Point(147, 137);
			this.gbMove.Name = "gbMove";
			this.gbMove.Size = new System.Drawing.Size(260, 249);
			this.gbMove.TabIndex = 100;
			this.gbMove.TabStop = false;
			this.gbMove.Text = "Движение";
			// 
			// fnNumb
			// 
			this.fnNumb.AutoSize = true;
			this.fnNumb.Location = new System.Drawing.Point(21, 290);
			this.fnNumb.Name = "fnNumb";
			this.fnNumb.Size = new System.Drawing.Size(101, 13);
			this.fnNumb.TabIndex = 98;
			this.fnNumb.Text = "Номер устройства";
			this.fnNumb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbNumb
			// 
			this.lbNumb.BackColor = System.Drawing.Color.Gainsboro;
			this.lbNumb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbNumb.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbNumb.Location = new System.Drawing.Point(18, 305);
			this.lbNumb.Name = "lbNumb";
			this.lbNumb.Size = new System.Drawing.Size(118, 28);
			this.lbNumb.TabIndex = 96;
			this.lbNumb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbVers
			// 
			this.lbVers.BackColor = System.Drawing.Color.Gainsboro;
			this.lbVers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbVers.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbVers.Location = new System.Drawing.Point(18, 357);
			this.lbVers.Name = "lbVers";
			this.lbVers.Size = new System.Drawing.Size(118, 28);
			this.lbVers.TabIndex = 96;
			this.lbVers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fnVers
			// 
			this.fnVers.AutoSize = true;
			this.fnVers.Location = new System.Drawing.Point(21, 342);
			this.fnVers.Name = "fnVers";
			this.fnVers.Size = new System.Drawing.Size(63, 13);
			this.fnVers.TabIndex = 98;
			this.fnVers.Text = "Версия ПО";
			this.fnVers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CurrBord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.gbMove);
			this.Controls.Add(this.lbNrec);
			this.Controls.Add(this.fnNumb);
			this.Controls.Add(this.fnNrec);
			this.Controls.Add(this.fnVers);
			this.Controls.Add(this.fnTrun);
			this.Controls.Add(this.fnDdir);
			this.Controls.Add(this.fnTemp);
			this.Controls.Add(this.fnConf);
			this.Controls.Add(this.fnSett);
			this.Controls.Add(this.gbSfix);
			this.Controls.Add(this.gbTmpr);
			this.Controls.Add(this.gbFlgs);
			this.Controls.Add(this.lbTemp);
			this.Controls.Add(this.lbNumb);
			this.Controls.Add(this.lbVers);
			this.Controls.Add(this.lbTrun);
			this.Controls.Add(this.lbDdir);
			this.Controls.Add(this.lbSett);
			this.Controls.Add(this.lbConf);
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "CurrBord";
			this.Size = new System.Drawing.Size(984, 409);
			this.gbFlgs.ResumeLayout(false);
			this.gbFlgs.PerformLayout();
			this.gbTmpr.ResumeLayout(false);
			this.gbTmpr.PerformLayout();
			this.gbSfix.ResumeLayout(false);
			this.gbMove.ResumeLayout(false);
			this.gbMove.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lbTin1;
		private System.Windows.Forms.GroupBox gbFlgs;
		private System.Windows.Forms.GroupBox gbTmpr;
		private System.Windows.Forms.Label lbChip;
		private System.Windows.Forms.Label lbTamb;
		private System.Windows.Forms.Label lbTset;
		private System.Windows.Forms.Label lbTin2;
		private System.Windows.Forms.Label lbTime;
		private System.Windows.Forms.Label lbKnb2;
		private System.Windows.Forms.Label lbKnb1;
		private System.Windows.Forms.Label fnWork;
		private System.Windows.Forms.Label lbWork;
		private System.Windows.Forms.GroupBox gbSfix;
		private System.Windows.Forms.Label fnTamb;
		private System.Windows.Forms.Label fnTmin;
		private System.Windows.Forms.Label fnLimt;
		private System.Windows.Forms.Label fnToff;
		private System.Windows.Forms.Label lbTmin;
		private System.Windows.Forms.Label lbLimt;
		private System.Windows.Forms.Label lbToff;
		private System.Windows.Forms.Label fnSens;
		private System.Windows.Forms.Label lbSens;
		private System.Windows.Forms.Label fnTmax;
		private System.Windows.Forms.Label lbTmax;
		private System.Windows.Forms.Label fnCam2;
		private System.Windows.Forms.Label fnCam1;
		private System.Windows.Forms.Label lbCam2;
		private System.Windows.Forms.Label lbCam1;
		private System.Windows.Forms.Label lbTemp;
		private System.Windows.Forms.Label lbDdir;
		private System.Windows.Forms.Label lbSett;
		private System.Windows.Forms.Label lbConf;
		private System.Windows.Forms.Label fnDdir;
		private System.Windows.Forms.Label fnTemp;
		private System.Windows.Forms.Label fnConf;
		private System.Windows.Forms.Label fnSett;
		private System.Windows.Forms.Label fnTrun;
		private System.Windows.Forms.Label lbTrun;
		private System.Windows.Forms.Label fnClos;
		private System.Windows.Forms.Label fnEset;
		private System.Windows.Forms.Label fnButt;
		private System.Windows.Forms.Label fnOpen;
		private System.Windows.Forms.Label lbClos;
		private System.Windows.Forms.Label lbEset;
		private System.Windows.Forms.Label lbOpen;
		private System.Windows.Forms.Label lbButt;
		private System.Windows.Forms.Label fnNrec;
		private System.Windows.Forms.Label lbNrec;
		private System.Windows.Forms.Label fnOvDw;
		private System.Windows.Forms.Label fnOvUp;
		private System.Windows.Forms.Label lbOvDw;
		private System.Windows.Forms.Label lbOvUp;
		private System.Windows.Forms.GroupBox gbMove;
		private System.Windows.Forms.Label fnNumb;
		private System.Windows.Forms.Label lbNumb;
		private System.Windows.Forms.Label lbVers;
		private System.Windows.Forms.Label fnVers;
		private System.Windows.Forms.Label lbSwc1;
		private System.Windows.Forms.Label lbSwc2;
		private System.Windows.Forms.Label lbSwc3;
		private System.Windows.Forms.Label lbSwc4;
		private System.Windows.Forms.Label lbSwc5;
		private System.Windows.Forms.Label lbSwc6;
	}
}
