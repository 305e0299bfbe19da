namespace VALTALIN
{
    partial class servisForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(servisForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.urun_eslestirme_tab = new System.Windows.Forms.Panel();
            this.urun_eslestirme_label = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.veritabani_ayar_tab = new System.Windows.Forms.Panel();
            this.veritabani_ayar_label = new System.Windows.Forms.Label();
            this.servis_durum_tab = new System.Windows.Forms.Panel();
            this.servis_durum_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.servis_durum_bilgi = new System.Windows.Forms.Label();
            this.progressIndicator1 = new ReaLTaiizor.Controls.ProgressIndicator();
            this.panel2.SuspendLayout();
            this.urun_eslestirme_tab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.veritabani_ayar_tab.SuspendLayout();
            this.servis_durum_tab.SuspendLayout();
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
            this.veritabani_ayar_tab.BackColor = System.Drawing.Color.Gainsboro;
            this.veritabani_ayar_tab.Controls.Add(this.veritabani_ayar_label);
            this.veritabani_ayar_tab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.veritabani_ayar_tab.Location = new System.Drawing.Point(441, 2);
            this.veritabani_ayar_tab.Name = "veritabani_ayar_tab";
            this.veritabani_ayar_tab.Size = new System.Drawing.Size(198, 48);
            this.veritabani_ayar_tab.TabIndex = 2;
            this.veritabani_ayar_tab.Click += new System.EventHandler(this.veritabani_ayar_tab_Click);
            this.veritabani_ayar_tab.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.veritabani_ayar_tab.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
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
            this.veritabani_ayar_label.Click += new System.EventHandler(this.veritabani_ayar_tab_Click);
            this.veritabani_ayar_label.MouseEnter += new System.EventHandler(this.sekme_MouseEnter);
            this.veritabani_ayar_label.MouseLeave += new System.EventHandler(this.sekme_MouseLeave);
            // 
            // servis_durum_tab
            // 
            this.servis_durum_tab.BackColor = System.Drawing.Color.White;
            this.servis_durum_tab.Controls.Add(this.servis_durum_label);
            this.servis_durum_tab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.servis_durum_tab.Location = new System.Drawing.Point(657, 2);
            this.servis_durum_tab.Name = "servis_durum_tab";
            this.servis_durum_tab.Size = new System.Drawing.Size(198, 48);
            this.servis_durum_tab.TabIndex = 3;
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
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(30, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "VEGA_PRESTA_SERVICE";
            // 
            // servis_durum_bilgi
            // 
            this.servis_durum_bilgi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.servis_durum_bilgi.Location = new System.Drawing.Point(30, 120);
            this.servis_durum_bilgi.Name = "servis_durum_bilgi";
            this.servis_durum_bilgi.Size = new System.Drawing.Size(818, 60);
            this.servis_durum_bilgi.TabIndex = 2;
            this.servis_durum_bilgi.Text = "Lütfen bekleyin...";
            // 
            // progressIndicator1
            // 
            this.progressIndicator1.BackColor = System.Drawing.SystemColors.Control;
            this.progressIndicator1.Location = new System.Drawing.Point(394, 200);
            this.progressIndicator1.MinimumSize = new System.Drawing.Size(50, 50);
            this.progressIndicator1.Name = "progressIndicator1";
            this.progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            this.progressIndicator1.P_AnimationSpeed = 100;
            this.progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            this.progressIndicator1.Size = new System.Drawing.Size(91, 91);
            this.progressIndicator1.TabIndex = 3;
            this.progressIndicator1.Visible = false;
            // 
            // servisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 320);
            this.Controls.Add(this.progressIndicator1);
            this.Controls.Add(this.servis_durum_bilgi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "servisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Servis Durumu";
            this.Load += new System.EventHandler(this.servisForm_Load);
            this.panel2.ResumeLayout(false);
            this.urun_eslestirme_tab.ResumeLayout(false);
            this.urun_eslestirme_tab.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.veritabani_ayar_tab.ResumeLayout(false);
            this.veritabani_ayar_tab.PerformLayout();
            this.servis_durum_tab.ResumeLayout(false);
            this.servis_durum_tab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label servis_durum_bilgi;
        private ReaLTaiizor.Controls.ProgressIndicator progressIndicator1;
    }
}
