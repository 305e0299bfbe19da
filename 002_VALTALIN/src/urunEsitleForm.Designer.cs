namespace VALTALIN
{
    partial class urunEsitleForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(urunEsitleForm));
            this.label1 = new System.Windows.Forms.Label();
            this.stok_kodu_bilgi = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mal_cinsi_bilgi = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.kalan_bilgi = new System.Windows.Forms.Label();
            this.eslestir = new System.Windows.Forms.Button();
            this.stok_esitle = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.esitlenen_urunler_datagrid = new System.Windows.Forms.DataGridView();
            this.progressIndicator1 = new ReaLTaiizor.Controls.ProgressIndicator();
            ((System.ComponentModel.ISupportInitialize)(this.esitlenen_urunler_datagrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "STOK KODU :";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // stok_kodu_bilgi
            // 
            this.stok_kodu_bilgi.Size = new System.Drawing.Size(300, 20);
            this.stok_kodu_bilgi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.stok_kodu_bilgi.Location = new System.Drawing.Point(130, 15);
            this.stok_kodu_bilgi.Text = "";
            this.stok_kodu_bilgi.Name = "stok_kodu_bilgi";
            this.stok_kodu_bilgi.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Text = "MALIN CİNSİ :";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // mal_cinsi_bilgi
            // 
            this.mal_cinsi_bilgi.Size = new System.Drawing.Size(500, 20);
            this.mal_cinsi_bilgi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.mal_cinsi_bilgi.Location = new System.Drawing.Point(130, 40);
            this.mal_cinsi_bilgi.Text = "";
            this.mal_cinsi_bilgi.Name = "mal_cinsi_bilgi";
            this.mal_cinsi_bilgi.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Text = "KALAN MİKTAR :";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // kalan_bilgi
            // 
            this.kalan_bilgi.Size = new System.Drawing.Size(200, 20);
            this.kalan_bilgi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.kalan_bilgi.Location = new System.Drawing.Point(130, 65);
            this.kalan_bilgi.Text = "";
            this.kalan_bilgi.Name = "kalan_bilgi";
            this.kalan_bilgi.TabIndex = 5;
            // 
            // eslestir
            // 
            this.eslestir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.eslestir.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.eslestir.Location = new System.Drawing.Point(536, 60);
            this.eslestir.Size = new System.Drawing.Size(160, 28);
            this.eslestir.Text = "Presta Ürünü Eşleştir";
            this.eslestir.UseVisualStyleBackColor = true;
            this.eslestir.Name = "eslestir";
            this.eslestir.TabIndex = 6;
            this.eslestir.Click += new System.EventHandler(this.eslestir_Click);
            // 
            // stok_esitle
            // 
            this.stok_esitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stok_esitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.stok_esitle.Location = new System.Drawing.Point(702, 60);
            this.stok_esitle.Size = new System.Drawing.Size(160, 28);
            this.stok_esitle.Text = "Stok Miktarını Eşitle";
            this.stok_esitle.UseVisualStyleBackColor = true;
            this.stok_esitle.Name = "stok_esitle";
            this.stok_esitle.TabIndex = 7;
            this.stok_esitle.Click += new System.EventHandler(this.stok_esitle_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(12, 100);
            this.label4.Text = "EŞLEŞTİRİLEN PRESTA SHOP ÜRÜNLERİ";
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            // 
            // esitlenen_urunler_datagrid
            // 
            this.esitlenen_urunler_datagrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.esitlenen_urunler_datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.esitlenen_urunler_datagrid.Location = new System.Drawing.Point(6, 130);
            this.esitlenen_urunler_datagrid.Size = new System.Drawing.Size(862, 300);
            this.esitlenen_urunler_datagrid.Name = "esitlenen_urunler_datagrid";
            this.esitlenen_urunler_datagrid.TabIndex = 9;
            // 
            // progressIndicator1
            // 
            this.progressIndicator1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.progressIndicator1.Location = new System.Drawing.Point(394, 230);
            this.progressIndicator1.MinimumSize = new System.Drawing.Size(50, 50);
            this.progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            this.progressIndicator1.P_AnimationSpeed = 100;
            this.progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            this.progressIndicator1.Size = new System.Drawing.Size(91, 91);
            this.progressIndicator1.Visible = false;
            this.progressIndicator1.Name = "progressIndicator1";
            this.progressIndicator1.TabIndex = 10;
            // 
            // urunEsitleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 440);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stok_kodu_bilgi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mal_cinsi_bilgi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.kalan_bilgi);
            this.Controls.Add(this.eslestir);
            this.Controls.Add(this.stok_esitle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.esitlenen_urunler_datagrid);
            this.Controls.Add(this.progressIndicator1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Text = "Eşleşme Detayı";
            this.Name = "urunEsitleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.urunEsitleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.esitlenen_urunler_datagrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label stok_kodu_bilgi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label mal_cinsi_bilgi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label kalan_bilgi;
        private System.Windows.Forms.Button eslestir;
        private System.Windows.Forms.Button stok_esitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView esitlenen_urunler_datagrid;
        private ReaLTaiizor.Controls.ProgressIndicator progressIndicator1;
    }
}
