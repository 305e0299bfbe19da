/*
 * Shows one Vega One stock item, whose code, name and remaining quantity come in through the
 * constructor, together with the shop products linked to it in vega_esitlenen_urunler, and copies
 * Vega's remaining quantity to those products. Load reads the saved settings on a worker thread to
 * build the shop's MySQL connection string, then esitlenenUrunCek fills the grid through Invoke.
 * The stock button collects the linked product ids and calls stokEsitle once per id, using the
 * Vega connection and query given to the constructor, then reloads the grid and reports all
 * failures in one message. stokEsitle takes all its inputs as arguments and reads no form state.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VALTALIN
{
    /// <summary>
    /// One Vega One stock item and the shop products linked to it.
    /// </summary>
    public partial class urunEsitleForm : Form
    {
        /// <summary>
        /// vegaConnectionString and sorgu are set by the constructor and used only for the stock
        /// copy; connectionString, the shop's MySQL connection, stays empty until Load builds it
        /// from the settings.
        /// </summary>
        string vegaConnectionString = "";
        string sorgu = "";
        string ID = "";
        string STOKKODU = "";
        string MALINCINSI = "";
        string connectionString = "";

        /// <summary>
        /// Only held by eslestirilecekUrunlerForm; it touches no database.
        /// </summary>
        public urunEsitleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// KALAN is only displayed, not stored: the stock copy reads the quantity from Vega again.
        /// </summary>
        public urunEsitleForm(string connectionString, string sorgu, string ID, string STOKKODU, string MALINCINSI, string KALAN)
        {
            InitializeComponent();
            this.vegaConnectionString = connectionString;
            this.sorgu = sorgu;
            this.ID = ID;
            this.STOKKODU = STOKKODU;
            this.MALINCINSI = MALINCINSI;
            stok_kodu_bilgi.Text = STOKKODU;
            mal_cinsi_bilgi.Text = MALINCINSI;
            kalan_bilgi.Text = KALAN;
        }

        private async void urunEsitleForm_Load(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            await Task.Run(() =>
            {
                try
                {
                    // Runs on the worker thread; when no settings can be read, the message is
                    // shown and the grid stays empty.
                    Form1.Info ayar = veritabaniAyarForm.ayarOku();
                    if (ayar != null)
                    {
                        // Must be set before esitlenenUrunCek, which opens its MySQL connection
                        // with it.
                        connectionString = veritabaniAyarForm.prestaBaglanti(ayar);
                        esitlenenUrunCek();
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
        /// Lists the shop products linked to this stock code, joined as esitlemeIslemForm joins them.
        /// Runs on a worker thread at load and on the UI thread after a link; Invoke serves both.
        /// </summary>
        public void esitlenenUrunCek()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("PRESTAID", typeof(string));
            dataTable.Columns.Add("PRESTASTOKKODU", typeof(string));
            dataTable.Columns.Add("PRESTASTOKADI", typeof(string));
            dataTable.Columns.Add("PRESTAKALANMIKTAR", typeof(string));
            dataTable.Columns.Add("ESITLEMETRH", typeof(string));
            dataTable.Columns.Add("SONGUNCELLEMETRH", typeof(string));
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                // The LEFT JOINs keep a link row even when no product has that reference, no name
                // row exists for language 10, or no stock row exists; the id_product_attribute = 0
                // condition picks only that product-level stock row.
                string query = @"SELECT ve.id_product, p.reference, l.name, psa.quantity, ve.add_time, ve.last_update_time
                FROM vega_esitlenen_urunler ve
                LEFT JOIN ps_product p ON ve.presta_stok_kodu = p.reference
                LEFT JOIN ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10
                LEFT JOIN ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0
                WHERE ve.vega_stokkodu = @p1 ORDER BY ve.add_time DESC";
                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@p1", STOKKODU);
                conn.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Missing joined values come back as DBNull, whose ToString is "", so they
                        // show as blank cells; the two times are turned into text with the current
                        // culture.
                        dataTable.Rows.Add(reader["id_product"].ToString(), reader["reference"].ToString(), reader["name"].ToString(), reader["quantity"].ToString(), reader["add_time"].ToString(), reader["last_update_time"].ToString());
                    }
                }
            }
            // The grid may only be touched on the UI thread; Invoke sends the work there from the
            // worker thread and runs it directly when already called on the UI thread.
            this.Invoke(new Action(() =>
            {
                esitlenen_urunler_datagrid.DataSource = dataTable;
                esitlenen_urunler_datagrid.ReadOnly = true;
                esitlenen_urunler_datagrid.AllowUserToAddRows = false;
                esitlenen_urunler_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                esitlenen_urunler_datagrid.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
                esitlenen_urunler_datagrid.DefaultCellStyle.Font = new Font("Tahoma", 10F);
                esitlenen_urunler_datagrid.RowHeadersVisible = false;
                esitlenen_urunler_datagrid.DoubleBuffered(true);
            }));
        }

        private void eslestir_Click(object sender, EventArgs e)
        {
            // ID must be integer text, otherwise Convert.ToInt32 throws before the dialog opens.
            eslestirilecekUrunlerForm form = new eslestirilecekUrunlerForm(Convert.ToInt32(ID), STOKKODU, MALINCINSI);
            form.ShowDialog();
        }

        /// <summary>
        /// Copies this item's remaining quantity from Vega to every linked shop product.
        /// </summary>
        private async void stok_esitle_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            await Task.Run(() =>
            {
                try
                {
                    // Ids are gathered and this connection is closed before any product is
                    // updated, because stokEsitle opens its own connections.
                    List<int> urunler = new List<int>();
                    using (MySqlConnection conn = new MySqlConnection(connectionString))
                    {
                        MySqlCommand cmd = new MySqlCommand("SELECT id_product FROM vega_esitlenen_urunler WHERE vega_stokkodu = @p1", conn);
                        cmd.Parameters.AddWithValue("@p1", STOKKODU);
                        conn.Open();
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                urunler.Add(Convert.ToInt32(reader["id_product"]));
                            }
                        }
                    }
                    // The early return still ends the awaited task, so the progress indicator is
                    // hidden after the warning.
                    if (urunler.Count == 0)
                    {
                        MessageBox.Show("Bu Vega One ürünüyle eşleştirilmiş Presta Shop ürünü bulunmamaktadır.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    List<string> hatalar = new List<string>();
                    foreach (int id_product in urunler)
                    {
                        // Each linked product is handled on its own and reads Vega again; a
                        // returned message is collected and the loop goes on, but an exception
                        // ends the loop and leaves the remaining products unchanged.
                        string hata = stokEsitle(vegaConnectionString, connectionString, sorgu, STOKKODU, id_product);
                        if (hata != null)
                        {
                            hatalar.Add(hata);
                        }
                    }
                    // Reloads before the message so the new last_update_time values are already on
                    // screen.
                    esitlenenUrunCek();
                    if (hatalar.Count > 0)
                    {
                        MessageBox.Show(string.Join(Environment.NewLine, hatalar), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Stok miktarı başarıyla eşitlendi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// What the service's esitle does for one link: reads the item's remaining quantity from Vega
        /// with the service's query, writes it to the shop product's stock and stamps last_update_time.
        /// Returns null when done, else the service's message for the stock code.
        /// </summary>
        internal static string stokEsitle(string vegaConnectionString, string prestaConnectionString, string sorgu, string vega_stokkodu, int id_product)
        {
            sqlConn bgln = new sqlConn();
            // CommandBehavior.CloseConnection below makes disposing the reader close the Vega
            // connection, also on the early returns.
            SqlCommand sorgula = new SqlCommand(sqlConn.kalanStokSorgu(sorgu), bgln.baglanti(vegaConnectionString));
            sorgula.Parameters.AddWithValue("@p1", vega_stokkodu);
            using (SqlDataReader dr = sorgula.ExecuteReader(CommandBehavior.CloseConnection))
            {
                // Only the first row is used; with no row the stock code is reported and the shop
                // stays unchanged.
                if (!dr.Read())
                {
                    return "Stok Kodu : " + vega_stokkodu + " bulunamadı.";
                }
                // Parsed with Turkish number rules, where the comma is the decimal mark and the
                // period groups digits: "12,5" gives 12.5, while "12.5" gives 125.
                double kalanMiktar = Convert.ToDouble(dr["KalanMiktar"].ToString(), new System.Globalization.CultureInfo("tr-TR"));
                using (MySqlConnection baglan = new MySqlConnection(prestaConnectionString))
                {
                    baglan.Open();
                    MySqlCommand updateCommand = new MySqlCommand("UPDATE ps_stock_available SET quantity = @p1 WHERE id_product = @p2", baglan);
                    // Convert.ToInt32 rounds to the nearest integer, with ties going to the even
                    // number: 12.6 becomes 13, 12.5 becomes 12 and 13.5 becomes 14.
                    updateCommand.Parameters.AddWithValue("@p1", Convert.ToInt32(kalanMiktar));
                    updateCommand.Parameters.AddWithValue("@p2", id_product);
                    // The WHERE clause matches on id_product alone, so every stock row of that
                    // product gets the value; when zero rows are reported, the link's timestamp is
                    // not stamped.
                    if (updateCommand.ExecuteNonQuery() == 0)
                    {
                        return "Stok Kodu : " + vega_stokkodu + " güncellenemedi.";
                    }
                    // Stamps every link row of this id_product with the local time, DateTime.Now.
                    MySqlCommand lastupdatecommand = new MySqlCommand("UPDATE vega_esitlenen_urunler SET last_update_time = @p1 WHERE id_product = @p2", baglan);
                    lastupdatecommand.Parameters.AddWithValue("@p1", DateTime.Now);
                    lastupdatecommand.Parameters.AddWithValue("@p2", id_product);
                    lastupdatecommand.ExecuteNonQuery();
                }
            }
            return null;
        }
    }
}
