/*
 * On load, reads every product pair stored in vega_esitlenen_urunler and runs
 * urunEsitleForm.stokEsitle once per pair on a worker thread, with progress and failures shown on
 * the form. Settings come from veritabaniAyarForm.ayarOku and its two connection-string builders.
 * The worker changes controls only through Invoke, and the spinner stays visible for the whole
 * run.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VALTALIN
{
    /// <summary>
    /// Does once, by hand, what the service's esitle does on its timer.
    /// </summary>
    public partial class manuelUrunEsitleForm : Form
    {
        public manuelUrunEsitleForm()
        {
            InitializeComponent();
        }

        private async void manuelUrunEsitleForm_Load(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            await Task.Run(() =>
            {
                try
                {
                    Form1.Info ayar = veritabaniAyarForm.ayarOku();
                    if (ayar == null)
                    {
                        MessageBox.Show("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.");
                        // This return leaves only the lambda, so the status label keeps its
                        // "Lütfen bekleyin..." text.
                        return;
                    }
                    string vegaConnectionString = veritabaniAyarForm.vegaBaglanti(ayar);
                    string connectionString = veritabaniAyarForm.prestaBaglanti(ayar);
                    List<KeyValuePair<int, string>> esitlenenUrunler = new List<KeyValuePair<int, string>>();
                    using (MySqlConnection conn = new MySqlConnection(connectionString))
                    {
                        MySqlCommand cmd = new MySqlCommand("SELECT id_product, vega_stokkodu FROM vega_esitlenen_urunler", conn);
                        conn.Open();
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // All pairs are read into memory first, so the PrestaShop
                                // connection is closed before the per-product work starts.
                                esitlenenUrunler.Add(new KeyValuePair<int, string>(Convert.ToInt32(reader["id_product"]), reader["vega_stokkodu"].ToString()));
                            }
                        }
                    }
                    int guncellenen = 0;
                    for (int i = 0; i < esitlenenUrunler.Count; i++)
                    {
                        // Invoke waits for the UI thread, so the captured i still holds this
                        // pass's value; with 3 pairs the first pass shows "1 / 3".
                        this.Invoke(new Action(() => durum_bilgi.Text = (i + 1) + " / " + esitlenenUrunler.Count + " ürün eşitleniyor..."));
                        string hata = urunEsitleForm.stokEsitle(vegaConnectionString, connectionString, ayar.stok_sorgu, esitlenenUrunler[i].Value, esitlenenUrunler[i].Key);
                        // A null result means success; any other string is error text for the
                        // list.
                        if (hata == null)
                        {
                            guncellenen++;
                        }
                        else
                        {
                            this.Invoke(new Action(() => sonuc_listbox.Items.Add(hata)));
                        }
                    }
                    // For example, 10 pairs with 2 errors reports 8 of 10 updated.
                    this.Invoke(new Action(() => durum_bilgi.Text = "Toplam " + esitlenenUrunler.Count + " eşleştirilmiş üründen " + guncellenen + " tanesi güncellendi."));
                }
                catch (Exception ex)
                {
                    // An exception skips all remaining products.
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            // Reached after an early return or a caught exception too, since both stay inside the
            // lambda.
            progressIndicator1.Visible = false;
        }
    }
}
