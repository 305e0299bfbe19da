namespace VALTALIN
{
	partial class Form1
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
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
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.servis_durum_tab = new System.Windows.Forms.Panel();
			this.servis_durum_label = new System.Windows.Forms.Label();
			this.veritabani_ayar_tab = new System.Windows.Forms.Panel();
			this.veritabani_ayar_label = new System.Windows.Forms.Label();
			this.urun_eslestirme_tab = new System.Windows.Forms.Panel();
			this.urun_eslestirme_label = new System.Windows.Forms.Label();
			this.progressIndicator1 = new ReaLTaiizor.Controls.ProgressIndicator();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.sayfa_kayit_info = new System.Windows.Forms.Label();
			this.sayfa_info = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.stok_ara = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.stok_datagrid = new System.Windows.Forms.DataGridView();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.vega_eslesen_stok_guncelle = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.servis_durum_tab.SuspendLayout();
			this.veritabani_ayar_tab.SuspendLayout();
			this.urun_eslestirme_tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stok_datagrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.Gainsboro;
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.servis_durum_tab);
			this.panel2.Controls.Add(this.veritabani_ayar_tab);
			this.panel2.Controls.Add(this.urun_eslestirme_tab);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(878, 50);
			this.panel2.TabIndex = 19;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Gainsboro;
			this.panel1.Controls.Add(this.label2);
			this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel1.Location = new System.Drawing.Point(221, 2);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(203, 48);
			this.panel1.TabIndex = 9;
			this.panel1.Click += new System.EventHandler(this.panel1_Click);
			this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
			this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label2.Location = new System.Drawing.Point(40, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(119, 21);
			this.label2.TabIndex = 5;
			this.label2.Text = "Ürün  Eşitleme";
			this.label2.Click += new System.EventHandler(this.label2_Click);
			this.label2.MouseEnter += new System.EventHandler(this.label2_MouseEnter);
			this.label2.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
			// 
			// servis_durum_tab
			// 
			this.servis_durum_tab.BackColor = System.Drawing.Color.Gainsboro;
			this.servis_durum_tab.Controls.Add(this.servis_durum_label);
			this.servis_durum_tab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.servis_durum_tab.Location = new System.Drawing.Point(657, 2);
			this.servis_durum_tab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.servis_durum_tab.Name = "servis_durum_tab";
			this.servis_durum_tab.Size = new System.Drawing.Size(198, 48);
			this.servis_durum_tab.TabIndex = 10;
			this.servis_durum_tab.Click += new System.EventHandler(this.servis_durum_tab_Click);
			this.servis_durum_tab.MouseEnter += new System.EventHandler(this.servis_durum_tab_MouseEnter);
			this.servis_durum_tab.MouseLeave += new System.EventHandler(this.servis_durum_tab_MouseLeave);
			// 
			// servis_durum_label
			// 
			this.servis_durum_label.AutoSize = true;
			this.servis_durum_label.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.servis_durum_label.ForeColor = System.Drawing.Color.Black;
			this.servis_durum_label.Location = new System.Drawing.Point(39, 14);
			this.servis_durum_label.Name = "servis_durum_label";
			this.servis_durum_label.Size = new System.Drawing.Size(118, 21);
			this.servis_durum_label.TabIndex = 5;
			this.servis_durum_label.Text = "Servis Durumu";
			this.servis_durum_label.Click += new System.EventHandler(this.servis_durum_label_Click);
			this.servis_durum_label.MouseEnter += new System.EventHandler(this.servis_durum_label_MouseEnter);
			this.servis_durum_label.MouseLeave += new System.EventHandler(this.servis_durum_label_MouseLeave);
			// 
			// veritabani_ayar_tab
			// 
			this.veritabani_ayar_tab.BackColor = System.Drawing.Color.Gainsboro;
			this.veritabani_ayar_tab.Controls.Add(this.veritabani_ayar_label);
			this.veritabani_ayar_tab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.veritabani_ayar_tab.Location = new System.Drawing.Point(441, 2);
			this.veritabani_ayar_tab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.veritabani_ayar_tab.Name = "veritabani_ayar_tab";
			this.veritabani_ayar_tab.Size = new System.Drawing.Size(198, 48);
			this.veritabani_ayar_tab.TabIndex = 9;
			this.veritabani_ayar_tab.Click += new System.EventHandler(this.veritabani_ayar_tab_Click);
			this.veritabani_ayar_tab.Paint += new System.Windows.Forms.PaintEventHandler(this.veritabani_ayar_tab_Paint);
			this.veritabani_ayar_tab.MouseEnter += new System.EventHandler(this.veritabani_ayar_tab_MouseEnter);
			this.veritabani_ayar_tab.MouseLeave += new System.EventHandler(this.veritabani_ayar_tab_MouseLeave);
			// 
			// veritabani_ayar_label
			// 
			this.veritabani_ayar_label.AutoSize = true;
			this.veritabani_ayar_label.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.veritabani_ayar_label.ForeColor = System.Drawing.Color.Black;
			this.veritabani_ayar_label.Location = new System.Drawing.Point(67, 14);
			this.veritabani_ayar_label.Name = "veritabani_ayar_label";
			this.veritabani_ayar_label.Size = new System.Drawing.Size(63, 21);
			this.veritabani_ayar_label.TabIndex = 5;
			this.veritabani_ayar_label.Text = "Ayarlar";
			this.veritabani_ayar_label.Click += new System.EventHandler(this.veritabani_ayar_label_Click);
			this.veritabani_ayar_label.MouseEnter += new System.EventHandler(this.veritabani_ayar_label_MouseEnter);
			this.veritabani_ayar_label.MouseLeave += new System.EventHandler(this.veritabani_ayar_label_MouseLeave);
			// 
			// urun_eslestirme_tab
			// 
			this.urun_eslestirme_tab.BackColor = System.Drawing.Color.White;
			this.urun_eslestirme_tab.Controls.Add(this.urun_eslestirme_label);
			this.urun_eslestirme_tab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.urun_eslestirme_tab.Location = new System.Drawing.Point(1, 2);
			this.urun_eslestirme_tab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.urun_eslestirme_tab.Name = "urun_eslestirme_tab";
			this.urun_eslestirme_tab.Size = new System.Drawing.Size(203, 48);
			this.urun_eslestirme_tab.TabIndex = 8;
			this.urun_eslestirme_tab.Click += new System.EventHandler(this.urun_eslestirme_tab_Click);
			// 
			// urun_eslestirme_label
			// 
			this.urun_eslestirme_label.AutoSize = true;
			this.urun_eslestirme_label.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.urun_eslestirme_label.Location = new System.Drawing.Point(28, 14);
			this.urun_eslestirme_label.Name = "urun_eslestirme_label";
			this.urun_eslestirme_label.Size = new System.Drawing.Size(133, 21);
			this.urun_eslestirme_label.TabIndex = 5;
			this.urun_eslestirme_label.Text = "Ürün  Eşleştirme";
			// 
			// progressIndicator1
			// 
			this.progressIndicator1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.progressIndicator1.Location = new System.Drawing.Point(394, 290);
			this.progressIndicator1.MinimumSize = new System.Drawing.Size(50, 50);
			this.progressIndicator1.Name = "progressIndicator1";
			this.progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
			this.progressIndicator1.P_AnimationSpeed = 100;
			this.progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
			this.progressIndicator1.Size = new System.Drawing.Size(91, 91);
			this.progressIndicator1.TabIndex = 55;
			this.progressIndicator1.Text = "progressIndicator1";
			this.progressIndicator1.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(717, 574);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 24);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 63;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(840, 574);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 24);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 62;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.ileri_Click);
			// 
			// sayfa_kayit_info
			// 
			this.sayfa_kayit_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.sayfa_kayit_info.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.sayfa_kayit_info.ForeColor = System.Drawing.Color.Black;
			this.sayfa_kayit_info.Location = new System.Drawing.Point(3, 574);
			this.sayfa_kayit_info.Name = "sayfa_kayit_info";
			this.sayfa_kayit_info.Size = new System.Drawing.Size(289, 16);
			this.sayfa_kayit_info.TabIndex = 61;
			this.sayfa_kayit_info.Text = "Toplam 10 kayıttan 1-10 arasındakiler listeleniyor";
			// 
			// sayfa_info
			// 
			this.sayfa_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.sayfa_info.AutoSize = true;
			this.sayfa_info.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.sayfa_info.ForeColor = System.Drawing.Color.Black;
			this.sayfa_info.Location = new System.Drawing.Point(753, 577);
			this.sayfa_info.Name = "sayfa_info";
			this.sayfa_info.Size = new System.Drawing.Size(51, 16);
			this.sayfa_info.TabIndex = 60;
			this.sayfa_info.Text = "Sayfa 1";
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(352, 97);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(166, 21);
			this.label1.TabIndex = 56;
			this.label1.Text = "VEGA ONE STOKLAR";
			// 
			// stok_ara
			// 
			this.stok_ara.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.stok_ara.Location = new System.Drawing.Point(44, 92);
			this.stok_ara.Margin = new System.Windows.Forms.Padding(4);
			this.stok_ara.Name = "stok_ara";
			this.stok_ara.Size = new System.Drawing.Size(188, 22);
			this.stok_ara.TabIndex = 58;
			this.stok_ara.TextChanged += new System.EventHandler(this.stok_ara_TextChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label20.Location = new System.Drawing.Point(3, 96);
			this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(25, 15);
			this.label20.TabIndex = 59;
			this.label20.Text = "Ara";
			// 
			// stok_datagrid
			// 
			this.stok_datagrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.stok_datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.stok_datagrid.Location = new System.Drawing.Point(1, 122);
			this.stok_datagrid.Margin = new System.Windows.Forms.Padding(4);
			this.stok_datagrid.Name = "stok_datagrid";
			this.stok_datagrid.RowHeadersWidth = 51;
			this.stok_datagrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.stok_datagrid.Size = new System.Drawing.Size(877, 445);
			this.stok_datagrid.TabIndex = 57;
			this.stok_datagrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.stok_datagrid_CellDoubleClick);
			this.stok_datagrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.stok_datagrid_CellMouseLeave);
			this.stok_datagrid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.stok_datagrid_CellMouseMove);
			this.stok_datagrid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.stok_datagrid_RowPrePaint);
			this.stok_datagrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stok_datagrid_MouseDown);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(849, 92);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(26, 26);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 64;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
			// 
			// vega_eslesen_stok_guncelle
			// 
			this.vega_eslesen_stok_guncelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.vega_eslesen_stok_guncelle.Location = new System.Drawing.Point(677, 92);
			this.vega_eslesen_stok_guncelle.Name = "vega_eslesen_stok_guncelle";
			this.vega_eslesen_stok_guncelle.Size = new System.Drawing.Size(166, 26);
			this.vega_eslesen_stok_guncelle.TabIndex = 65;
			this.vega_eslesen_stok_guncelle.Text = "Güncel Eşleştirilmiş Stokları Çek";
			this.vega_eslesen_stok_guncelle.UseVisualStyleBackColor = true;
			this.vega_eslesen_stok_guncelle.Click += new System.EventHandler(this.vega_eslesen_stok_guncelle_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(878, 600);
			this.Controls.Add(this.vega_eslesen_stok_guncelle);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.progressIndicator1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.sayfa_kayit_info);
			this.Controls.Add(this.sayfa_info);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.stok_ara);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.stok_datagrid);
			this.Controls.Add(this.panel2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(894, 639);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.servis_durum_tab.ResumeLayout(false);
			this.servis_durum_tab.PerformLayout();
			this.veritabani_ayar_tab.ResumeLayout(false);
			this.veritabani_ayar_tab.PerformLayout();
			this.urun_eslestirme_tab.ResumeLayout(false);
			this.urun_eslestirme_tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stok_datagrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel veritabani_ayar_tab;
		private System.Windows.Forms.Label veritabani_ayar_label;
		private System.Windows.Forms.Panel urun_eslestirme_tab;
		private System.Windows.Forms.Label urun_eslestirme_label;
		private System.Windows.Forms.Panel servis_durum_tab;
		private System.Windows.Forms.Label servis_durum_label;
		private ReaLTaiizor.Controls.ProgressIndicator progressIndicator1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label sayfa_kayit_info;
		private System.Windows.Forms.Label sayfa_info;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox stok_ara;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.DataGridView stok_datagrid;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Button vega_eslesen_stok_guncelle;
	}
}
