namespace VALTALIN
{
    partial class manuelUrunEsitleForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manuelUrunEsitleForm));
            this.durum_bilgi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sonuc_listbox = new System.Windows.Forms.ListBox();
            this.progressIndicator1 = new ReaLTaiizor.Controls.ProgressIndicator();
            this.SuspendLayout();
            // 
            // durum_bilgi
            // 
            this.durum_bilgi.Size = new System.Drawing.Size(560, 20);
            this.durum_bilgi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.durum_bilgi.Location = new System.Drawing.Point(12, 15);
            this.durum_bilgi.Text = "Lütfen bekleyin...";
            this.durum_bilgi.Name = "durum_bilgi";
            this.durum_bilgi.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(12, 45);
            this.label1.Text = "Eşitlenemeyen ürünler:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            // 
            // sonuc_listbox
            // 
            this.sonuc_listbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sonuc_listbox.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sonuc_listbox.Location = new System.Drawing.Point(12, 70);
            this.sonuc_listbox.Size = new System.Drawing.Size(560, 260);
            this.sonuc_listbox.Name = "sonuc_listbox";
            this.sonuc_listbox.TabIndex = 2;
            // 
            // progressIndicator1
            // 
            this.progressIndicator1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.progressIndicator1.Location = new System.Drawing.Point(246, 150);
            this.progressIndicator1.MinimumSize = new System.Drawing.Size(50, 50);
            this.progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            this.progressIndicator1.P_AnimationSpeed = 100;
            this.progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            this.progressIndicator1.Size = new System.Drawing.Size(91, 91);
            this.progressIndicator1.Visible = false;
            this.progressIndicator1.Name = "progressIndicator1";
            this.progressIndicator1.TabIndex = 3;
            // 
            // manuelUrunEsitleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 342);
            this.Controls.Add(this.durum_bilgi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sonuc_listbox);
            this.Controls.Add(this.progressIndicator1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Text = "Manuel Stok Eşitleme";
            this.Name = "manuelUrunEsitleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.manuelUrunEsitleForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label durum_bilgi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox sonuc_listbox;
        private ReaLTaiizor.Controls.ProgressIndicator progressIndicator1;
    }
}
