namespace VALTALIN
{
    partial class vegaEslestirilecekUrunlerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vegaEslestirilecekUrunlerForm));
            this.label20 = new System.Windows.Forms.Label();
            this.stok_ara = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.vega_stok_datagrid = new System.Windows.Forms.DataGridView();
            this.sayfa_kayit_info = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.sayfa_info = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressIndicator1 = new ReaLTaiizor.Controls.ProgressIndicator();
            ((System.ComponentModel.ISupportInitialize)(this.vega_stok_datagrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label20.Location = new System.Drawing.Point(8, 55);
            this.label20.Text = "Ara";
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            // 
            // stok_ara
            // 
            this.stok_ara.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.stok_ara.Location = new System.Drawing.Point(49, 51);
            this.stok_ara.Size = new System.Drawing.Size(188, 22);
            this.stok_ara.Name = "stok_ara";
            this.stok_ara.TabIndex = 1;
            this.stok_ara.TextChanged += new System.EventHandler(this.stok_ara_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(357, 56);
            this.label1.Text = "VEGA ONE STOKLAR";
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            // 
            // vega_stok_datagrid
            // 
            this.vega_stok_datagrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.vega_stok_datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.vega_stok_datagrid.Location = new System.Drawing.Point(6, 79);
            this.vega_stok_datagrid.Size = new System.Drawing.Size(877, 493);
            this.vega_stok_datagrid.Name = "vega_stok_datagrid";
            this.vega_stok_datagrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.vega_stok_datagrid.TabIndex = 3;
            this.vega_stok_datagrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.vega_stok_datagrid_MouseDown);
            this.vega_stok_datagrid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.vega_stok_datagrid_RowPrePaint);
            // 
            // sayfa_kayit_info
            // 
            this.sayfa_kayit_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sayfa_kayit_info.AutoSize = true;
            this.sayfa_kayit_info.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sayfa_kayit_info.Location = new System.Drawing.Point(8, 579);
            this.sayfa_kayit_info.Text = "Toplam 0 kayıttan 1 - 20 arasındaki kayıtlar listeleniyor";
            this.sayfa_kayit_info.Name = "sayfa_kayit_info";
            this.sayfa_kayit_info.TabIndex = 4;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(722, 579);
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // sayfa_info
            // 
            this.sayfa_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sayfa_info.AutoSize = true;
            this.sayfa_info.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sayfa_info.Location = new System.Drawing.Point(758, 582);
            this.sayfa_info.Text = "Sayfa 1";
            this.sayfa_info.Name = "sayfa_info";
            this.sayfa_info.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(845, 579);
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // progressIndicator1
            // 
            this.progressIndicator1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.progressIndicator1.Location = new System.Drawing.Point(405, 281);
            this.progressIndicator1.MinimumSize = new System.Drawing.Size(50, 50);
            this.progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            this.progressIndicator1.P_AnimationSpeed = 100;
            this.progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            this.progressIndicator1.Size = new System.Drawing.Size(91, 91);
            this.progressIndicator1.Visible = false;
            this.progressIndicator1.Name = "progressIndicator1";
            this.progressIndicator1.TabIndex = 8;
            // 
            // vegaEslestirilecekUrunlerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 606);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.stok_ara);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.vega_stok_datagrid);
            this.Controls.Add(this.sayfa_kayit_info);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.sayfa_info);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressIndicator1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(902, 645);
            this.Text = "VEGA ONE STOKLAR";
            this.Name = "vegaEslestirilecekUrunlerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.vegaEslestirilecekUrunlerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vega_stok_datagrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox stok_ara;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView vega_stok_datagrid;
        private System.Windows.Forms.Label sayfa_kayit_info;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label sayfa_info;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ReaLTaiizor.Controls.ProgressIndicator progressIndicator1;
    }
}
