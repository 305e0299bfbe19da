/*
 * Lists PrestaShop products beside their Vega stock links, fifty rows to a page, and lets the user
 * filter them, switch between all, matched and unmatched products, and add or remove a match from
 * a right-click menu. On load it reads info.json, decrypts the connection fields with AesEncrypt,
 * builds one MySQL connection string and fetches the first page on a worker thread. stok_cek and
 * stok_cek_search run every query, then hand the grid rebind to the UI thread through Invoke.
 * listeTuru picks the query family, and two pagers keep page positions for plain and filtered
 * lists. totalPage and totalRow hold the last query's totals and bound the next-page arrow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using ReaLTaiizor;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace VALTALIN
{
    public partial class esitlemeIslemForm : Form
    {
        /// <summary>
        /// Win32 window-style bits and the GetWindowLong index that DisableMaximizeButton uses:
        /// GWL_STYLE (-16) reads the style word, and the WS_MAXIMIZEBOX bit is cleared from it.
        /// </summary>
        private const int WS_SYSMENU = 0x80000;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Never used directly as a key; its ASCII bytes are hashed with SHA-256 into sifre, the
        /// 32-byte AES key passed to every DecryptString call.
        /// </summary>
        private static string password = "<ENCRYPTION_PASSWORD>";

        /// <summary>
        /// Shape of each entry in eslestirilenStoklar.json; only StokKodu is read, when a deleted
        /// match's Vega stock code is removed from that file.
        /// </summary>
        class Product
        {
            public string StokKodu { get; set; }
        }


        /// <summary>
        /// Row menu built in InitializeContextMenu and attached to the grid on every rebind; the
        /// designer's contextMenuStrip1 is a separate object.
        /// </summary>
        private ContextMenuStrip contextMenu;
        /// <summary>
        /// Win32 calls that read and write a window's style word, used together by
        /// DisableMaximizeButton.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Table last bound to the grid; each fetch replaces it with a fresh one, so rows are never
        /// merged across pages.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Settings file beside the executable; Load deserializes it as a dictionary of Info lists.
        /// </summary>
        string info_dosya = AppDomain.CurrentDomain.BaseDirectory + "\\info.json";
        /// <summary>
        /// Shared static hasher; it runs at field initialization, which fills sifre before the
        /// constructor body runs.
        /// </summary>
        private static SHA256 mySHA256 = SHA256.Create();
        AesEncrypt enc = new AesEncrypt();
        /// <summary>
        /// SHA-256 always yields 32 bytes, so the key length suits AES-256 whatever the password's
        /// length.
        /// </summary>
        byte[] sifre = mySHA256.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
        /// <summary>
        /// Sixteen-byte IV passed with the key to every DecryptString call; no code here writes
        /// into it.
        /// </summary>
        byte[] iv = new byte[16];

        /// <summary>
        /// Filled by Load from the last Info entry in info.json; the four presta values make up
        /// connectionString.
        /// </summary>
        string vega_server = "";
        string vega_database = "";
        string presta_server = "";
        string presta_database = "";
        string presta_username = "";
        string presta_password = "";
        /// <summary>
        /// Copied as stored, without decryption, unlike the other settings.
        /// </summary>
        string servis_calisma_zaman = "";
        string sorgu = "";

        /// <summary>
        /// Built once in Load and reused by every query, search, refresh and delete; it stays empty
        /// if Load finds no settings file or fails.
        /// </summary>
        string connectionString = "";

        /// <summary>
        /// Pager for the unfiltered list: page size and 1-based page number; the refresh and list
        /// buttons put them back to 50 and 1.
        /// </summary>
        int pageData1 = 50;
        int pageNumber1 = 1;

        /// <summary>
        /// Pager for filtered results; each keystroke resets its page to 1, so a new search text
        /// always starts from the first page.
        /// </summary>
        int pageData1Search = 50;
        int pageNumber1Search = 1;

        /// <summary>
        /// Totals from the last query of either path, kept as strings; each fetch resets them to
        /// "0" and the next-page arrow parses them.
        /// </summary>
        string totalPage = "";
        string totalRow = "";

        /// <summary>
        /// Counts the search box's changes; a search runs only while it is still the latest one, one
        /// at a time, so an older, slower search cannot land last.
        /// </summary>
        int aramaSayaci = 0;
        /// <summary>
        /// Held while a search query runs so that searches never overlap; see aramaSayaci.
        /// </summary>
        readonly object aramaKilidi = new object();

        /// <summary>
        /// Chooses the query in both fetch methods: 0 lists every product, 1 only rows of
        /// vega_esitlenen_urunler, 2 only products without such a row. The three list buttons set
        /// it, and deleting a match sets it back to 0.
        /// </summary>
        int listeTuru = 0;

        /// <summary>
        /// One record of info.json; Load decrypts each connection string property with the shared
        /// key and IV, and copies the run time as is.
        /// </summary>
        public class Info
        {
            public int id { get; set; }
            public string vega_srv { get; set; }
            public string vega_dbs { get; set; }
            public string presta_srv { get; set; }
            public string presta_dbs { get; set; }
            public string presta_usr { get; set; }
            public string presta_psw { get; set; }
            public string servis_calisma_zamani { get; set; }
            public string stok_sorgu { get; set; }
        }
        /// <summary>
        /// Builds the designer controls, then the row menu that both fetch methods attach to the
        /// grid.
        /// </summary>
        public esitlemeIslemForm()
        {
            InitializeComponent();
            InitializeContextMenu();
        }
        /// <summary>
        /// Each top tab has hover handlers on both the panel and its label: moving onto the label
        /// raises MouseLeave on the panel, so the label's MouseEnter must repaint the panel white
        /// again.
        /// </summary>
        private void urun_eslestirme_tab_MouseEnter(object sender, EventArgs e)
        {
            urun_eslestirme_tab.BackColor = System.Drawing.Color.White;
        }

        private void urun_eslestirme_tab_MouseLeave(object sender, EventArgs e)
        {
            urun_eslestirme_tab.BackColor = Color.Gainsboro;
        }

        private void urun_eslestirme_label_MouseEnter(object sender, EventArgs e)
        {
            urun_eslestirme_tab.BackColor = System.Drawing.Color.White;
        }

        private void urun_eslestirme_label_MouseLeave(object sender, EventArgs e)
        {
            urun_eslestirme_tab.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Same hover pairing for the settings tab: panel and label both set the panel's colour.
        /// </summary>
        private void veritabani_ayar_tab_MouseEnter(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = System.Drawing.Color.White;
        }

        private void veritabani_ayar_tab_MouseLeave(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = Color.Gainsboro;
        }

        private void veritabani_ayar_label_MouseEnter(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = System.Drawing.Color.White;
        }

        private void veritabani_ayar_label_MouseLeave(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Same hover pairing for the service status tab.
        /// </summary>
        private void servis_durum_tab_MouseEnter(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = System.Drawing.Color.White;
        }

        private void servis_durum_label_MouseEnter(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = System.Drawing.Color.White;
        }

        private void servis_durum_tab_MouseLeave(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = Color.Gainsboro;
        }

        private void servis_durum_label_MouseLeave(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Tab navigation: hides this form, blocks in ShowDialog until the other form closes, then
        /// closes this one. Panel and label are both wired because a click on the label does not
        /// reach the panel.
        /// </summary>
        private void urun_eslestirme_tab_Click(object sender, EventArgs e)
        {
            this.Hide();
            Form1 p = new Form1();
            p.ShowDialog();
            Close();
        }

        private void urun_eslestirme_label_Click(object sender, EventArgs e)
        {
            this.Hide();
            Form1 p = new Form1();
            p.ShowDialog();
            Close();
        }

        private void veritabani_ayar_tab_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the settings form the same way as the other tabs: hide, modal dialog, then close.
        /// </summary>
        private void veritabani_ayar_tab_Click(object sender, EventArgs e)
        {
            this.Hide();
            veritabaniAyarForm p = new veritabaniAyarForm();
            p.ShowDialog();
            Close();
        }

        private void veritabani_ayar_label_Click(object sender, EventArgs e)
        {
            this.Hide();
            veritabaniAyarForm p = new veritabaniAyarForm();
            p.ShowDialog();
            Close();
        }

        /// <summary>
        /// Opens the service status form with the same hide, modal, close order.
        /// </summary>
        private void servis_durum_tab_Click(object sender, EventArgs e)
        {
            this.Hide();
            servisForm p = new servisForm();
            p.ShowDialog();
            Close();
        }

        private void servis_durum_label_Click(object sender, EventArgs e)
        {
            this.Hide();
            servisForm p = new servisForm();
            p.ShowDialog();
            Close();
        }

        /// <summary>
        /// Shows the spinner, then loads settings and the first page on a worker thread so the
        /// window stays responsive; the spinner is hidden on the UI thread once the task ends,
        /// whether or not the load worked.
        /// </summary>
        private async void esitlemeIslemForm_Load(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() =>
            {
                // Checks only whether a network interface is up; an unreachable server still gets
                // through and fails later inside the try.
                if (IsInternetConnected())
                {
                    try
                    {
                        if (File.Exists(info_dosya))
                        {
                            string jsonContent = File.ReadAllText(info_dosya);
                            Dictionary<int, List<Info>> data = JsonConvert.DeserializeObject<Dictionary<int, List<Info>>>(jsonContent);

                            // Every Info in every key is visited and each one overwrites the
                            // fields, so the last entry wins; with keys 1 and 2 holding one entry
                            // each, key 2's server and database are used.
                            foreach (KeyValuePair<int, List<Info>> kvp in data)
                            {
                                List<Info> infoList = kvp.Value;
                                foreach (Info info in infoList)
                                {
                                    vega_server = enc.DecryptString(info.vega_srv, sifre, iv);
                                    vega_database = enc.DecryptString(info.vega_dbs, sifre, iv);
                                    presta_server = enc.DecryptString(info.presta_srv, sifre, iv);
                                    presta_database = enc.DecryptString(info.presta_dbs, sifre, iv);
                                    presta_username = enc.DecryptString(info.presta_usr, sifre, iv);
                                    presta_password = enc.DecryptString(info.presta_psw, sifre, iv);
                                    servis_calisma_zaman = info.servis_calisma_zamani;
                                }
                            }
                            // The password is wrapped in single quotes inside the connection
                            // string; charset utf8mb4 keeps multi-byte product names intact.
                            connectionString = $"Server={presta_server};Database={presta_database};Uid={presta_username};Pwd='{presta_password}';charset=utf8mb4;";
                            // Runs on the worker thread; stok_cek queries here and uses Invoke
                            // only for the grid update.
                            stok_cek(connectionString, pageData1, pageNumber1);

                        }
                        else
                        {
                            // Without the settings file no connection string is built, so later
                            // queries run with an empty one.
                            MessageBox.Show("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.");
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    // With no network the form closes and the application exits; Invoke moves both
                    // calls onto the UI thread that owns the form.
                    MessageBox.Show("Lütfen internet bağlantınızı kontrol edin.");
                    Invoke(new Action(() =>
                    {
                        Close();
                        Application.Exit();
                    }));
                }
            });
            progressIndicator1.Visible = false;

        }
        /// <summary>
        /// Fetches one page for the current listeTuru and binds it. The nine string columns are
        /// added in a fixed order that later code relies on: indexes 0, 4 and 8 are hidden, and the
        /// context menu reads index 5 (VEGASTOKKODU).
        /// </summary>
        public void stok_cek(string con_string, int pageData, int pageNumber)
        {
            // Reset first so that a query returning no rows leaves the totals at "0" instead of
            // the previous list's numbers.
            totalPage = "0";
            totalRow = "0";
            // The method works only on the values passed in and never moves the form's pager.

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("PRESTAID", typeof(string));
            dataTable.Columns.Add("PRESTASTOKADI", typeof(string));
            dataTable.Columns.Add("PRESTASTOKKODU", typeof(string));
            dataTable.Columns.Add("PRESTAKALANMIKTAR", typeof(string));
            dataTable.Columns.Add("VEGAID", typeof(string));
            dataTable.Columns.Add("VEGASTOKKODU", typeof(string));
            dataTable.Columns.Add("VEGAMALCINSI", typeof(string));
            dataTable.Columns.Add("ESITLEMETRH", typeof(string));
            dataTable.Columns.Add("ESITLENMEID", typeof(string));
            using MySqlConnection conn = new MySqlConnection(con_string);

            // Rows to skip; page 3 with 50 per page gives (3 - 1) * 50 = 100, so rows 101 to 150
            // are returned.
            int offset = (pageNumber - 1) * pageData;

            string query = "";
            // All products: each ps_product row is left-joined to its link row by reference =
            // presta_stok_kodu, to its language 10 name and to its base stock row
            // (id_product_attribute 0). The CROSS JOIN subquery counts the same join once and
            // attaches TotalRowCount and TotalPages = CEILING(count / @p3) to every row; 120 rows
            // at 50 per page gives 3. With ORDER BY add_time DESC, MySQL sorts NULLs lowest, so
            // unmatched products come after the matched ones.
            if(listeTuru == 0)
            {
                query = @"SELECT ve.id,ve.presta_stok_kodu,ve.vega_stok_id,ve.vega_stokkodu,ve.vega_mal_cinsi,ve.add_time,p.id_product,p.reference,l.name, psa.quantity,TotalRowCount,TotalPages 
				FROM ps_product p 
                LEFT JOIN vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference 
                LEFT JOIN ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                LEFT JOIN ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0 
                CROSS JOIN(SELECT COUNT(*) AS TotalRowCount, CEILING(CAST(COUNT(*) AS DECIMAL) / @p3) AS TotalPages 
                FROM ps_product p 
                LEFT JOIN vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference  
                LEFT JOIN ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                LEFT JOIN ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0 ) AS page_info
                ORDER BY ve.add_time DESC LIMIT @p1 OFFSET @p2;";
            }
            else if (listeTuru == 1)
            {
                // Matched only: starts from vega_esitlenen_urunler, so every row is a link.
                // p.id_product is not selected here, so the id_product read later comes from the
                // link table's own column in ve.*.
                query = "SELECT ve.*,p.reference,l.name, psa.quantity,TotalRowCount,TotalPages FROM vega_esitlenen_urunler ve LEFT JOIN ps_product p ON ve.presta_stok_kodu = p.reference LEFT JOIN ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 LEFT JOIN ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0 CROSS JOIN( SELECT COUNT(*) AS TotalRowCount, CEILING(CAST(COUNT(*) AS DECIMAL) / @p3) AS TotalPages FROM vega_esitlenen_urunler ve LEFT JOIN ps_product p ON ve.presta_stok_kodu = p.reference LEFT JOIN ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 LEFT JOIN ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0 ) AS page_info ORDER BY ve.add_time DESC LIMIT @p1 OFFSET @p2; ";
            }
            else if(listeTuru == 2)
            {
                // Unmatched only: the same join as list 0, with ve.id IS NULL both in the count
                // and in the outer query, so the page total counts only products that have no link
                // row.
                query = @"SELECT ve.id,ve.presta_stok_kodu,ve.vega_stok_id,ve.vega_stokkodu,ve.vega_mal_cinsi,ve.add_time,p.id_product,p.reference,l.name, psa.quantity,TotalRowCount,TotalPages 
				FROM ps_product p 
                LEFT JOIN vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference 
                LEFT JOIN ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                LEFT JOIN ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0 
                CROSS JOIN(SELECT COUNT(*) AS TotalRowCount, CEILING(CAST(COUNT(*) AS DECIMAL) / @p3) AS TotalPages 
                FROM ps_product p 
                LEFT JOIN vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference  
                LEFT JOIN ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                LEFT JOIN ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0 WHERE ve.id IS NULL ) AS page_info 
                WHERE ve.id IS NULL
                ORDER BY ve.add_time DESC LIMIT @p1 OFFSET @p2;";
            }
            
            // @p1 is LIMIT, @p2 is OFFSET and @p3 is the divisor for TotalPages; @p1 and @p3 both
            // take the page size so that the page count matches the page length.
            MySqlCommand cmd = new MySqlCommand(query, conn);
            cmd.Parameters.AddWithValue("@p1", pageData); // Kaç kayıt gösterilecek.
            cmd.Parameters.AddWithValue("@p2", offset); // Kaçıncı kayıt gösterimi devam edecek.
            cmd.Parameters.AddWithValue("@p3", pageData); // Kaç kayıt gösterilecek.
            conn.Open();
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                // Zero rows leaves the table empty and the totals at "0"; the grid is still
                // rebound below so the old page disappears.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        string PRESTAID = reader["id_product"].ToString();
                        string PRESTASTOKADI = reader["name"].ToString();
                        string PRESTASTOKKODU = reader["reference"].ToString();
                        string PRESTAKALANMIKTAR = reader["quantity"].ToString();
                        string VEGAID = reader["vega_stok_id"].ToString();
                        string VEGASTOKKODU = reader["vega_stokkodu"].ToString();
                        string VEGAMALCINSI = reader["vega_mal_cinsi"].ToString();
                        string ESITLEMETRH = reader["add_time"].ToString();
                        string ESITLENMEID = reader["id"].ToString();
                        // Every row carries the same totals, so reading them on each row only
                        // keeps the last copy.
                        totalPage = reader["TotalPages"].ToString();
                        totalRow = reader["TotalRowCount"].ToString();
                        dataTable.Rows.Add(PRESTAID, PRESTASTOKADI, PRESTASTOKKODU, PRESTAKALANMIKTAR, VEGAID,VEGASTOKKODU,VEGAMALCINSI,ESITLEMETRH,ESITLENMEID);
                    }
                }
                // Kept in a field so the UI-thread delegate binds this table; Invoke blocks the
                // worker until the rebind finishes.
                dt = dataTable;
                this.Invoke(new Action(() =>
                {
                    // Unbinding before clearing rows and columns lets binding rebuild the columns
                    // from the new table, so the indexes below always match the column order
                    // above.
                    stok_datagrid.DataSource = null;
                    stok_datagrid.Rows.Clear();
                    stok_datagrid.Columns.Clear();
                    stok_datagrid.DataSource = dt;

                    stok_datagrid.AutoGenerateColumns = true;
                    // Hides PRESTAID, VEGAID and ESITLENMEID by index; they stay readable by name
                    // for the menu handlers.
                    stok_datagrid.Columns[0].Visible = false;
                    stok_datagrid.Columns[4].Visible = false;
                    stok_datagrid.Columns[8].Visible = false;
                    stok_datagrid.ReadOnly = true;
                    stok_datagrid.AllowUserToDeleteRows = false;
                    stok_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    var headerStyle = new DataGridViewCellStyle(stok_datagrid.ColumnHeadersDefaultCellStyle);
                    headerStyle.Font = new System.Drawing.Font("Tahoma", 10.0f, FontStyle.Bold);
                    stok_datagrid.ColumnHeadersDefaultCellStyle = headerStyle;

                    stok_datagrid.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 10.0F);
                    stok_datagrid.MultiSelect = false;
                    stok_datagrid.VirtualMode = true;
                    stok_datagrid.EnableHeadersVisualStyles = false;
                    stok_datagrid.DoubleBuffered(true);
                    stok_datagrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
                    stok_datagrid.RowHeadersVisible = false;
                    // Reattached on every rebind, so the row menu stays on the grid after each
                    // reload.
                    stok_datagrid.ContextMenuStrip = contextMenu;

                    // Example: page 2 of 60 rows with 50 per page shows "51 - 60".
                    sayfa_info.Text = "Sayfa " + pageNumber.ToString() + " / " + totalPage;
                    int start_index = (pageNumber - 1) * pageData + 1;
                    // Clamps the last row to the total; page 2 of 60 rows ends at min(100, 60) =
                    // 60, and an empty result gives 1 - 0.
                    int end_index = Math.Min(pageNumber * pageData, Convert.ToInt32(totalRow));
                    sayfa_kayit_info.Text = "Toplam " + totalRow + " kayıttan " + start_index.ToString() + " - " + end_index.ToString() + " arasındaki kayıtlar listeleniyor";

                }));
            }

            conn.Close();
        }
        /// <summary>
        /// Filtered fetch: builds the same columns and binding as stok_cek, but every query keeps
        /// only rows where any of seven columns contains the text, and the count subquery repeats
        /// the filter so totals describe the filtered set.
        /// </summary>
        private void stok_cek_search(string con_string, int pageData, int pageNumber, string search)
        {
            totalPage = "0";
            totalRow = "0";

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("PRESTAID", typeof(string));
            dataTable.Columns.Add("PRESTASTOKADI", typeof(string));
            dataTable.Columns.Add("PRESTASTOKKODU", typeof(string));
            dataTable.Columns.Add("PRESTAKALANMIKTAR", typeof(string));
            dataTable.Columns.Add("VEGAID", typeof(string));
            dataTable.Columns.Add("VEGASTOKKODU", typeof(string));
            dataTable.Columns.Add("VEGAMALCINSI", typeof(string));
            dataTable.Columns.Add("ESITLEMETRH", typeof(string));
            dataTable.Columns.Add("ESITLENMEID", typeof(string));
            using MySqlConnection conn = new MySqlConnection(con_string);

            int offset = (pageNumber - 1) * pageData;

            string query = "";

            if (listeTuru == 0)
            {
                // All products filtered. LIKE compares numeric columns such as quantity and
                // id_product as text, so typing 5 also matches a quantity of 15. For unmatched
                // products the ve columns are NULL and their LIKE terms never match, so only
                // product fields can select them.
                query = @"
                SELECT
                    ve.id,ve.presta_stok_kodu,ve.vega_stok_id,ve.vega_stokkodu,ve.vega_mal_cinsi,ve.add_time,p.id_product,p.reference,l.name, psa.quantity,TotalRowCount,TotalPages 
                FROM
                    ps_product p
                LEFT JOIN
                    vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference
                LEFT JOIN
                    ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                LEFT JOIN
                    ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0,
                    (
                        SELECT
                            COUNT(*) AS TotalRowCount,
                            CEILING(CAST(COUNT(*) AS DECIMAL) / @p3) AS TotalPages
                        FROM
                            ps_product p
                        LEFT JOIN
                            vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference
                        LEFT JOIN
                            ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                        LEFT JOIN
                            ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0
                        WHERE
                            ve.vega_stok_id LIKE CONCAT('%', @search, '%') OR
                            ve.vega_stokkodu LIKE CONCAT('%', @search, '%') OR
                            ve.vega_mal_cinsi LIKE CONCAT('%', @search, '%') OR
                            p.id_product LIKE CONCAT('%', @search, '%') OR
                            p.reference LIKE CONCAT('%', @search, '%') OR
                            l.name LIKE CONCAT('%', @search, '%') OR
                            psa.quantity LIKE CONCAT('%', @search, '%')
                    ) AS page_info
                WHERE
                    ve.vega_stok_id LIKE CONCAT('%', @search, '%') OR
                    ve.vega_stokkodu LIKE CONCAT('%', @search, '%') OR
                    ve.vega_mal_cinsi LIKE CONCAT('%', @search, '%') OR
                    p.id_product LIKE CONCAT('%', @search, '%') OR
                    p.reference LIKE CONCAT('%', @search, '%') OR
                    l.name LIKE CONCAT('%', @search, '%') OR
                    psa.quantity LIKE CONCAT('%', @search, '%')
                ORDER BY
                    ve.add_time DESC
                LIMIT
                    @p1 OFFSET @p2;";
            }
            else if (listeTuru == 1)
            {
                // Matched rows filtered; the id term here tests the link table's ve.id_product
                // instead of p.id_product.
                query = @"
                SELECT
                    ve.*,p.reference,l.name, psa.quantity,TotalRowCount,TotalPages
                FROM
                    vega_esitlenen_urunler ve
                LEFT JOIN
                    ps_product p ON ve.presta_stok_kodu = p.reference
                LEFT JOIN
                    ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                LEFT JOIN
                    ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0,
                    (
                        SELECT
                            COUNT(*) AS TotalRowCount,
                            CEILING(CAST(COUNT(*) AS DECIMAL) / @p3) AS TotalPages
                        FROM
                            vega_esitlenen_urunler ve
                        LEFT JOIN
                            ps_product p ON ve.presta_stok_kodu = p.reference
                        LEFT JOIN
                            ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                        LEFT JOIN
                            ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0
                        WHERE
                            ve.vega_stok_id LIKE CONCAT('%', @search, '%') OR
                            ve.vega_stokkodu LIKE CONCAT('%', @search, '%') OR
                            ve.vega_mal_cinsi LIKE CONCAT('%', @search, '%') OR
                            ve.id_product LIKE CONCAT('%', @search, '%') OR
                            p.reference LIKE CONCAT('%', @search, '%') OR
                            l.name LIKE CONCAT('%', @search, '%') OR
                            psa.quantity LIKE CONCAT('%', @search, '%')
                    ) AS page_info
                WHERE
                    ve.vega_stok_id LIKE CONCAT('%', @search, '%') OR
                    ve.vega_stokkodu LIKE CONCAT('%', @search, '%') OR
                    ve.vega_mal_cinsi LIKE CONCAT('%', @search, '%') OR
                    ve.id_product LIKE CONCAT('%', @search, '%') OR
                    p.reference LIKE CONCAT('%', @search, '%') OR
                    l.name LIKE CONCAT('%', @search, '%') OR
                    psa.quantity LIKE CONCAT('%', @search, '%')
                ORDER BY
                    ve.add_time DESC
                LIMIT
                    @p1 OFFSET @p2;";
            }
            else if (listeTuru == 2)
            {
                // Unmatched products filtered; the LIKE terms are in parentheses so ve.id IS NULL
                // applies to all of them. Since ve columns are NULL here, only id, reference, name
                // and quantity can match.
                query = @"
                SELECT
                    ve.id,ve.presta_stok_kodu,ve.vega_stok_id,ve.vega_stokkodu,ve.vega_mal_cinsi,ve.add_time,p.id_product,p.reference,l.name, psa.quantity,TotalRowCount,TotalPages
                FROM
                    ps_product p
                LEFT JOIN
                    vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference
                LEFT JOIN
                    ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                LEFT JOIN
                    ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0,
                    (
                        SELECT
                            COUNT(*) AS TotalRowCount,
                            CEILING(CAST(COUNT(*) AS DECIMAL) / @p3) AS TotalPages
                        FROM
                            ps_product p
                        LEFT JOIN
                            vega_esitlenen_urunler ve ON ve.presta_stok_kodu = p.reference
                        LEFT JOIN
                            ps_product_lang l ON p.id_product = l.id_product AND l.id_lang = 10 
                        LEFT JOIN
                            ps_stock_available psa ON p.id_product = psa.id_product AND psa.id_product_attribute = 0
                        WHERE
                            ve.id IS NULL AND ( 
                            ve.vega_stok_id LIKE CONCAT('%', @search, '%') OR
                            ve.vega_stokkodu LIKE CONCAT('%', @search, '%') OR
                            ve.vega_mal_cinsi LIKE CONCAT('%', @search, '%') OR
                            p.id_product LIKE CONCAT('%', @search, '%') OR
                            p.reference LIKE CONCAT('%', @search, '%') OR
                            l.name LIKE CONCAT('%', @search, '%') OR
                            psa.quantity LIKE CONCAT('%', @search, '%') )
                    ) AS page_info
                WHERE
                    ve.id IS NULL AND (
                    ve.vega_stok_id LIKE CONCAT('%', @search, '%') OR
                    ve.vega_stokkodu LIKE CONCAT('%', @search, '%') OR
                    ve.vega_mal_cinsi LIKE CONCAT('%', @search, '%') OR
                    p.id_product LIKE CONCAT('%', @search, '%') OR
                    p.reference LIKE CONCAT('%', @search, '%') OR
                    l.name LIKE CONCAT('%', @search, '%') OR
                    psa.quantity LIKE CONCAT('%', @search, '%') )
                ORDER BY
                    ve.add_time DESC
                LIMIT
                    @p1 OFFSET @p2;";
            }
            

            MySqlCommand cmd = new MySqlCommand(query, conn);
            cmd.Parameters.AddWithValue("@p1", pageData); // Kaç kayıt gösterilecek.
            cmd.Parameters.AddWithValue("@p2", offset); // Kaçıncı kayıt gösterimi devam edecek.
            cmd.Parameters.AddWithValue("@p3", pageData); // Kaç kayıt gösterilecek.
            // The text goes in as a parameter inside CONCAT('%', @search, '%'), so a % or _ the
            // user types still acts as a LIKE wildcard.
            cmd.Parameters.AddWithValue("@search", search);
            conn.Open();
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        string PRESTAID = reader["id_product"].ToString();
                        string PRESTASTOKADI = reader["name"].ToString();
                        string PRESTASTOKKODU = reader["reference"].ToString();
                        string PRESTAKALANMIKTAR = reader["quantity"].ToString();
                        string VEGAID = reader["vega_stok_id"].ToString();
                        string VEGASTOKKODU = reader["vega_stokkodu"].ToString();
                        string VEGAMALCINSI = reader["vega_mal_cinsi"].ToString();
                        string ESITLEMETRH = reader["add_time"].ToString();
                        string ESITLENMEID = reader["id"].ToString();

                        totalPage = reader["TotalPages"].ToString();
                        totalRow = reader["TotalRowCount"].ToString();
                        dataTable.Rows.Add(PRESTAID, PRESTASTOKADI, PRESTASTOKKODU, PRESTAKALANMIKTAR, VEGAID, VEGASTOKKODU, VEGAMALCINSI, ESITLEMETRH, ESITLENMEID);
                    }
                }
                // Same hand-off as stok_cek: table kept in dt, then bound on the UI thread while
                // the worker waits.
                dt = dataTable;
                this.Invoke(new Action(() =>
                {
                    stok_datagrid.DataSource = null;
                    stok_datagrid.Rows.Clear();
                    stok_datagrid.Columns.Clear();
                    stok_datagrid.DataSource = dt;

                    stok_datagrid.AutoGenerateColumns = true;
                    stok_datagrid.Columns[0].Visible = false;
                    stok_datagrid.Columns[4].Visible = false;
                    stok_datagrid.Columns[8].Visible = false;
                    stok_datagrid.ReadOnly = true;
                    stok_datagrid.AllowUserToDeleteRows = false;
                    stok_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    var headerStyle = new DataGridViewCellStyle(stok_datagrid.ColumnHeadersDefaultCellStyle);
                    headerStyle.Font = new System.Drawing.Font("Tahoma", 10.0f, FontStyle.Bold);
                    stok_datagrid.ColumnHeadersDefaultCellStyle = headerStyle;

                    stok_datagrid.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 10.0F);
                    stok_datagrid.MultiSelect = false;
                    stok_datagrid.VirtualMode = true;
                    stok_datagrid.EnableHeadersVisualStyles = false;
                    stok_datagrid.DoubleBuffered(true);
                    stok_datagrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
                    stok_datagrid.RowHeadersVisible = false;
                    stok_datagrid.ContextMenuStrip = contextMenu;

                    // Page text comes from the search pager fields and not from the parameters;
                    // every caller in this form passes those same fields, so the two agree.
                    sayfa_info.Text = "Sayfa " + pageNumber1Search.ToString() + " / " + totalPage;
                    int start_index = (pageNumber1Search - 1) * pageData1Search + 1;
                    int end_index = Math.Min(pageNumber1Search * pageData1Search, Convert.ToInt32(totalRow));
                    sayfa_kayit_info.Text = "Toplam " + totalRow + " kayıttan " + start_index.ToString() + " - " + end_index.ToString() + " arasındaki kayıtlar listeleniyor";

                }));
            }

            conn.Close();
        }
        /// <summary>
        /// Answers from local adapters only; NetworkInterface.GetIsNetworkAvailable is true when
        /// any interface other than loopback or tunnel is up.
        /// </summary>
        public static bool IsInternetConnected()
        {
            NetworkChange.NetworkAvailabilityChanged += (sender, args) =>
            {
                if (args.IsAvailable)
                {

                }
                else
                {

                }
            };
            return NetworkInterface.GetIsNetworkAvailable();
        }
        /// <summary>
        /// Runs a query on every keystroke, from the first search page. Clearing the box puts both
        /// pagers back to page 1 with 50 rows.
        /// </summary>
        private async void stok_ara_TextChanged(object sender, EventArgs e)
        {
            int arama = ++aramaSayaci;
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.Color.White;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;

            await Task.Run(() => //don't hanging the main thread.
            {
                try
                {
                    string search = stok_ara.Text;
                    pageNumber1Search = 1;
                    // Clearing the box resets both pagers, but the search query still runs, with
                    // an empty pattern that matches any non-NULL value.
                    if(search == "")
                    {
                        pageData1Search = 50;
                        pageNumber1Search = 1;

                        pageData1 = 50;
                        pageNumber1 = 1;
                    }
                    // With three quick keystrokes numbered 1, 2 and 3, if search 1 holds the lock,
                    // search 2 waits, then sees the counter at 3 and skips; only search 3 runs
                    // after it.
                    lock (aramaKilidi)
                    {
                        if (arama == aramaSayaci) stok_cek_search(connectionString, pageData1Search, pageNumber1Search, search);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
        }

        /// <summary>
        /// Next-page arrow; a non-empty search box sends it down the filtered path with the search
        /// pager, otherwise down the plain list.
        /// </summary>
        private async void pictureBox1_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.Color.White;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() => //don't hanging the main thread.
            {
                try
                {
                    if (stok_ara.Text != "")
                    {
                        // Moves forward only until the last page reported by the previous query,
                        // and not at all when it found no rows. totalPage is shared by the list and
                        // search paths, so it reflects whichever ran last.
                        if (pageNumber1Search < Convert.ToInt32(totalPage))
                        {
                            pageNumber1Search++;
                        }
                        stok_cek_search(connectionString, pageData1Search, pageNumber1Search, stok_ara.Text);
                    }
                    else
                    {
                        // With totalPage "3" and page 3 shown, the number stays at 3 and the same
                        // page is fetched again.
                        if (pageNumber1 < Convert.ToInt32(totalPage))
                        {
                            pageNumber1++;
                        }
                        stok_cek(connectionString, pageData1, pageNumber1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
        }

        /// <summary>
        /// Previous-page arrow; the page number never drops below 1, and the current page is
        /// fetched again even when nothing changes.
        /// </summary>
        private async void pictureBox2_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.Color.White;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() => //don't hanging the main thread.
            {
                try
                {
                    if (stok_ara.Text != "")
                    {
                        if (pageNumber1Search != 1)
                        {
                            pageNumber1Search--;
                        }
                        stok_cek_search(connectionString, pageData1Search, pageNumber1Search, stok_ara.Text);
                    }
                    else
                    {
                        if (pageNumber1 != 1)
                        {
                            pageNumber1--;
                        }
                        stok_cek(connectionString, pageData1, pageNumber1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
        }

        /// <summary>
        /// Asks for confirmation, then opens the manual sync form modally; the grid is not reloaded
        /// after it closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Listenizdeki eşleştirilen ürünlerin stok sayıları eşitlenecektir. Onaylıyor musunuz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
            {
                manuelUrunEsitleForm manuel = new manuelUrunEsitleForm();
                manuel.ShowDialog();
            }
            
        }

        /// <summary>
        /// Refresh: resets both pagers to page 1 with 50 rows and reloads the plain list for the
        /// current listeTuru, even when the search box has text. No try surrounds the fetch, so a
        /// query exception is rethrown at the await.
        /// </summary>
        private async void pictureBox3_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() => //don't hanging the main thread.
            {
                pageData1Search = 50;
                pageNumber1Search = 1;

                pageData1 = 50;
                pageNumber1 = 1;
                stok_cek(connectionString, pageData1, pageNumber1);
            });
            progressIndicator1.Visible = false;
        }

        private void stok_datagrid_MouseClick(object sender, MouseEventArgs e)
        {
            
        }
        /// <summary>
        /// Unmatched list: listeTuru must change before stok_cek, since that field picks the query;
        /// both pagers restart at page 1.
        /// </summary>
        private async void eslestirilmeyen_presta_urunleri_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() => //don't hanging the main thread.
            {
                pageData1Search = 50;
                pageNumber1Search = 1;

                pageData1 = 50;
                pageNumber1 = 1;
                listeTuru = 2;
                stok_cek(connectionString, pageData1, pageNumber1);
            });
            progressIndicator1.Visible = false;
        }

        /// <summary>
        /// Full product list: sets listeTuru 0 before fetching page 1.
        /// </summary>
        private async void tum_presta_urunleri_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() => //don't hanging the main thread.
            {
                pageData1Search = 50;
                pageNumber1Search = 1;

                pageData1 = 50;
                pageNumber1 = 1;
                listeTuru = 0;
                stok_cek(connectionString, pageData1, pageNumber1);
            });
            progressIndicator1.Visible = false;
        }

        /// <summary>
        /// Matched list: sets listeTuru 1 before fetching page 1.
        /// </summary>
        private async void eslestirilen_presta_urunleri_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() => //don't hanging the main thread.
            {
                pageData1Search = 50;
                pageNumber1Search = 1;

                pageData1 = 50;
                pageNumber1 = 1;
                listeTuru = 1;
                stok_cek(connectionString, pageData1, pageNumber1);
            });
            progressIndicator1.Visible = false;
        }

        /// <summary>
        /// Paints matched rows, those with a Vega stock code, green with white text, and resets the
        /// others to the grid defaults; the colour is set on every paint because rows are rebuilt
        /// on each reload.
        /// </summary>
        private void stok_datagrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex < stok_datagrid.Rows.Count)
            {
                // Use the event to check the current row value.
                DataGridViewRow row = stok_datagrid.Rows[e.RowIndex];

                string VEGASTOKKODU = "";
                if (row.Cells["VEGASTOKKODU"].Value != null)
                {
                    //If you have null values in some cells, you will get exception.
                    VEGASTOKKODU = row.Cells["VEGASTOKKODU"].Value.ToString();
                }
                if (VEGASTOKKODU != "")
                {
                    row.DefaultCellStyle.BackColor = Color.Green;
                    row.DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = stok_datagrid.DefaultCellStyle.BackColor;
                    row.DefaultCellStyle.ForeColor = stok_datagrid.DefaultCellStyle.ForeColor;
                }
            }
        }
        /// <summary>
        /// Builds the two-item row menu; the items are given names so contextMenu_Opening can fetch
        /// them by key to show one and hide the other.
        /// </summary>
        private void InitializeContextMenu()
        {
            contextMenu = new ContextMenuStrip();

            System.Windows.Forms.ToolStripMenuItem EslestirItem = new System.Windows.Forms.ToolStripMenuItem("Eşleştir");
            System.Windows.Forms.ToolStripMenuItem EslesmeSil = new System.Windows.Forms.ToolStripMenuItem("Eşleşmeyi Sil");

            EslestirItem.Click += new EventHandler(this.eslestirItem_Click);
            EslesmeSil.Click += new EventHandler(this.eslesmeSilItem_Click);

            contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);

            EslestirItem.Name = "eslestirItem";
            EslesmeSil.Name = "eslesmeSilItem";

            contextMenu.Items.Add(EslestirItem);
            contextMenu.Items.Add(EslesmeSil);
        }
        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty list, such as a search with no results, has no row to act on.
            if (stok_datagrid.SelectedCells.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            // The first selected cell gives the row; a right-click has already selected the row
            // under the pointer in stok_datagrid_MouseDown.
            int targetedRowIndex = stok_datagrid.SelectedCells[0].RowIndex;
            if (targetedRowIndex >= 0 && targetedRowIndex < stok_datagrid.Rows.Count)
            {
                stok_datagrid.ClearSelection();
                stok_datagrid.Rows[targetedRowIndex].Selected = true;
            }
            // Column 5 is VEGASTOKKODU; a non-empty code means the row is matched, so only delete
            // is offered, otherwise only match.
            object colCellValue = stok_datagrid.Rows[targetedRowIndex].Cells[5].Value;
            System.Windows.Forms.ToolStripMenuItem eslestirItem = (System.Windows.Forms.ToolStripMenuItem)contextMenu.Items["eslestirItem"];
            System.Windows.Forms.ToolStripMenuItem eslesmeSilItem = (System.Windows.Forms.ToolStripMenuItem)contextMenu.Items["eslesmeSilItem"];
            if (colCellValue != null)
            {
                string colCellValue1 = colCellValue.ToString();
                if (colCellValue1 != "") //Eşleşmiş ürün.
                {
                    eslestirItem.Enabled = false;
                    eslestirItem.Visible = false;
                    eslesmeSilItem.Enabled = true;
                    eslesmeSilItem.Visible = true;
                }
                else //Eşleşmemiş Ürün
                {
                    eslestirItem.Enabled = true;
                    eslestirItem.Visible = true;
                    eslesmeSilItem.Enabled = false;
                    eslesmeSilItem.Visible = false;
                }
            }
            else
            {
                eslestirItem.Enabled = true;
                eslestirItem.Visible = true;
                eslesmeSilItem.Enabled = false;
                eslesmeSilItem.Visible = false;
            }
        }
        /// <summary>
        /// Opens the Vega matching dialog for the selected row, passing its Presta product id as an
        /// int and its reference; the grid is not reloaded afterward.
        /// </summary>
        private void eslestirItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = contextMenu.SourceControl as DataGridView;
            DataGridViewRow selectedRow = dgv.SelectedRows[0];
            // A row whose cells are all blank has nothing to match, so the user gets a warning
            // instead.
            bool isEmptyRow = IsRowEmpty(selectedRow);

            if (isEmptyRow)
            {
                MessageBox.Show("Lütfen Eşleştirilecek Ürünü Seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                int PRESTAID = Convert.ToInt32(selectedRow.Cells["PRESTAID"].Value.ToString());
                string PRESTASTOKKODU = selectedRow.Cells["PRESTASTOKKODU"].Value.ToString();
                vegaEslestirilecekUrunlerForm vegaEslestirilecekUrunlerForm = new vegaEslestirilecekUrunlerForm(PRESTAID, PRESTASTOKKODU);
                vegaEslestirilecekUrunlerForm.ShowDialog();
            }
            
        }
        /// <summary>
        /// Deletes a match: link id and Vega code are read on the UI thread before the worker
        /// starts, the user confirms, then the row is checked, deleted and dropped from
        /// eslestirilenStoklar.json, and the list reloads.
        /// </summary>
        private async void eslesmeSilItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = contextMenu.SourceControl as DataGridView;
            DataGridViewRow selectedRow = dgv.SelectedRows[0];
            bool isEmptyRow = IsRowEmpty(selectedRow);

            if (isEmptyRow)
            {
                MessageBox.Show("Lütfen Silinecek Ürünü Seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
				int eslesme_id = Convert.ToInt32(selectedRow.Cells["ESITLENMEID"].Value.ToString());
				string VEGASTOKKODU = selectedRow.Cells["VEGASTOKKODU"].Value.ToString();

				DialogResult result = MessageBox.Show("VEGA ve PRESTA tarafındaki bu eşleşmiş olan ürünleri birbirinden ayırmak istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result == DialogResult.Yes)
				{
					progressIndicator1.Visible = true;
					progressIndicator1.BackColor = System.Drawing.Color.White;
					progressIndicator1.P_AnimationColor = Color.White;
					progressIndicator1.P_BaseColor = Color.Gray;
					await Task.Run(() => //don't hanging the main thread.
					{
						try
						{
							using MySqlConnection conn = new MySqlConnection(connectionString);
							// Confirms the link row still exists; otherwise the user is told it
							// could not be found.
							string query_check = "SELECT * FROM vega_esitlenen_urunler WHERE id = @p1";
							MySqlCommand cmd_check = new MySqlCommand(query_check, conn);
							cmd_check.Parameters.AddWithValue("@p1", eslesme_id);
							conn.Open();
							using (MySqlDataReader reader = cmd_check.ExecuteReader())
							{
								if (reader.HasRows)
								{
									using MySqlConnection conn2 = new MySqlConnection(connectionString);
									string query_delete = "DELETE FROM vega_esitlenen_urunler WHERE id= @p1";
									MySqlCommand cmd = new MySqlCommand(query_delete, conn2);
									cmd.Parameters.AddWithValue("@p1", eslesme_id);
									conn2.Open();
									int rowsAffected = cmd.ExecuteNonQuery();
									conn2.Close();
									// Zero affected rows means no file update, no message and no
									// reload.
									if (rowsAffected > 0)
									{
										string eslestirilenStoklardosya = AppDomain.CurrentDomain.BaseDirectory + "\\eslestirilenStoklar.json";
										List<Product> products;
										// A missing file is read as an empty list, so nothing
										// matches and nothing is written.
										if (File.Exists(eslestirilenStoklardosya))
										{
											string jsonContent = File.ReadAllText(eslestirilenStoklardosya);
											products = JsonConvert.DeserializeObject<List<Product>>(jsonContent);
										}
										else
										{
											products = new List<Product>();
										}
										// Only the first entry whose StokKodu equals the Vega code
										// is removed; the file is rewritten only when one is
										// found.
										Product product = products.FirstOrDefault(p => p.StokKodu == VEGASTOKKODU);
										if (product != null)
										{
											// Listeden ürünü çıkar
											products.Remove(product);

											// JSON verisini düzenle
											string json = JsonConvert.SerializeObject(products, Newtonsoft.Json.Formatting.Indented);

											// JSON dosyasına yaz
											File.WriteAllText(eslestirilenStoklardosya, json);
										}
										MessageBox.Show("İlgili eşleşme başarıyla silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
										// Reload on the UI thread with listeTuru back at 0 and the
										// current plain page number; stok_cek's own Invoke then
										// runs directly because it is already on that thread.
										this.Invoke(new Action(() =>
										{
											listeTuru = 0;
											stok_cek(connectionString, pageData1, pageNumber1);
										}));
									}

								}
								else
								{
									MessageBox.Show("İlgili eşleşmeye ulaşılamadı.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							conn.Close();


						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					});
					progressIndicator1.Visible = false;
					progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
				}
			}
        }

        /// <summary>
        /// A right-click selects the row under the pointer before the menu opens, so the Opening
        /// and item handlers read that row; header or blank-area hits give RowIndex -1 and keep the
        /// selection.
        /// </summary>
        private void stok_datagrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hitTestInfo = stok_datagrid.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex >= 0)
                {
                    stok_datagrid.ClearSelection();
                    stok_datagrid.Rows[hitTestInfo.RowIndex].Selected = true;
                }

            }
        }

        /// <summary>
        /// Hover highlight: sets light blue on each cell's own Style, which takes priority over the
        /// row colour set in RowPrePaint.
        /// </summary>
        private void stok_datagrid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                foreach (DataGridViewCell cell in stok_datagrid.Rows[e.RowIndex].Cells)
                {
                    // Satırın üzerine gelindiğinde hover olayını gerçekleştir.
                    cell.Style.BackColor = System.Drawing.Color.FromArgb(198, 226, 255);
                }
            }

            // Satırın rengini fare hareket ettiğinde değiştir.

        }
        /// <summary>
        /// A row counts as empty only when every cell, hidden ones included, is null or an empty
        /// string.
        /// </summary>
        private bool IsRowEmpty(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    return false; // Satırda dolu hücre bulundu, boş değil.
                }
            }

            return true; // Satırda dolu hücre bulunamadı, boş satır.
        }
        /// <summary>
        /// Calls only the base method, which raises the Load event that esitlemeIslemForm_Load
        /// handles.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            
        }
        /// <summary>
        /// Reads the window's style word, clears the maximize-box bit and writes the word back; the
        /// window handle is created if it does not exist yet.
        /// </summary>
        private void DisableMaximizeButton()
        {
            IntPtr hwnd = this.Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);

            // Maximize düğmesi özelliğini kaldır
            style &= ~WS_MAXIMIZEBOX;

            SetWindowLong(hwnd, GWL_STYLE, style);
        }
        /// <summary>
        /// Undoes the hover highlight on every cell of the row, using the same matched-row test as
        /// RowPrePaint, because cell styles set on hover would otherwise override the row colour.
        /// Moving to another cell in the same row raises CellMouseMove again, which highlights it
        /// anew.
        /// </summary>
        private void stok_datagrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // DataGridView hücresinden fare ayrıldığında yapılacak olay kodu burada yazılır.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = stok_datagrid.Rows[e.RowIndex];
                string VEGASTOKKODU = "";
                if (row.Cells["VEGASTOKKODU"].Value != null)
                {
                    //If you have null values in some cells, you will get exception.
                    VEGASTOKKODU = row.Cells["VEGASTOKKODU"].Value.ToString();
                }
                foreach (DataGridViewCell cell in stok_datagrid.Rows[e.RowIndex].Cells)
                {
                    if (VEGASTOKKODU != "")
                    {
                        cell.Style.BackColor = System.Drawing.Color.Green;
                        cell.Style.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        cell.Style.BackColor = stok_datagrid.DefaultCellStyle.BackColor;
                        cell.Style.ForeColor = stok_datagrid.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }
    }
}
