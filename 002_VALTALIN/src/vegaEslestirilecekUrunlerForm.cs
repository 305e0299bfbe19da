/*
 * Lists Vega One stock items a page at a time with a search box, marks the items already listed in
 * a local JSON file, and links the chosen item to the shop product given to the constructor
 * through a right-click menu. Load reads both connection strings and the stock query from the
 * settings, then loads the first page with an empty search. The page buttons and the search box
 * all go through sayfaDegistir, which runs vega_stok_cek on a worker thread under aramaKilidi and
 * drops a request once a newer keystroke has come in. A successful link reloads an open
 * esitlemeIslemForm and closes this form.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VALTALIN
{
    /// <summary>
    /// Links a shop product to a Vega One stock item picked from the list: the mirror of
    /// eslestirilecekUrunlerForm, which links from the Vega side.
    /// </summary>
    public partial class vegaEslestirilecekUrunlerForm : Form
    {
        /// <summary>
        /// The shop product that a chosen Vega item gets linked to; PRESTAID is passed to eslestir
        /// as text.
        /// </summary>
        int PRESTAID = 0;
        string PRESTASTOKKODU = "";
        string vegaConnectionString = "";
        string connectionString = "";
        string sorgu = "";
        ContextMenuStrip contextMenu;
        /// <summary>
        /// Page size, the current page counted from 1, and the page count read as text from the
        /// last result row, which is "0" when no row came back.
        /// </summary>
        int pageData1 = 20;
        int pageNumber1 = 1;
        string totalPage = "";
        // Counts the search box's changes; a search runs only while it is still the latest one, one at a time.
        int aramaSayaci = 0;
        readonly object aramaKilidi = new object();

        /// <summary>
        /// Holds one entry of eslestirilenStoklar.json; only StokKodu is read, and Json.NET skips
        /// other properties by default.
        /// </summary>
        private class Product
        {
            public string StokKodu { get; set; }
        }

        public vegaEslestirilecekUrunlerForm(int PRESTAID, string PRESTASTOKKODU)
        {
            InitializeComponent();
            this.PRESTAID = PRESTAID;
            this.PRESTASTOKKODU = PRESTASTOKKODU;
            InitializeContextMenu();
        }

        private async void vegaEslestirilecekUrunlerForm_Load(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            await Task.Run(() =>
            {
                try
                {
                    Form1.Info ayar = veritabaniAyarForm.ayarOku();
                    if (ayar != null)
                    {
                        // All three values must be set before vega_stok_cek, which reads them.
                        vegaConnectionString = veritabaniAyarForm.vegaBaglanti(ayar);
                        connectionString = veritabaniAyarForm.prestaBaglanti(ayar);
                        sorgu = ayar.stok_sorgu;
                        vega_stok_cek("");
                    }
                    else
                    {
                        MessageBox.Show("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
        }

        /// <summary>
        /// Loads page pageNumber1 of the Vega items matching search ("" lists them all) with Form1's
        /// search batch; codes in eslestirilenStoklar.json are marked "Evet".
        /// </summary>
        private void vega_stok_cek(string search)
        {
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\eslestirilenStoklar.json";
            // With no file the list is empty, so every row shows "Hayır".
            List<Product> eslestirilenStoklar = File.Exists(filePath) ? JsonConvert.DeserializeObject<List<Product>>(File.ReadAllText(filePath)) : new List<Product>();
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("STOKKODU", typeof(string));
            dt.Columns.Add("MALIN CİNSİ", typeof(string));
            dt.Columns.Add("KALAN MİKTAR", typeof(string));
            dt.Columns.Add("BIRIM", typeof(string));
            dt.Columns.Add("ESLESTİRİLDİMİ", typeof(string));
            // Both totals are read again from every row, so the last row's values stay; with no
            // rows the labels read "Sayfa 1 / 0" and "Toplam 0 kayıttan 1 - 0".
            string totalRow = "0";
            totalPage = "0";
            using (SqlConnection baglanti = new sqlConn().baglanti(vegaConnectionString))
            {
                // Form1.stokAramaSorgusu builds the SQL from the stored query and the page values,
                // while the search text is bound as @search.
                SqlCommand cmd = new SqlCommand(Form1.stokAramaSorgusu(sorgu, pageData1, pageNumber1), baglanti);
                cmd.Parameters.AddWithValue("@search", search);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string stok_kodu = reader["STOKKODU"].ToString();
                        // Plain string equality, so the match is exact and case-sensitive; the
                        // list is scanned once per row.
                        string eslestirili = eslestirilenStoklar.Exists(product => product.StokKodu == stok_kodu) ? "Evet" : "Hayır";
                        dt.Rows.Add(reader["IND"].ToString(), stok_kodu, reader["MALINCINSI"].ToString(), reader["KALANMIKTAR"].ToString(), reader["BIRIMADI"].ToString(), eslestirili);
                        totalPage = reader["TotalPages"].ToString();
                        totalRow = reader["TotalRowCount"].ToString();
                    }
                }
            }
            this.Invoke(new Action(() =>
            {
                vega_stok_datagrid.DataSource = dt;
                // ID is hidden but kept, because eslestirItem_Click reads it as the Vega IND.
                vega_stok_datagrid.Columns[0].Visible = false;
                vega_stok_datagrid.ReadOnly = true;
                vega_stok_datagrid.AllowUserToAddRows = false;
                vega_stok_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                vega_stok_datagrid.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
                vega_stok_datagrid.DefaultCellStyle.Font = new Font("Tahoma", 10F);
                vega_stok_datagrid.MultiSelect = false;
                vega_stok_datagrid.RowHeadersVisible = false;
                vega_stok_datagrid.ContextMenuStrip = contextMenu;
                vega_stok_datagrid.DoubleBuffered(true);
                sayfa_info.Text = "Sayfa " + pageNumber1 + " / " + totalPage;
                // Example with 45 rows on page 3: (3 - 1) * 20 + 1 = 41 and Math.Min(60, 45) = 45,
                // which gives "41 - 45".
                sayfa_kayit_info.Text = "Toplam " + totalRow + " kayıttan " + ((pageNumber1 - 1) * pageData1 + 1) + " - " + Math.Min(pageNumber1 * pageData1, Convert.ToInt32(totalRow)) + " arasındaki kayıtlar listeleniyor";
            }));
        }

        /// <summary>
        /// Moves the page by adim (within 1 .. totalPage) and reloads it with the current search.
        /// </summary>
        private async Task sayfaDegistir(int adim)
        {
            progressIndicator1.Visible = true;
            // Both are read on the UI thread before the worker starts; the counter copy is
            // compared under the lock, so a run that waited while more typing came in returns
            // without loading.
            string search = stok_ara.Text;
            int arama = aramaSayaci;
            await Task.Run(() =>
            {
                try
                {
                    lock (aramaKilidi)
                    {
                        if (arama != aramaSayaci) return;
                        // Clamps to 1 .. totalPage: with 5 pages, page 5 + 1 stays 5 and page 1 -
                        // 1 stays 1; with totalPage "0", Math.Max(1, 0) keeps page 1.
                        pageNumber1 = Math.Max(1, Math.Min(pageNumber1 + adim, Math.Max(1, Convert.ToInt32(totalPage))));
                        vega_stok_cek(search);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
        }

        private async void pictureBox1_Click(object sender, EventArgs e)
        {
            await sayfaDegistir(1);
        }

        private async void pictureBox2_Click(object sender, EventArgs e)
        {
            await sayfaDegistir(-1);
        }

        private async void stok_ara_TextChanged(object sender, EventArgs e)
        {
            aramaSayaci++;
            // The page is reset before the reload, so a new search starts at page 1 and adim 0
            // leaves it there.
            pageNumber1 = 1;
            await sayfaDegistir(0);
        }

        private void vega_stok_datagrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = vega_stok_datagrid.Rows[e.RowIndex];
            // The null check covers cells without a value; linked rows turn green with white text,
            // and the other rows are set back to the grid defaults so that no row keeps the green.
            bool eslestirildi = (row.Cells["ESLESTİRİLDİMİ"].Value ?? "").ToString() == "Evet";
            row.DefaultCellStyle.BackColor = eslestirildi ? Color.Green : vega_stok_datagrid.DefaultCellStyle.BackColor;
            row.DefaultCellStyle.ForeColor = eslestirildi ? Color.White : vega_stok_datagrid.DefaultCellStyle.ForeColor;
        }

        private void vega_stok_datagrid_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click selects the row under the cursor, so the menu and eslestirItem_Click
            // act on it; a click outside the rows leaves the selection as it was.
            if (e.Button == MouseButtons.Right)
            {
                var hit = vega_stok_datagrid.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    vega_stok_datagrid.ClearSelection();
                    vega_stok_datagrid.Rows[hit.RowIndex].Selected = true;
                }
            }
        }

        private void InitializeContextMenu()
        {
            contextMenu = new ContextMenuStrip();
            ToolStripMenuItem eslestirItem = new ToolStripMenuItem("Bu Stok Eşleştir");
            eslestirItem.Click += eslestirItem_Click;
            contextMenu.Opening += contextMenu_Opening;
            eslestirItem.Name = "eslestirItem";
            contextMenu.Items.Add(eslestirItem);
        }

        /// <summary>
        /// The menu opens only on a Vega item that is not linked yet.
        /// </summary>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = vega_stok_datagrid.SelectedRows.Count == 0 || vega_stok_datagrid.SelectedRows[0].Cells["ESLESTİRİLDİMİ"].Value.ToString() == "Evet";
        }

        private async void eslestirItem_Click(object sender, EventArgs e)
        {
            // The cell values are read on the UI thread before the worker starts.
            DataGridViewRow selectedRow = vega_stok_datagrid.SelectedRows[0];
            int IND = Convert.ToInt32(selectedRow.Cells["ID"].Value);
            string STOKKODU = selectedRow.Cells["STOKKODU"].Value.ToString();
            string MALINCINSI = selectedRow.Cells["MALIN CİNSİ"].Value.ToString();
            progressIndicator1.Visible = true;
            await Task.Run(() =>
            {
                try
                {
                    // Only when eslestir returns true is the list form reloaded and this form
                    // closed; otherwise this form stays open.
                    if (eslestirilecekUrunlerForm.eslestir(connectionString, PRESTAID.ToString(), PRESTASTOKKODU, IND, STOKKODU, MALINCINSI))
                    {
                        this.Invoke(new Action(() =>
                        {
                            // Application.OpenForms looks the form up by name; when it is not open
                            // the lookup gives null and ?. skips the reload, which asks for page 1
                            // with 50 rows.
                            esitlemeIslemForm esitlemeForm = (esitlemeIslemForm)Application.OpenForms["esitlemeIslemForm"];
                            esitlemeForm?.stok_cek(connectionString, 50, 1);
                            Close();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
        }
    }
}
