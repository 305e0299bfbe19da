using ReaLTaiizor.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VALTALIN
{
    public partial class eslestirilecekUrunlerForm : Form
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-control components; when
            // disposing is false, only base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both constructors call this first; it wires the Load, paging and search handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eslestirilecekUrunlerForm));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sayfa_kayit_info = new System.Windows.Forms.Label();
            this.sayfa_info = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.stok_ara = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.presta_stok_datagrid = new System.Windows.Forms.DataGridView();
            this.progressIndicator1 = new ReaLTaiizor.Controls.ProgressIndicator();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presta_stok_datagrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(722, 579);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 54;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(845, 579);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // sayfa_kayit_info
            // 
            this.sayfa_kayit_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sayfa_kayit_info.AutoSize = true;
            this.sayfa_kayit_info.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sayfa_kayit_info.ForeColor = System.Drawing.Color.Black;
            this.sayfa_kayit_info.Location = new System.Drawing.Point(8, 579);
            this.sayfa_kayit_info.Name = "sayfa_kayit_info";
            this.sayfa_kayit_info.Size = new System.Drawing.Size(289, 16);
            this.sayfa_kayit_info.TabIndex = 52;
            this.sayfa_kayit_info.Text = "Toplam 10 kayıttan 1-10 arasındakiler listeleniyor";
            // 
            // sayfa_info
            // 
            this.sayfa_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sayfa_info.AutoSize = true;
            this.sayfa_info.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sayfa_info.ForeColor = System.Drawing.Color.Black;
            this.sayfa_info.Location = new System.Drawing.Point(758, 582);
            this.sayfa_info.Name = "sayfa_info";
            this.sayfa_info.Size = new System.Drawing.Size(51, 16);
            this.sayfa_info.TabIndex = 51;
            this.sayfa_info.Text = "Sayfa 1";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(357, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 21);
            this.label1.TabIndex = 47;
            this.label1.Text = "PRESTA SHOP STOKLAR";
            // 
            // stok_ara
            // 
            this.stok_ara.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.stok_ara.Location = new System.Drawing.Point(49, 51);
            this.stok_ara.Margin = new System.Windows.Forms.Padding(4);
            this.stok_ara.Name = "stok_ara";
            this.stok_ara.Size = new System.Drawing.Size(188, 22);
            this.stok_ara.TabIndex = 49;
            this.stok_ara.TextChanged += new System.EventHandler(this.stok_ara_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label20.Location = new System.Drawing.Point(8, 55);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(25, 15);
            this.label20.TabIndex = 50;
            this.label20.Text = "Ara";
            // 
            // presta_stok_datagrid
            // 
            this.presta_stok_datagrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.presta_stok_datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.presta_stok_datagrid.Location = new System.Drawing.Point(6, 79);
            this.presta_stok_datagrid.Margin = new System.Windows.Forms.Padding(4);
            this.presta_stok_datagrid.Name = "presta_stok_datagrid";
            this.presta_stok_datagrid.RowHeadersWidth = 51;
            this.presta_stok_datagrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.presta_stok_datagrid.Size = new System.Drawing.Size(877, 493);
            this.presta_stok_datagrid.TabIndex = 48;
            this.presta_stok_datagrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.presta_stok_datagrid_CellMouseLeave);
            this.presta_stok_datagrid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.presta_stok_datagrid_CellMouseMove);
            this.presta_stok_datagrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.presta_stok_datagrid_CellPainting);
            this.presta_stok_datagrid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.presta_stok_datagrid_RowPrePaint);
            this.presta_stok_datagrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.presta_stok_datagrid_MouseDown);
            // 
            // progressIndicator1
            // 
            this.progressIndicator1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.progressIndicator1.Location = new System.Drawing.Point(405, 281);
            this.progressIndicator1.MinimumSize = new System.Drawing.Size(50, 50);
            this.progressIndicator1.Name = "progressIndicator1";
            this.progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            this.progressIndicator1.P_AnimationSpeed = 100;
            this.progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            this.progressIndicator1.Size = new System.Drawing.Size(91, 91);
            this.progressIndicator1.TabIndex = 56;
            this.progressIndicator1.Text = "progressIndicator1";
            this.progressIndicator1.Visible = false;
            // 
            // eslestirilecekUrunlerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 606);
            this.Controls.Add(this.progressIndicator1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.sayfa_kayit_info);
            this.Controls.Add(this.sayfa_info);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stok_ara);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.presta_stok_datagrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(902, 645);
            this.Name = "eslestirilecekUrunlerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRESTA SHOP STOKLAR";
            this.Load += new System.EventHandler(this.eslestirilecekUrunlerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presta_stok_datagrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label sayfa_kayit_info;
        private Label sayfa_info;
        private Label label1;
        private TextBox stok_ara;
        private Label label20;
        private DataGridView presta_stok_datagrid;
        private ProgressIndicator progressIndicator1;
    }
}
