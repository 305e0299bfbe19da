namespace VALTALIN
{
    partial class veritabaniAyarForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(veritabaniAyarForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.urun_eslestirme_tab = new System.Windows.Forms.Panel();
            this.urun_eslestirme_label = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.veritabani_ayar_tab = new System.Windows.Forms.Panel();
            this.veritabani_ayar_label = new System.Windows.Forms.Label();
            this.servis_durum_tab = new System.Windows.Forms.Panel();
            this.servis_durum_label = new System.Windows.Forms.Label();
            this.vega_grup = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.vega_srv = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.vega_dbs = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.vega_aut = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.vega_usr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.vega_psw = new System.Windows.Forms.TextBox();
            this.presta_grup = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.presta_srv = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.presta_dbs = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.presta_usr = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.presta_psw = new System.Windows.Forms.TextBox();
            this.servis_grup = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.servis_calisma_zamani = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.stok_sorgu = new System.Windows.Forms.TextBox();
            this.kaydet = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.urun_eslestirme_tab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.veritabani_ayar_tab.SuspendLayout();
            this.servis_durum_tab.SuspendLayout();
            this.vega_grup.SuspendLayout();
            this.presta_grup.SuspendLayout();
            this.servis_grup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Controls.Add(this.urun_eslestirme_tab);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.veritabani_ayar_tab);
            this.panel2.Controls.Add(this.servis_durum_tab);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(878, 50);
            this.panel2.TabIndex = 0;
            // 
            // urun_eslestirme_tab
            // 
            this.urun_eslestirme_tab.BackColor = System.Drawing.Color.Gainsboro;
            this.urun_eslestirme_tab.Controls.Add(this.urun_eslestirme_label);
            this.urun_eslestirme_tab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.urun_eslestirme_tab.Location = new System.Drawing.Point(1, 2);
            this.urun_eslestirme_tab.Name = "urun_eslestirme_tab";
            this.urun_eslestirme_tab.Size = new System.Drawing.Size(203, 48);
            this.urun_eslestirme_tab.TabIndex = 0;
            this.urun_eslestirme_tab.Click += new System.EventHandler(this.urun_eslestirme_tab_Click);
            this.urun_eslestirme_tab.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.urun_eslestirme_tab.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
            // 
            // urun_eslestirme_label
            // 
            this.urun_eslestirme_label.AutoSize = true;
            this.urun_eslestirme_label.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.urun_eslestirme_label.Location = new System.Drawing.Point(28, 14);
            this.urun_eslestirme_label.Name = "urun_eslestirme_label";
            this.urun_eslestirme_label.Size = new System.Drawing.Size(133, 21);
            this.urun_eslestirme_label.TabIndex = 0;
            this.urun_eslestirme_label.Text = "Ürün  Eşleştirme";
            this.urun_eslestirme_label.Click += new System.EventHandler(this.urun_eslestirme_tab_Click);
            this.urun_eslestirme_label.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.urun_eslestirme_label.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Location = new System.Drawing.Point(221, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(203, 48);
            this.panel1.TabIndex = 1;
            this.panel1.Click += new System.EventHandler(this.urun_esitleme_tab_Click);
            this.panel1.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(40, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "Ürün  Eşitleme";
            this.label2.Click += new System.EventHandler(this.urun_esitleme_tab_Click);
            this.label2.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.label2.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
            // 
            // veritabani_ayar_tab
            // 
            this.veritabani_ayar_tab.BackColor = System.Drawing.Color.White;
            this.veritabani_ayar_tab.Controls.Add(this.veritabani_ayar_label);
            this.veritabani_ayar_tab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.veritabani_ayar_tab.Location = new System.Drawing.Point(441, 2);
            this.veritabani_ayar_tab.Name = "veritabani_ayar_tab";
            this.veritabani_ayar_tab.Size = new System.Drawing.Size(198, 48);
            this.veritabani_ayar_tab.TabIndex = 2;
            // 
            // veritabani_ayar_label
            // 
            this.veritabani_ayar_label.AutoSize = true;
            this.veritabani_ayar_label.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.veritabani_ayar_label.Location = new System.Drawing.Point(67, 14);
            this.veritabani_ayar_label.Name = "veritabani_ayar_label";
            this.veritabani_ayar_label.Size = new System.Drawing.Size(63, 21);
            this.veritabani_ayar_label.TabIndex = 0;
            this.veritabani_ayar_label.Text = "Ayarlar";
            // 
            // servis_durum_tab
            // 
            this.servis_durum_tab.BackColor = System.Drawing.Color.Gainsboro;
            this.servis_durum_tab.Controls.Add(this.servis_durum_label);
            this.servis_durum_tab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.servis_durum_tab.Location = new System.Drawing.Point(657, 2);
            this.servis_durum_tab.Name = "servis_durum_tab";
            this.servis_durum_tab.Size = new System.Drawing.Size(198, 48);
            this.servis_durum_tab.TabIndex = 3;
            this.servis_durum_tab.Click += new System.EventHandler(this.servis_durum_tab_Click);
            this.servis_durum_tab.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.servis_durum_tab.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
            // 
            // servis_durum_label
            // 
            this.servis_durum_label.AutoSize = true;
            this.servis_durum_label.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.servis_durum_label.Location = new System.Drawing.Point(39, 14);
            this.servis_durum_label.Name = "servis_durum_label";
            this.servis_durum_label.Size = new System.Drawing.Size(118, 21);
            this.servis_durum_label.TabIndex = 0;
            this.servis_durum_label.Text = "Servis Durumu";
            this.servis_durum_label.Click += new System.EventHandler(this.servis_durum_tab_Click);
            this.servis_durum_label.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.servis_durum_label.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
            // 
            // vega_grup
            // 
            this.vega_grup.Controls.Add(this.label3);
            this.vega_grup.Controls.Add(this.vega_srv);
            this.vega_grup.Controls.Add(this.label4);
            this.vega_grup.Controls.Add(this.vega_dbs);
            this.vega_grup.Controls.Add(this.label5);
            this.vega_grup.Controls.Add(this.vega_aut);
            this.vega_grup.Controls.Add(this.label6);
            this.vega_grup.Controls.Add(this.vega_usr);
            this.vega_grup.Controls.Add(this.label7);
            this.vega_grup.Controls.Add(this.vega_psw);
            this.vega_grup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.vega_grup.Location = new System.Drawing.Point(30, 80);
            this.vega_grup.Name = "vega_grup";
            this.vega_grup.Size = new System.Drawing.Size(394, 220);
            this.vega_grup.TabIndex = 1;
            this.vega_grup.TabStop = false;
            this.vega_grup.Text = "VEGA ONE (SQL SERVER)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Sunucu";
            // 
            // vega_srv
            // 
            this.vega_srv.Location = new System.Drawing.Point(170, 30);
            this.vega_srv.Name = "vega_srv";
            this.vega_srv.Size = new System.Drawing.Size(200, 23);
            this.vega_srv.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Veritabanı";
            // 
            // vega_dbs
            // 
            this.vega_dbs.Location = new System.Drawing.Point(170, 66);
            this.vega_dbs.Name = "vega_dbs";
            this.vega_dbs.Size = new System.Drawing.Size(200, 23);
            this.vega_dbs.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Kimlik Doğrulama";
            // 
            // vega_aut
            // 
            this.vega_aut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vega_aut.Items.AddRange(new object[] {
            "Windows Authentication",
            "SQL Server Authentication"});
            this.vega_aut.Location = new System.Drawing.Point(170, 102);
            this.vega_aut.Name = "vega_aut";
            this.vega_aut.Size = new System.Drawing.Size(200, 23);
            this.vega_aut.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "Kullanıcı Adı";
            // 
            // vega_usr
            // 
            this.vega_usr.Location = new System.Drawing.Point(170, 138);
            this.vega_usr.Name = "vega_usr";
            this.vega_usr.Size = new System.Drawing.Size(200, 23);
            this.vega_usr.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Şifre";
            // 
            // vega_psw
            // 
            this.vega_psw.Location = new System.Drawing.Point(170, 174);
            this.vega_psw.Name = "vega_psw";
            this.vega_psw.PasswordChar = '*';
            this.vega_psw.Size = new System.Drawing.Size(200, 23);
            this.vega_psw.TabIndex = 5;
            // 
            // presta_grup
            // 
            this.presta_grup.Controls.Add(this.label8);
            this.presta_grup.Controls.Add(this.presta_srv);
            this.presta_grup.Controls.Add(this.label9);
            this.presta_grup.Controls.Add(this.presta_dbs);
            this.presta_grup.Controls.Add(this.label10);
            this.presta_grup.Controls.Add(this.presta_usr);
            this.presta_grup.Controls.Add(this.label11);
            this.presta_grup.Controls.Add(this.presta_psw);
            this.presta_grup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.presta_grup.Location = new System.Drawing.Point(454, 80);
            this.presta_grup.Name = "presta_grup";
            this.presta_grup.Size = new System.Drawing.Size(394, 184);
            this.presta_grup.TabIndex = 2;
            this.presta_grup.TabStop = false;
            this.presta_grup.Text = "PRESTA SHOP (MYSQL)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Sunucu";
            // 
            // presta_srv
            // 
            this.presta_srv.Location = new System.Drawing.Point(170, 30);
            this.presta_srv.Name = "presta_srv";
            this.presta_srv.Size = new System.Drawing.Size(200, 23);
            this.presta_srv.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Veritabanı";
            // 
            // presta_dbs
            // 
            this.presta_dbs.Location = new System.Drawing.Point(170, 66);
            this.presta_dbs.Name = "presta_dbs";
            this.presta_dbs.Size = new System.Drawing.Size(200, 23);
            this.presta_dbs.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 105);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Kullanıcı Adı";
            // 
            // presta_usr
            // 
            this.presta_usr.Location = new System.Drawing.Point(170, 102);
            this.presta_usr.Name = "presta_usr";
            this.presta_usr.Size = new System.Drawing.Size(200, 23);
            this.presta_usr.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "Şifre";
            // 
            // presta_psw
            // 
            this.presta_psw.Location = new System.Drawing.Point(170, 138);
            this.presta_psw.Name = "presta_psw";
            this.presta_psw.PasswordChar = '*';
            this.presta_psw.Size = new System.Drawing.Size(200, 23);
            this.presta_psw.TabIndex = 4;
            // 
            // servis_grup
            // 
            this.servis_grup.Controls.Add(this.label12);
            this.servis_grup.Controls.Add(this.servis_calisma_zamani);
            this.servis_grup.Controls.Add(this.label13);
            this.servis_grup.Controls.Add(this.stok_sorgu);
            this.servis_grup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.servis_grup.Location = new System.Drawing.Point(30, 320);
            this.servis_grup.Name = "servis_grup";
            this.servis_grup.Size = new System.Drawing.Size(818, 112);
            this.servis_grup.TabIndex = 3;
            this.servis_grup.TabStop = false;
            this.servis_grup.Text = "SERVİS";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(130, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Çalışma Zamanı (dk)";
            // 
            // servis_calisma_zamani
            // 
            this.servis_calisma_zamani.Location = new System.Drawing.Point(170, 30);
            this.servis_calisma_zamani.Name = "servis_calisma_zamani";
            this.servis_calisma_zamani.Size = new System.Drawing.Size(400, 23);
            this.servis_calisma_zamani.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 16);
            this.label13.TabIndex = 0;
            this.label13.Text = "Stok Hareket Tablosu";
            // 
            // stok_sorgu
            // 
            this.stok_sorgu.Location = new System.Drawing.Point(170, 66);
            this.stok_sorgu.Name = "stok_sorgu";
            this.stok_sorgu.Size = new System.Drawing.Size(400, 23);
            this.stok_sorgu.TabIndex = 2;
            // 
            // kaydet
            // 
            this.kaydet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.kaydet.Location = new System.Drawing.Point(727, 460);
            this.kaydet.Name = "kaydet";
            this.kaydet.Size = new System.Drawing.Size(121, 30);
            this.kaydet.TabIndex = 4;
            this.kaydet.Text = "Kaydet";
            this.kaydet.UseVisualStyleBackColor = true;
            this.kaydet.Click += new System.EventHandler(this.kaydet_Click);
            // 
            // veritabaniAyarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 520);
            this.Controls.Add(this.kaydet);
            this.Controls.Add(this.vega_grup);
            this.Controls.Add(this.presta_grup);
            this.Controls.Add(this.servis_grup);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "veritabaniAyarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar";
            this.Load += new System.EventHandler(this.veritabaniAyarForm_Load);
            this.panel2.ResumeLayout(false);
            this.urun_eslestirme_tab.ResumeLayout(false);
            this.urun_eslestirme_tab.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.veritabani_ayar_tab.ResumeLayout(false);
            this.veritabani_ayar_tab.PerformLayout();
            this.servis_durum_tab.ResumeLayout(false);
            this.servis_durum_tab.PerformLayout();
            this.vega_grup.ResumeLayout(false);
            this.vega_grup.PerformLayout();
            this.presta_grup.ResumeLayout(false);
            this.presta_grup.PerformLayout();
            this.servis_grup.ResumeLayout(false);
            this.servis_grup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel urun_eslestirme_tab;
        private System.Windows.Forms.Label urun_eslestirme_label;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel veritabani_ayar_tab;
        private System.Windows.Forms.Label veritabani_ayar_label;
        private System.Windows.Forms.Panel servis_durum_tab;
        private System.Windows.Forms.Label servis_durum_label;
        private System.Windows.Forms.GroupBox vega_grup;
        private System.Windows.Forms.GroupBox presta_grup;
        private System.Windows.Forms.GroupBox servis_grup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox vega_srv;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox vega_dbs;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox vega_aut;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox vega_usr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox vega_psw;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox presta_srv;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox presta_dbs;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox presta_usr;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox presta_psw;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox servis_calisma_zamani;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox stok_sorgu;
        private System.Windows.Forms.Button kaydet;
    }
}
