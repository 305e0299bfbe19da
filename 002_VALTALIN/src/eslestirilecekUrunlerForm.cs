/*
 * Lists the shop's products page by page in a grid, filters them as the search box changes, and
 * links a chosen product to the stock item passed to the constructor. On load, connection settings
 * are read from info.json, decrypted and joined into connectionString, which every later query
 * reuses. Paging, searching and linking each run on a worker thread; the fetch methods fill a
 * DataTable and switch to the UI thread through Invoke to bind it and update the page labels. Rows
 * that carry a Vega stock code are painted green, and only the other rows offer the link menu
 * item, which calls eslestir, refreshes the open urunEsitleForm and closes this form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ReaLTaiizor.Controls;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;
using System.Net.NetworkInformation;

namespace VALTALIN
{
    public partial class eslestirilecekUrunlerForm : Form
    {
        /// <summary>
        /// Window-style imports that DisableMaximizeButton uses to read the style bits and write
        /// them back.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        private const int WS_SYSMENU = 0x00080000;
        /// <summary>
        /// The style bit that DisableMaximizeButton clears to remove the maximize button.
        /// </summary>
        private const int WS_MAXIMIZEBOX = 0x00010000;
        /// <summary>
        /// Builds the controls only. contextMenu stays null, so the grid gets no menu, and the link
        /// target stays 0 and empty.
        /// </summary>
        public eslestirilecekUrunlerForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The settings file sits next to the executable and holds the encrypted server, database,
        /// user and password values.
        /// </summary>
        string info_dosya = AppDomain.CurrentDomain.BaseDirectory + "\\info.json";
        AesEncrypt enc = new AesEncrypt();
        private static string password = "<ENCRYPTION_PASSWORD>";
        private static SHA256 mySHA256 = SHA256.Create();
        /// <summary>
        /// The 32-byte SHA-256 hash of the ASCII password, used as the key for every DecryptString
        /// call in the Load handler.
        /// </summary>
        byte[] sifre = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(password));
        /// <summary>
        /// Passed unchanged, together with sifre, to every DecryptString call.
        /// </summary>
        byte[] iv = new byte[16];
        /// <summary>
        /// Filled by the Load handler. Of these, only the presta_* values go into connectionString.
        /// </summary>
        string vega_server = "", vega_database = "", presta_server = "", presta_database = "", presta_username = "", presta_password = "", servis_calisma_zaman = "", sorgu = "";
        /// <summary>
        /// Stays empty until the Load handler has read info.json. Paging, searching and linking all
        /// pass it on, so they depend on Load having run first.
        /// </summary>
        string connectionString = "";
        /// <summary>
        /// Built by InitializeContextMenu and attached to the grid again each time a table is
        /// bound.
        /// </summary>
        ContextMenuStrip contextMenu;
        /// <summary>
        /// The table last bound to the grid. Both fetch methods replace it just before they bind.
        /// </summary>
        DataTable dt;
        urunEsitleForm urunEForm;
        /// <summary>
        /// Page size and 1-based page number for the unfiltered list. For example, page 3 at size
        /// 20 gives offset 40, which shows rows 41–60.
        /// </summary>
        int pageData1 = 20;
        int pageNumber1 = 1;
        /// <summary>
        /// Page size and page number for the filtered list. Every change to the search text sets
        /// the page back to 1.
        /// </summary>
        int pageData1Search = 20;
        int pageNumber1Search = 1;
        /// <summary>
        /// Kept as strings from the last row read. The unfiltered and the search listings share
        /// them, so the next-page bound always comes from whichever listing loaded last.
        /// </summary>
        string totalPage = "";
        string totalRow = "";
        // Counts the search box's changes; a search runs only while it is still the latest one, one at a time.
        int aramaSayaci = 0;
        /// <summary>
        /// Held around both the aramaSayaci check and the query, so a newer search's check waits
        /// until the running query has finished.
        /// </summary>
        readonly object aramaKilidi = new object();
        /// <summary>
        /// The stock item to be linked, as given to the constructor. eslestir stores these values
        /// as vega_stok_id, vega_stokkodu and vega_mal_cinsi.
        /// </summary>
        int esitlenecek_urun_idd = 0;
        string esitlenecek_stok_koduu = "";
        string esitlenecek_mal_cinsii = "";
        /// <summary>
        /// Shape of each entry in info.json. The file is a dictionary from an int to lists of
        /// these. The srv, dbs, usr and psw fields are decrypted, and servis_calisma_zamani is
        /// copied unchanged.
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
        /// One entry of eslestirilenStoklar.json. eslestir appends one entry, holding the Vega
        /// code, for each link that succeeds.
        /// </summary>
        private class Product
        {
            public string StokKodu { get; set; }

        }

        /// <summary>
        /// Stores the target stock item and builds contextMenu before Load binds any data, so each
        /// binding can attach the menu.
        /// </summary>
        public eslestirilecekUrunlerForm(int esitlenecek_urun_id,string esitlenecek_stok_kodu,string esitlenecek_mal_cinsi)
        {
            InitializeComponent();
            esitlenecek_urun_idd = esitlenecek_urun_id;
            esitlenecek_stok_koduu =esitlenecek_stok_kodu;
            esitlenecek_mal_cinsii = esitlenecek_mal_cinsi;
            urunEForm = new urunEsitleForm();
            InitializeContextMenu();
        }

        /// <summary>
        /// Shows the spinner, then on a worker thread checks the network, loads and decrypts the
        /// settings and fetches page 1. With no network it closes the form and exits the
        /// application.
        /// </summary>
        private async void eslestirilecekUrunlerForm_Load(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() =>
            {
                if (IsInternetConnected())
                {
                    try
                    {
                        if (File.Exists(info_dosya))
                        {
                            string json = File.ReadAllText(info_dosya);
                            // The outer keys are ignored; only the lists of entries are walked.
                            var fileInfos = JsonConvert.DeserializeObject<Dictionary<int, List<Info>>>(json);
                            // Each entry overwrites the fields, so when several entries exist, the
                            // last one read wins.
                            foreach (var kvp in fileInfos)
                            {
                                var infoList = kvp.Value;
                                foreach (var info in infoList)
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
                            // string, and utf8mb4 sets the client character set.
                            connectionString = "Server=" + presta_server + ";Database=" + presta_database + ";Uid=" + presta_username + ";Pwd='" + presta_password + "';charset=utf8mb4;";
                            // The first load uses pageData1 = 20 and pageNumber1 = 1.
                            presta_stok_cek(connectionString, pageData1, pageNumber1);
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

                }
                else
                {
                    MessageBox.Show("Lütfen internet bağlantınızı kontrol edin.");
                    // Close and Application.Exit must run on the UI thread, so they go through
                    // Invoke from the worker.
                    this.Invoke(new Action(() =>
                    {
                        Close();
                        Application.Exit();
                    }));
                }

            });
            // The code after await resumes on the UI thread, so the control can be changed
            // directly here.
            progressIndicator1.Visible = false;

        }

        /// <summary>
        /// Fetches one page of all products and binds it. Runs on a worker thread and touches
        /// controls only inside Invoke. Callers catch its exceptions.
        /// </summary>
        private void presta_stok_cek(string con_string, int pageData, int pageNumber)
        {

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("STOKADI", typeof(string));
            dt.Columns.Add("STOKKODU", typeof(string));
            dt.Columns.Add("KALAN MİKTAR", typeof(string));
            dt.Columns.Add("VEGASTOKKODU", typeof(string));
            using MySqlConnection con = new MySqlConnection(con_string);
            // Skips the earlier pages. For example, pageNumber 2 with pageData 20 gives offset 20,
            // so the rows start at 21.
            int offset = (pageNumber - 1) * pageData;
            // Each product is left-joined to its link row by reference, to its name in language 10
            // and to its base stock row (attribute 0). A cross join adds the total row count and
            // the page count, with @p3 as the page size: 45 rows / 20 = 2.25, CEILING gives 3.
            // Linked products come first, newest link first; unlinked rows have a NULL add_time,
            // which MySQL sorts last in descending order.
            string query = @"SELECT ve.id,ve.presta_stok_kodu,ve.vega_stok_id,ve.vega_stokkodu,ve.vega_mal_cinsi,ve.add_time,p.id_product,p.reference,l.name, psa.quantity,TotalRowCount,TotalPages 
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
            MySqlCommand command = new MySqlCommand(query, con);
            command.Parameters.AddWithValue("@p1", pageData);
            command.Parameters.AddWithValue("@p2", offset);
            command.Parameters.AddWithValue("@p3", pageData);
            con.Open();
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                // When the page returns no rows, the grid, this.dt and both labels keep their
                // earlier content.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        string id= reader["id_product"].ToString();
                        string stok_kodu = reader["reference"].ToString();
                        string stok_adi = reader["name"].ToString();
                        string stok_mik = reader["quantity"].ToString();
                        // For an unlinked product the column is DBNull, and ToString turns that
                        // into "". The painting and menu code relies on this "" value.
                        string vegastokkodu = reader["vega_stokkodu"].ToString();
                        // The cross join puts the same totals on every row, so any row gives the
                        // right values.
                        totalPage = reader["TotalPages"].ToString();
                        totalRow = reader["TotalRowCount"].ToString();
                        dt.Rows.Add(id,stok_adi, stok_kodu, stok_mik, vegastokkodu);
                    }
                    // Assigned before Invoke so that the UI lambda binds this table.
                    this.dt = dt;
                    this.Invoke(new Action(() =>
                    {
                        presta_stok_datagrid.DataSource = this.dt;
                        presta_stok_datagrid.AutoGenerateColumns = true;
                        presta_stok_datagrid.ReadOnly = true;
                        presta_stok_datagrid.AllowUserToDeleteRows = false;
                        presta_stok_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        DataGridViewCellStyle dcs = new DataGridViewCellStyle(presta_stok_datagrid.ColumnHeadersDefaultCellStyle);
                        dcs.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        presta_stok_datagrid.ColumnHeadersDefaultCellStyle = dcs;
                        presta_stok_datagrid.DefaultCellStyle.Font = new Font("Tahoma", 10);
                        presta_stok_datagrid.MultiSelect = false;
                        // Hides ID and VEGASTOKKODU. The link click and the painting still read
                        // them by index and by name.
                        presta_stok_datagrid.Columns[0].Visible = false;
                        presta_stok_datagrid.Columns[4].Visible = false;
                        presta_stok_datagrid.ContextMenuStrip = contextMenu;
                        presta_stok_datagrid.VirtualMode = true;
                        presta_stok_datagrid.EnableHeadersVisualStyles = false;
                        presta_stok_datagrid.DoubleBuffered(true);
                        presta_stok_datagrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
                        presta_stok_datagrid.RowHeadersVisible = false;
                        // Reads the pageNumber1 and pageData1 fields, not the parameters. Every
                        // caller passes those same fields.
                        sayfa_info.Text = "Sayfa " + pageNumber1.ToString() + " / " + totalPage;
                        int sayi_min = (pageNumber1 - 1) * pageData1 + 1;
                        // For example, with totalRow 45 and pages of 20: page 2 shows 21–40, and
                        // page 3 shows 41 to min(60, 45) = 45.
                        int sayi_max = Math.Min(pageNumber1 * pageData1, Convert.ToInt32(totalRow));
                        sayfa_kayit_info.Text = "Toplam " + totalRow + " kayıttan " + sayi_min.ToString() + " - " + sayi_max.ToString() + " arasındaki kayıtlar listeleniyor";
                    }));
                }
            }
            con.Close();
        }

        /// <summary>
        /// The search version of presta_stok_cek. It always binds, even when nothing matches.
        /// </summary>
        private void stok_cek_search(string con_string,int pageData,int pageNumber,string search)
        {
            // Reset first, so a search with no matches reports 0 rows and 0 pages instead of the
            // previous totals.
            totalPage = "0";
            totalRow = "0";
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("STOKADI", typeof(string));
            dt.Columns.Add("STOKKODU", typeof(string));
            dt.Columns.Add("KALAN MİKTAR", typeof(string));
            dt.Columns.Add("VEGASTOKKODU", typeof(string));
            using MySqlConnection con = new MySqlConnection(con_string);
            int offset = (pageNumber - 1) * pageData;
            // Same joins as the unfiltered query. A row is kept when the reference, name or
            // quantity contains the text. The comma join with page_info acts as a cross join, and
            // page_info repeats the same filter so the count matches the rows returned.
            string query = @"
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
                            p.reference LIKE CONCAT('%', @search, '%') OR
                            l.name LIKE CONCAT('%', @search, '%') OR
                            psa.quantity LIKE CONCAT('%', @search, '%')
                    ) AS page_info
                WHERE
                    p.reference LIKE CONCAT('%', @search, '%') OR
                    l.name LIKE CONCAT('%', @search, '%') OR
                    psa.quantity LIKE CONCAT('%', @search, '%')
                ORDER BY
                    ve.add_time DESC
                LIMIT
                    @p1 OFFSET @p2;";
            MySqlCommand command = new MySqlCommand(query, con);
            command.Parameters.AddWithValue("@p1", pageData);
            command.Parameters.AddWithValue("@p2", offset);
            command.Parameters.AddWithValue("@p3", pageData);
            // The text is sent as a parameter. Any % or _ in it still act as LIKE wildcards once
            // CONCAT wraps it in %.
            command.Parameters.AddWithValue("@search", search);
            con.Open();
            using (MySqlDataReader reader = command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        string id = reader["id_product"].ToString();
                        string stok_kodu = reader["reference"].ToString();
                        string stok_adi = reader["name"].ToString();
                        string stok_mik = reader["quantity"].ToString();
                        string vegastokkodu = reader["vega_stokkodu"].ToString();
                        totalPage = reader["TotalPages"].ToString();
                        totalRow = reader["TotalRowCount"].ToString();
                        dt.Rows.Add(id, stok_adi, stok_kodu, stok_mik, vegastokkodu);
                    }
                }
                // Outside the HasRows check, so an empty result clears the grid. With totalRow
                // "0", the label reads 1 - min(20, 0) = 0.
                this.dt = dt;
                this.Invoke(new Action(() =>
                {
                    presta_stok_datagrid.DataSource = this.dt;
                    presta_stok_datagrid.AutoGenerateColumns = true;
                    presta_stok_datagrid.ReadOnly = true;
                    presta_stok_datagrid.AllowUserToDeleteRows = false;
                    presta_stok_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    DataGridViewCellStyle dcs = new DataGridViewCellStyle(presta_stok_datagrid.ColumnHeadersDefaultCellStyle);
                    dcs.Font = new Font("Tahoma", 10, FontStyle.Bold);
                    presta_stok_datagrid.ColumnHeadersDefaultCellStyle = dcs;
                    presta_stok_datagrid.DefaultCellStyle.Font = new Font("Tahoma", 10);
                    presta_stok_datagrid.MultiSelect = false;
                    presta_stok_datagrid.VirtualMode = true;
                    presta_stok_datagrid.EnableHeadersVisualStyles = false;
                    presta_stok_datagrid.DoubleBuffered(true);
                    presta_stok_datagrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
                    presta_stok_datagrid.RowHeadersVisible = false;
                    presta_stok_datagrid.Columns[0].Visible = false;
                    presta_stok_datagrid.Columns[4].Visible = false;
                    presta_stok_datagrid.ContextMenuStrip = contextMenu;
                    // Uses the search paging fields, because the caller passed those in.
                    sayfa_info.Text = "Sayfa " + pageNumber1Search.ToString() + " / " + totalPage;
                    int sayi_min = (pageNumber1Search - 1) * pageData1Search + 1;
                    int sayi_max = Math.Min(pageNumber1Search * pageData1Search, Convert.ToInt32(totalRow));
                    sayfa_kayit_info.Text = "Toplam " + totalRow + " kayıttan " + sayi_min.ToString() + " - " + sayi_max.ToString() + " arasındaki kayıtlar listeleniyor";
                }));
            }
            con.Close();
        }
        /// <summary>
        /// Returns NetworkInterface.GetIsNetworkAvailable(), which reports whether any network
        /// interface is up, not whether a given server can be reached.
        /// </summary>
        public static bool IsInternetConnected()
        {
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler((sender, args) =>
            {
                if (args.IsAvailable)
                {
                }
                else
                {
                }
            });
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Moves to the next page of the search list when the box has text, otherwise of the full
        /// list. At the last page the number stays the same and that page is fetched again.
        /// </summary>
        private async void pictureBox1_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = Color.White;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() =>
            {
                try
                {
                    if (stok_ara.Text != "")
                    {
                        // Before any page has loaded, totalPage is "", so Convert throws and the
                        // error is shown by the catch below.
                        if (pageNumber1Search < Convert.ToInt32(totalPage))
                        {
                            pageNumber1Search += 1;
                        }
                        stok_cek_search(connectionString, pageData1Search, pageNumber1Search, stok_ara.Text);
                    }
                    else
                    {
                        if (pageNumber1 < Convert.ToInt32(totalPage))
                        {
                            pageNumber1 += 1;
                        }
                        presta_stok_cek(connectionString, pageData1, pageNumber1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
            progressIndicator1.BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>
        /// Moves to the previous page of whichever list is active. Page 1 stays at 1 and is fetched
        /// again.
        /// </summary>
        private async void pictureBox2_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible= true;
            progressIndicator1.BackColor = Color.White;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() =>
            {
                try
                {
                    if (stok_ara.Text != "")
                    {
                        if (pageNumber1Search != 1)
                        {
                            pageNumber1Search -= 1;
                        }
                        stok_cek_search(connectionString, pageData1Search, pageNumber1Search, stok_ara.Text);
                    }
                    else
                    {
                        if (pageNumber1 != 1)
                        {
                            pageNumber1 -= 1;
                        }
                        presta_stok_cek(connectionString, pageData1, pageNumber1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
            progressIndicator1.BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>
        /// Runs a search from page 1 for the current text. Each change takes a new aramaSayaci
        /// number, so only the latest search actually queries.
        /// </summary>
        private async void stok_ara_TextChanged(object sender, EventArgs e)
        {
            int arama = ++aramaSayaci;
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = Color.White;
            progressIndicator1.P_AnimationColor = Color.White;
            progressIndicator1.P_BaseColor = Color.Gray;
            await Task.Run(() =>
            {
                try
                {
                    string aranan = stok_ara.Text;
                    pageNumber1Search = 1;
                    // Clearing the box resets both pagers to 20 rows, page 1. The empty search
                    // that follows matches every product whose reference, name or quantity is
                    // non-null.
                    if (aranan == "")
                    {
                        pageData1Search = 20;
                        pageNumber1Search = 1;
                        pageData1 = 20;
                        pageNumber1 = 1;
                    }
                    lock (aramaKilidi)
                    {
                        // For example, typing "a" then "b" quickly: the first task holds arama 1
                        // but finds aramaSayaci at 2, so it skips, and only the search for "ab"
                        // runs.
                        if (arama == aramaSayaci) stok_cek_search(connectionString, pageData1Search, pageNumber1Search, aranan);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
            progressIndicator1.BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>
        /// True only when every cell is null or converts to an empty string.
        /// </summary>
        private bool IsRowEmpty(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    return false; // Satırda değeri olan bir hücre bulundu
                }
            }
            return true; // Satırda hiçbir değeri olan hücre bulunamadı
        }

        private void presta_stok_datagrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// Paints linked rows, those with a non-empty VEGASTOKKODU, green with white text. Other
        /// rows get the grid's default colors back.
        /// </summary>
        private void presta_stok_datagrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Guards against a paint event for an index the grid no longer holds.
            if (e.RowIndex < presta_stok_datagrid.Rows.Count)
            {
                DataGridViewRow row = presta_stok_datagrid.Rows[e.RowIndex];

                string vegaStokKodu = "";
                if (row.Cells["VEGASTOKKODU"].Value != null)
                {
                    vegaStokKodu= row.Cells["VEGASTOKKODU"].Value.ToString();
                }
                if (vegaStokKodu!="")
                {
                    // Satırın arka plan rengini değiştir
                    row.DefaultCellStyle.BackColor = Color.Green;
                    row.DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    // Diğer satırlar için varsayılan renkleri kullan
                    row.DefaultCellStyle.BackColor = presta_stok_datagrid.DefaultCellStyle.BackColor;
                    row.DefaultCellStyle.ForeColor = presta_stok_datagrid.DefaultCellStyle.ForeColor;
                }
            }
        }

        /// <summary>
        /// Builds the single-item menu. The item gets a Name so that contextMenu_Opening can look
        /// it up by that key.
        /// </summary>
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
        /// Lets the menu open only when the selected row's VEGASTOKKODU, cell 4, equals "". This
        /// means only unlinked products can be linked.
        /// </summary>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            // An empty list, such as a search with no results, has no row to act on.
            if (presta_stok_datagrid.SelectedCells.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            // MouseDown has already selected the right-clicked row, so its first selected cell
            // gives that row.
            int RowIndex = presta_stok_datagrid.SelectedCells[0].RowIndex;
            var cellValue = presta_stok_datagrid.Rows[RowIndex].Cells[4].Value;
            ToolStripMenuItem eslestirItem = (ToolStripMenuItem)contextMenu.Items["eslestirItem"];
            if (cellValue != null && cellValue.ToString() == "")
            {
                contextMenu.Visible= true;
                contextMenu.Enabled= true;
            }
            else
            {
                contextMenu.Enabled= false;
                contextMenu.Visible= false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Links the selected product to the target stock item on a worker thread. After success it
        /// refreshes the open urunEsitleForm and closes this form.
        /// </summary>
        private async void eslestirItem_Click(object sender, EventArgs e)
        {
            DataGridView dgv = contextMenu.SourceControl as DataGridView;
            // The grid uses FullRowSelect, and MouseDown selects the clicked row, so SelectedRows
            // holds that row.
            DataGridViewRow selectedRow = dgv.SelectedRows[0];
            bool isEmptyRow = IsRowEmpty(selectedRow);
            if (isEmptyRow)
            {
                MessageBox.Show("Lütfen Eşleştirilecek Ürünü Seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The grid is read here, on the UI thread, before the work moves to a worker.
                int selectedrowindex = presta_stok_datagrid.SelectedCells[0].RowIndex;
                // Cell 0 is the hidden product ID and cell 2 is the shop stock code, in the column
                // order that the fetch methods build.
                string id = presta_stok_datagrid.Rows[selectedrowindex].Cells[0].Value.ToString();
                string prestastokkodu = presta_stok_datagrid.Rows[selectedrowindex].Cells[2].Value.ToString();
                progressIndicator1.Visible = true;
                progressIndicator1.BackColor = Color.White;
                progressIndicator1.P_AnimationColor = Color.White;
                progressIndicator1.P_BaseColor = Color.Gray;
                await Task.Run(() =>
                {
                    try
                    {
                        if (eslestir(connectionString, id, prestastokkodu, esitlenecek_urun_idd, esitlenecek_stok_koduu, esitlenecek_mal_cinsii))
                        {
                            this.Invoke(new Action(() =>
                            {
                                // Finds the open form by its Name and reloads its list before this
                                // form closes.
                                urunEsitleForm eslestforms = (urunEsitleForm)Application.OpenForms["urunEsitleForm"];
                                eslestforms.esitlenenUrunCek();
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
                progressIndicator1.BackColor = SystemColors.AppWorkspace;
            }
        }

        /// <summary>
        /// Links shop product id (reference prestastokkodu; when it has none, the Vega code, which is then
        /// written to ps_product.reference) to a Vega One stock item unless either side is already linked,
        /// adds the Vega code to eslestirilenStoklar.json and shows the outcome. True once linked;
        /// vegaEslestirilecekUrunlerForm links through it too.
        /// </summary>
        internal static bool eslestir(string connectionString, string id, string prestastokkodu, int esitlenecek_urun_idd, string esitlenecek_stok_koduu, string esitlenecek_mal_cinsii)
        {
            bool eslesti = false;
            int referans_bos = 0;
            // When the product has no reference, the Vega code takes its place as the shop code.
            // The flag marks that ps_product.reference must be set later.
            if (prestastokkodu == "" || prestastokkodu == null)
            {
                prestastokkodu = esitlenecek_stok_koduu;
                referans_bos = 1;
            }
            using MySqlConnection vegaesitlenencon = new MySqlConnection(connectionString);
            // First check: the Vega code must not be linked already.
            string vegaesitlenenquery = "SELECT * FROM vega_esitlenen_urunler WHERE vega_stokkodu = @p1";
            MySqlCommand vegaesitlenencommand = new MySqlCommand(vegaesitlenenquery, vegaesitlenencon);
            vegaesitlenencommand.Parameters.AddWithValue("@p1", esitlenecek_stok_koduu);
            vegaesitlenencon.Open();
            using (MySqlDataReader vegaesitlenenreader = vegaesitlenencommand.ExecuteReader())
            {
                if (!vegaesitlenenreader.HasRows)
                {
                    using MySqlConnection prestaesitlenencon = new MySqlConnection(connectionString);
                    // Second check: the shop code, or the Vega code that replaces it, must not be
                    // linked already.
                    string prestaesitlenenquery = "SELECT * FROM vega_esitlenen_urunler WHERE presta_stok_kodu = @p1";
                    MySqlCommand prestaesitlenencommand = new MySqlCommand(prestaesitlenenquery, prestaesitlenencon);
                    prestaesitlenencommand.Parameters.AddWithValue("@p1", prestastokkodu);
                    prestaesitlenencon.Open();
                    using (MySqlDataReader prestaesitlenenreader = prestaesitlenencommand.ExecuteReader())
                    {
                        if (!prestaesitlenenreader.HasRows)
                        {
                            using MySqlConnection con2 = new MySqlConnection(connectionString);
                            string query2 = "INSERT INTO vega_esitlenen_urunler SET id_product= @p1, presta_stok_kodu=@p2, vega_stok_id = @p3, vega_stokkodu = @p4, vega_mal_cinsi = @p5";
                            MySqlCommand insertcommand = new MySqlCommand(query2, con2);
                            insertcommand.Parameters.AddWithValue("@p1", Convert.ToInt32(id));
                            insertcommand.Parameters.AddWithValue("@p2", prestastokkodu);
                            insertcommand.Parameters.AddWithValue("@p3", esitlenecek_urun_idd);
                            insertcommand.Parameters.AddWithValue("@p4", esitlenecek_stok_koduu);
                            insertcommand.Parameters.AddWithValue("@p5", esitlenecek_mal_cinsii);
                            con2.Open();
                            int inserted = insertcommand.ExecuteNonQuery();
                            con2.Close();
                            // The reference and the JSON file are written only once the link row
                            // has been inserted.
                            if (inserted > 0)
                            {
                                if (referans_bos == 1)
                                {
                                    using MySqlConnection con3 = new MySqlConnection(connectionString);
                                    // Gives the product the Vega code as its reference, so that
                                    // later joins on p.reference find the new link row.
                                    string query3 = "UPDATE ps_product SET reference = @p1 WHERE id_product = @p2";
                                    MySqlCommand updatecommand = new MySqlCommand(query3, con3);
                                    updatecommand.Parameters.AddWithValue("@p1", prestastokkodu);
                                    updatecommand.Parameters.AddWithValue("@p2", Convert.ToInt32(id));
                                    con3.Open();
                                    updatecommand.ExecuteNonQuery();
                                    con3.Close();
                                }

                                string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\eslestirilenStoklar.json";
                                List<Product> eslestirilenStoklar;
                                // A missing file starts a new list. Otherwise the existing entries
                                // are kept and the new code is appended.
                                if (File.Exists(filePath))
                                {
                                    string existingJson = File.ReadAllText(filePath);
                                    eslestirilenStoklar = JsonConvert.DeserializeObject<List<Product>>(existingJson);
                                }
                                else
                                {
                                    eslestirilenStoklar = new List<Product>(); // Dosya yoksa yeni bir liste oluştur
                                }
                                var eslestirilenStok = new Product { StokKodu= esitlenecek_stok_koduu};
                                eslestirilenStoklar.Add(eslestirilenStok);
                                string json = JsonConvert.SerializeObject(eslestirilenStoklar, Formatting.Indented);
                                File.WriteAllText(filePath, json);
                                MessageBox.Show("Ürünler başarıyla eşitlendi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                eslesti = true;

                            }
                        }
                        else
                        {
                            MessageBox.Show("İlgili presta Shop ürünü başka bir ürünle eşleştirildiğinden işlem gerçekleşmedi.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    prestaesitlenencon.Close();
                }
                else
                {
                    MessageBox.Show("Bu Vega One Ürününü zaten eşleştirmişsiniz!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            vegaesitlenencon.Close();
            return eslesti;
        }
        /// <summary>
        /// On a right-click, selects the row under the pointer so the context menu and its click
        /// act on it. Clicks outside rows, where RowIndex is -1, leave the selection alone.
        /// </summary>
        private void presta_stok_datagrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var hit = presta_stok_datagrid.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    presta_stok_datagrid.ClearSelection();
                    presta_stok_datagrid.Rows[hit.RowIndex].Selected = true;
                }
            }
        }
        /// <summary>
        /// base.OnLoad raises the Load event, which runs eslestirilecekUrunlerForm_Load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        /// <summary>
        /// Reads the window style (index -16, GWL_STYLE), clears the maximize-box bit and writes
        /// the style back. It needs the window handle to exist.
        /// </summary>
        private void DisableMaximizeButton()
        {
            IntPtr hwnd = Handle;
            int style = GetWindowLong(hwnd, -16); // GWL_STYLE
            style &= ~WS_MAXIMIZEBOX; // Maximize düğmesini kaldırmak için stili değiştirin
            SetWindowLong(hwnd, -16, style);
        }

        /// <summary>
        /// Highlights the hovered row in light blue by setting each cell's own style, which
        /// overrides the row's DefaultCellStyle set in RowPrePaint.
        /// </summary>
        private void presta_stok_datagrid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                foreach (DataGridViewCell cell in presta_stok_datagrid.Rows[e.RowIndex].Cells)
                {
                    cell.Style.BackColor = Color.FromArgb(198, 226, 255);
                    
                }
            }
        }

        /// <summary>
        /// When the pointer leaves a cell, restores that row's cell colors: green and white when
        /// the row is linked, the grid defaults otherwise. This undoes the hover color, because
        /// cell styles win over row styles.
        /// </summary>
        private void presta_stok_datagrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = presta_stok_datagrid.Rows[e.RowIndex];

                string vegaStokKodu = "";
                if (row.Cells["VEGASTOKKODU"].Value != null)
                {
                    vegaStokKodu = row.Cells["VEGASTOKKODU"].Value.ToString();
                }
                foreach (DataGridViewCell cell in presta_stok_datagrid.Rows[e.RowIndex].Cells)
                {
                    if (vegaStokKodu != "")
                    {
                        // Satırın arka plan rengini değiştir
                        cell.Style.BackColor = Color.Green;
                        cell.Style.ForeColor = Color.White;
                    }
                    else
                    {
                        // Diğer satırlar için varsayılan renkleri kullan
                        cell.Style.BackColor = presta_stok_datagrid.DefaultCellStyle.BackColor;
                         cell.Style.ForeColor = presta_stok_datagrid.DefaultCellStyle.ForeColor;
                    }
                }
            }
        }
    }
}
