/*
 * Shows a paged list of stock items from a SQL Server database in a grid and colours green the
 * items whose stock code appears in a local eslestirilenStoklar.json file. Form1_Load first makes
 * sure a Windows service is installed and running. It then decrypts the connection settings in
 * info.json, builds a SQL Server and a MySQL connection string, and loads page 1. Fetches run on
 * worker threads through Task.Run and hand grid updates to the UI thread with Invoke. The plain
 * list and the search list keep separate page counters, but both write the shared totalPage and
 * totalRow that the next and previous buttons read. The top tab panels open the other forms
 * modally and then close this one, and the update button rebuilds the JSON file from a MySQL table
 * before reloading the list.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using ReaLTaiizor.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace VALTALIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// stok_cek and stok_cek_search pass the result of its baglanti(con_string) to SqlCommand,
        /// and at the end call Close on the result of a second baglanti call.
        /// </summary>
        sqlConn bgln = new sqlConn();
        /// <summary>
        /// Read only in Form1_Load. Its JSON is an object whose integer keys each map to a list of
        /// Info records.
        /// </summary>
        private string info_dosya = AppDomain.CurrentDomain.BaseDirectory + "\\info.json";
        AesEncrypt enc = new AesEncrypt();
        static string password = "<ENCRYPTION_PASSWORD>";
        static SHA256 mySHA256 = SHA256.Create();
        /// <summary>
        /// The 32-byte SHA-256 digest of the ASCII bytes of password is the key for every
        /// DecryptString call in Form1_Load.
        /// </summary>
        byte[] sifre = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(password));
        /// <summary>
        /// Passed together with sifre to every DecryptString call.
        /// </summary>
        byte[] iv = new byte[16];

        /// <summary>
        /// One record of info.json. The server, database, authentication, user and password fields
        /// are stored encrypted and decrypted in Form1_Load, while servis_calisma_zamani and
        /// stok_sorgu are read as plain text.
        /// </summary>
        public class Info
        {
            public int id { get; set; }
            /// <summary>
            /// After decryption it is compared exactly, case included, with "Windows
            /// Authentication" to choose between integrated security and a SQL login.
            /// </summary>
            public string vega_aut { get; set; }
            public string vega_srv { get; set; }
            public string vega_dbs { get; set; }
            public string vega_usr { get; set; }
            public string vega_psw { get; set; }
            public string presta_srv { get; set; }
            public string presta_dbs { get; set; }
            public string presta_usr { get; set; }
            public string presta_psw { get; set; }
            public string servis_calisma_zamani { get; set; }
            /// <summary>
            /// Spliced into both stock queries as the row source joined as SH, so it must give a
            /// table or subquery with STOKNO, GIREN and CIKAN columns.
            /// </summary>
            public string stok_sorgu { get; set; }
        }

        private string vega_server = "";
        private string vega_database = "";
        private string vega_aut = "";
        private string vega_username = "";
        private string vega_password = "";

        private string presta_server = "";
        private string presta_database = "";
        private string presta_username = "";
        private string presta_password = "";
        private string servis_calisma_zaman = "";
        private string sorgu = "";
        /// <summary>
        /// Built in Form1_Load and stays empty until then. Every stock fetch and every
        /// urunEsitleForm opened from the grid use it.
        /// </summary>
        private string connectionString = "";
        /// <summary>
        /// MySQL connection string, used only by vega_eslesen_stok_guncelle_Click.
        /// </summary>
        private string connectionStringPresta = "";
        /// <summary>
        /// Page size and 1-based page number of the unfiltered list. stok_cek's page label reads
        /// these fields, not its parameters.
        /// </summary>
        public int pageData1 = 100;
        public int pageNumber1 = 1;

        /// <summary>
        /// Page size and page number of the filtered list, kept apart so that paging a search does
        /// not move the plain list's position.
        /// </summary>
        public int pageData1Search = 100;
        public int pageNumber1Search = 1;

        /// <summary>
        /// Copied from the last row read. Each fetch starts them at "0", so a query that returns no
        /// rows shows no totals of the previous one.
        /// </summary>
        private string totalPage = "";
        private string totalRow = "";
        /// <summary>
        /// The table last built by a fetch. It is assigned on the worker thread just before Invoke,
        /// and the UI-thread lambda binds the grid to this field, not to the local copy.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Counts the search box's changes; a search runs only while it is still the latest one, one
        /// at a time, so an older, slower search cannot land last.
        /// </summary>
        private int aramaSayaci = 0;
        /// <summary>
        /// Held while stok_ara_TextChanged's search or pictureBox3_Click's reload runs, so those
        /// two fetches never overlap and the newer one finishes last.
        /// </summary>
        private readonly object aramaKilidi = new object();


        /// <summary>
        /// The context menu must exist before the first fetch, because every fetch assigns
        /// contextMenu to the grid.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializeContextMenu();
        }
        /// <summary>
        /// Holds the single "Eşleşme Detayı" item. Each fetch reattaches it to the grid.
        /// </summary>
        private ContextMenuStrip contextMenu;
        /// <summary>
        /// The tab panel and its label both switch the panel to White on enter and back to
        /// Gainsboro on leave, so the tab stays highlighted while the pointer is over the label.
        /// </summary>
        private void veritabani_ayar_tab_MouseEnter(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = System.Drawing.Color.White;
        }

        private void veritabani_ayar_tab_MouseLeave(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = System.Drawing.Color.Gainsboro;
        }

        private void veritabani_ayar_label_MouseEnter(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = System.Drawing.Color.White;
        }

        private void veritabani_ayar_label_MouseLeave(object sender, EventArgs e)
        {
            veritabani_ayar_tab.BackColor = System.Drawing.Color.Gainsboro;
        }

        private void servis_durum_tab_MouseEnter(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = System.Drawing.Color.White;
        }

        private void servis_durum_tab_MouseLeave(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = System.Drawing.Color.Gainsboro;
        }

        private void servis_durum_label_MouseEnter(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = System.Drawing.Color.White;
        }

        private void servis_durum_label_MouseLeave(object sender, EventArgs e)
        {
            servis_durum_tab.BackColor = System.Drawing.Color.Gainsboro;
        }

        private void veritabani_ayar_tab_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// ShowDialog blocks until the settings form closes, and only then is this form closed. The
        /// label's click handler below does the same.
        /// </summary>
        private void veritabani_ayar_tab_Click(object sender, EventArgs e)
        {
            Hide();
            veritabaniAyarForm form = new veritabaniAyarForm();
            form.ShowDialog();
            this.Close();
        }

        private void veritabani_ayar_label_Click(object sender, EventArgs e)
        {
            Hide();
            veritabaniAyarForm form = new veritabaniAyarForm();
            form.ShowDialog();
            this.Close();
        }

        private void urun_eslestirme_tab_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Opens the service form the same way: hide, wait on the modal dialog, then close this
        /// form. The label's handler repeats it.
        /// </summary>
        private void servis_durum_tab_Click(object sender, EventArgs e)
        {
            Hide();
            servisForm form = new servisForm();
            form.ShowDialog();
            this.Close();
        }

        private void servis_durum_label_Click(object sender, EventArgs e)
        {
            Hide();
            servisForm form = new servisForm();
            form.ShowDialog();
            this.Close();
        }
        /// <summary>
        /// NetworkInterface.GetIsNetworkAvailable only reports whether some non-loopback,
        /// non-tunnel interface is up. It does not test whether any server can be reached.
        /// </summary>
        public static bool IsInternetConnected()
        {
            // İnternete bağlı olduğunda ve bağlantı koptuğunda tetiklenen event'leri ekliyoruz
            NetworkChange.NetworkAvailabilityChanged += (sender, args) =>
            {
                if (args.IsAvailable)
                {
                }
                else
                {
                }
            };

            // İnternete bağlı olup olmadığını kontrol ediyoruz
            return NetworkInterface.GetIsNetworkAvailable();
        }
        /// <summary>
        /// Runs on a worker thread from Form1_Load. It looks for VEGA_PRESTA_SERVICE among the
        /// installed services. If it is missing, it installs the executable from the application
        /// folder, and then in both branches it starts the service only when it is Stopped.
        /// </summary>
        private void servisYukle()
        {
            string SydanixBackupService = "VEGA_PRESTA_SERVICE";
            string rootDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var servicesArray = ServiceController.GetServices();
            var SydanixBackupServiceObj = servicesArray.FirstOrDefault(s => s.ServiceName == SydanixBackupService);
            if (SydanixBackupServiceObj == null)
            {

                // The executable name uses the Turkish capital İ in SERVİCE, unlike the service
                // name, so it has to match the file on disk exactly.
                string path2 = Path.Combine(rootDirectory, "VEGA_PRESTA_SERVİCE.exe");
                InstallService(path2);
                // If InstallService returned early because the file was missing, no such service
                // exists. Reading Status then throws InvalidOperationException, which Form1_Load's
                // catch shows.
                ServiceController controller = new ServiceController();
                controller.ServiceName = "VEGA_PRESTA_SERVICE";

                // Servis zaten çalışıyorsa, yeniden başlatmaya gerek yok
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    // After 30 seconds without Running, WaitForStatus throws and Form1_Load's
                    // catch shows it.
                    controller.Start();
                    controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    
                }



            }
            else
            {
                // The service exists. States other than Stopped, such as StartPending or Paused,
                // are left as they are.
                ServiceController controller = new ServiceController();
                controller.ServiceName = SydanixBackupService;

                // Servis zaten çalışıyorsa, yeniden başlatmaya gerek yok
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    controller.Start();
                    controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                   
                }
            }
        }
        /// <summary>
        /// A missing file shows a message and returns without throwing. Otherwise Install and
        /// Commit run in order. On failure the error is shown, a Rollback is tried and its own
        /// errors are ignored, and the original exception is rethrown.
        /// </summary>
        private void InstallService(string path)
        {
            if (!File.Exists(path))
            {
                MessageBox.Show("Hata: " + path + " dosyası mevcut değil.");
                return;
            }

            using (AssemblyInstaller assemblyInstaller = new AssemblyInstaller())
            {
                assemblyInstaller.UseNewContext = true;
                assemblyInstaller.Path = path;

                // Install writes into this dictionary, and Commit and Rollback read it, so the
                // same instance must go to all three calls.
                IDictionary savedState = new Hashtable();
                try
                {
                    assemblyInstaller.Install(savedState);
                    assemblyInstaller.Commit(savedState);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Hata: " + ex.Message);
                    try
                    {
                        assemblyInstaller.Rollback(savedState);
                    }
                    catch
                    {
                    }

                    // The rethrow sends the original exception up through servisYukle, so
                    // Form1_Load shows a second message box with the same text.
                    throw;
                }
            }
        }
        /// <summary>
        /// Works in two stages on worker threads. The service step comes first, and its errors are
        /// shown but do not stop loading. Then come the settings load and the first page, shown
        /// behind the spinner.
        /// </summary>
        private async void Form1_Load(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
                try
                {
                    servisYukle();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            });
            // The spinner appears only after the service step has finished, because this line runs
            // after that first await.
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            await Task.Run(() =>
            {
                // With no network interface up, a message is shown and the form is closed and the
                // application exited on the UI thread through Invoke.
                if (IsInternetConnected())
                {
                    try
                    {
                        if (File.Exists(info_dosya))
                        {
                            string jsonData = File.ReadAllText(info_dosya);
                            // Every record under every key is decrypted in turn into the same
                            // fields, so the last one enumerated wins. For example, with keys 1
                            // and 2 holding one record each, the record under key 2 supplies the
                            // settings. A file with no records leaves the fields empty.
                            Dictionary<int, List<Info>> jsonList = JsonConvert.DeserializeObject<Dictionary<int, List<Info>>>(jsonData);
                            foreach (var key in jsonList)
                            {
                                List<Info> tbInfoList = key.Value;
                                foreach (var item in tbInfoList)
                                {
                                    vega_server = enc.DecryptString(item.vega_srv, sifre, iv);
                                    vega_database = enc.DecryptString(item.vega_dbs, sifre, iv);
                                    vega_aut = enc.DecryptString(item.vega_aut, sifre, iv);
                                    vega_username = enc.DecryptString(item.vega_usr, sifre, iv);
                                    vega_password = enc.DecryptString(item.vega_psw, sifre, iv);
                                    presta_server = enc.DecryptString(item.presta_srv, sifre, iv);
                                    presta_database = enc.DecryptString(item.presta_dbs, sifre, iv);
                                    presta_username = enc.DecryptString(item.presta_usr, sifre, iv);
                                    presta_password = enc.DecryptString(item.presta_psw, sifre, iv);
                                    servis_calisma_zaman = item.servis_calisma_zamani;
                                    sorgu = item.stok_sorgu;


                                }
                            }
                            // Any value other than the exact text "Windows Authentication" leads
                            // to a SQL login with the decrypted user name and password.
                            if (vega_aut == "Windows Authentication")
                            {
                                connectionString = $"Data Source={vega_server};Initial Catalog={vega_database};Integrated Security=True;";
                            }
                            else
                            {
                                connectionString = $"Data Source={vega_server};Initial Catalog={vega_database};User Id={vega_username};Password={vega_password};";

                            }
                            // The password is wrapped in single quotes inside the connection
                            // string, and the character set is fixed to utf8mb4.
                            connectionStringPresta = $"Server={presta_server};Database={presta_database};Uid={presta_username};Pwd='{presta_password}';charset=utf8mb4;";

                            // Loads page 1 of the plain list, 100 rows by default. stok_cek itself
                            // hands the grid work to the UI thread.
                            stok_cek(connectionString,sorgu, pageData1, pageNumber1);
                            
                        }
                    



                        else
                        {
                            MessageBox.Show("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.");
                        }

                    }

                    catch (Exception ex)
                    {
                        // Decryption, JSON and SQL errors all end here, shown with their full
                        // stack text.
                        MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                }
                else
                {
                    MessageBox.Show("Lütfen internet bağlantınızı kontrol edin.");
                    this.Invoke(new System.Action(() =>
                    {
                        Close();
                        Application.Exit();
                    }));

                }
            });
            progressIndicator1.Visible = false;
        }

        /// <summary>
        /// Loads one page of active stock items (IND &gt;= 100, STATUS 1 or NULL) into the grid. It
        /// is called from worker threads; Invoke hands the grid work to the UI thread.
        /// </summary>
        public void stok_cek(string con_string,string sorgu,int pageData,int pageNumber)
        {
            totalPage = "0";
            totalRow = "0";
            
            // The six column names become the grid headers. Columns 0 to 3 are read by index on
            // double-click, and ESLESTİRİLDİMİ is looked up by name when rows are painted and when
            // the pointer leaves a row, so the names and the order must stay as they are.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("STOKKODU", typeof(string));
            dt.Columns.Add("MALIN CİNSİ", typeof(string));
            dt.Columns.Add("KALAN MİKTAR", typeof(string));
            dt.Columns.Add("BIRIM", typeof(string));
            dt.Columns.Add("ESLESTİRİLDİMİ",typeof(string));
            // Page size and number are written into the batch as integers. For example, pageData
            // 100 and pageNumber 3 keep the rows numbered 201 to 300.
            string sqlLine = "DECLARE @PageSize INT = " + pageData + "; DECLARE @PageNumber INT = " + pageNumber + "; \n";
            // The first statement counts the active items and sets @TotalPages to the count
            // divided by the page size, rounded up: 250 rows at 100 per page give 3. The CTE then
            // groups each item with its SH movement rows. KALANMIKTAR is the sum of GIREN minus
            // CIKAN, with NULLs counted as 0, written with a decimal comma. Rows are numbered by
            // IND for paging.
            string sqlLine2 = @"

-- Toplam kayıt sayısını ve sayfa sayısını hesapla
DECLARE @TotalRowCount INT, @TotalPages INT;
SELECT 
    @TotalRowCount = COUNT(*) OVER(),
    @TotalPages = CEILING(CAST(@TotalRowCount AS DECIMAL) / @PageSize)
FROM
    F0101TBLSTOKLAR AS TBLSTOKLAR
WHERE
    TBLSTOKLAR.IND >= 100 AND (TBLSTOKLAR.STATUS = 1 OR TBLSTOKLAR.STATUS IS NULL);

-- Belirli sayfa numarasındaki verileri getir
WITH PagingCTE AS (
    SELECT
		
        TBLSTOKLAR.IND,
        TBLSTOKLAR.STOKKODU,
        TBLSTOKLAR.MALINCINSI,
        REPLACE(CAST(ISNULL(SUM(ISNULL(SH.GIREN,0)-ISNULL(SH.CIKAN,0)),0) AS DECIMAL(18,2)), '.', ',') AS 'KALANMIKTAR',
        REPLACE(CAST(TBLSTOKLAR.ALISFIYATI AS DECIMAL(18,3)), '.', ',') AS 'ALISFIYATI',
        TBLSTOKLAR.APB,
        REPLACE(CAST(TBLSTOKLAR.MALIYET AS DECIMAL(18,3)), '.', ',') AS 'MALIYET',
        TBLBIRIMLEREX.KDV,
        TBLBIRIMLEREX.BIRIMADI,
        ROW_NUMBER() OVER (ORDER BY TBLSTOKLAR.IND) AS RowNum
    FROM
        F0101TBLSTOKLAR AS TBLSTOKLAR
    LEFT JOIN
        F0101TBLBIRIMLEREX AS TBLBIRIMLEREX ON TBLBIRIMLEREX.IND=TBLSTOKLAR.BIRIMEX
    LEFT JOIN
        "+sorgu.Trim()+@" AS SH ON SH.STOKNO=TBLSTOKLAR.IND
    WHERE
        TBLSTOKLAR.IND >= 100 AND (TBLSTOKLAR.STATUS = 1 OR TBLSTOKLAR.STATUS IS NULL)
    GROUP BY
        TBLSTOKLAR.IND,
        TBLSTOKLAR.STOKKODU,
        TBLSTOKLAR.MALINCINSI,
        TBLSTOKLAR.KALAN,
        TBLSTOKLAR.ALISFIYATI,
        TBLSTOKLAR.APB,
        TBLSTOKLAR.MALIYET,
        TBLBIRIMLEREX.BIRIMADI,
        TBLBIRIMLEREX.KDV
)
SELECT

    IND,
    STOKKODU,
    MALINCINSI,
    KALANMIKTAR,
    ALISFIYATI,
    APB,
    MALIYET,
    KDV,
    BIRIMADI,
	@TotalPages AS 'TotalPages',
	@TotalRowCount AS 'TotalRowCount'
FROM
    PagingCTE
WHERE
    RowNum BETWEEN (@PageNumber - 1) * @PageSize + 1 AND @PageNumber * @PageSize
ORDER BY
    IND;
";
            sqlLine = sqlLine + sqlLine2;
            SqlCommand cmd = new SqlCommand(sqlLine, bgln.baglanti(con_string));
            SqlDataReader reader = cmd.ExecuteReader();
            // When the page is empty the table stays empty, the grid is cleared, and the totals
            // stay at "0".
            if (reader.HasRows)
            {
                while (reader.Read())//datareader ile verilerimizi aliyoruz
                {
                    
                    string IND = reader["IND"].ToString();
                    string stok_kodu = reader["STOKKODU"].ToString();
                    string Malın_Cinsi = reader["MALINCINSI"].ToString();
                    string KALAN_MIKTAR = reader["KALANMIKTAR"].ToString();
                    string BIRIM = reader["BIRIMADI"].ToString();
                    // Every row carries the same totals, so overwriting them on each row leaves
                    // the shared fields holding the result of this query.
                    totalPage = reader["TotalPages"].ToString();
                    totalRow = reader["TotalRowCount"].ToString();
                    string eslestirili = "Hayır";
                    // The match file is read and parsed once for each row read. A row counts as
                    // matched when some entry's StokKodu is exactly equal to its STOKKODU. Without
                    // the file every row is "Hayır".
                    string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\eslestirilenStoklar.json";
                    if(File.Exists(filePath))
                    {
                        string jsonData = File.ReadAllText(filePath);
                        List<Product> eslestirilenStoklarJson = JsonConvert.DeserializeObject<List<Product>>(jsonData);

                        bool stokKoduVar = eslestirilenStoklarJson.Exists(product => product.StokKodu == stok_kodu);
                        if (stokKoduVar)
                        {
                            eslestirili = "Evet";

                        }
                        else
                        {
                            eslestirili = "Hayır";
                        }
                        dt.Rows.Add(IND, stok_kodu, Malın_Cinsi, KALAN_MIKTAR,BIRIM,eslestirili);
                    }
                    else
                    {
                        dt.Rows.Add(IND, stok_kodu, Malın_Cinsi, KALAN_MIKTAR, BIRIM, eslestirili);

                    }

                    

                }
            }
            
            // The UI-thread lambda binds to this field, so it has to be assigned before Invoke
            // runs.
            this.dt = dt;

            // Invoke blocks this worker until the grid is rebound. All grid settings are applied
            // again on every fetch, and column 0, the ID, is hidden.
            this.Invoke(new Action(() =>
            {
                stok_datagrid.DataSource = this.dt;
                stok_datagrid.AutoGenerateColumns = true;
                stok_datagrid.Columns[0].Visible = false;
                stok_datagrid.ReadOnly = true;
                stok_datagrid.AllowUserToDeleteRows = false;
                stok_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                DataGridViewCellStyle headerStyle = new DataGridViewCellStyle(stok_datagrid.ColumnHeadersDefaultCellStyle);


                headerStyle.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);


                stok_datagrid.ColumnHeadersDefaultCellStyle = headerStyle;
                stok_datagrid.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 10F);
                stok_datagrid.MultiSelect = false;

                stok_datagrid.VirtualMode = true;
                stok_datagrid.EnableHeadersVisualStyles = false;
                ControlExtensions.DoubleBuffered(stok_datagrid, true);
                stok_datagrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
                stok_datagrid.RowHeadersVisible = false;
                stok_datagrid.ContextMenuStrip = contextMenu;

                // The label uses the fields pageNumber1 and pageData1, not the parameters. Every
                // caller passes those same fields, so the two agree. Example: page 2 of 125 rows
                // with 100 rows per page shows "101 - 125".
                sayfa_info.Text = "Sayfa " + pageNumber1 + " / " + totalPage;
                int satirAraligiBaslangici = (pageNumber1 - 1) * pageData1 + 1;
                // When no rows come back, totalRow is "0", so the range end is Math.Min(100, 0) =
                // 0 and the label reads "1 - 0".
                int satirAraligiBitisi = Math.Min(pageNumber1 * pageData1, Convert.ToInt32(totalRow));
                sayfa_kayit_info.Text = "Toplam " + totalRow + " kayıttan " + satirAraligiBaslangici + " - " + satirAraligiBitisi + " arasındaki kayıtlar listeleniyor";

            }));

            // Closes the connection returned by this second baglanti call once the grid work is
            // done.
            bgln.baglanti(con_string).Close();
        }
        /// <summary>
        /// The search batch of stok_cek_search: page pageNumber of the active items matching @search,
        /// pageData rows a page. vegaEslestirilecekUrunlerForm sends it too.
        /// </summary>
        public static string stokAramaSorgusu(string sorgu, int pageData, int pageNumber)
        {
            // Same paging as stok_cek, but both statements keep only active items whose IND,
            // STOKKODU, MALINCINSI, KALAN, APB or unit name contains @search. The caller must bind
            // @search. The count query also joins the unit table, so the BIRIMADI filter applies
            // there as well. An empty @search turns each pattern into '%%', which every non-NULL
            // IND matches, so it lists every active item.
            string sqlLine = "DECLARE @PageSize INT = " + pageData + "; DECLARE @PageNumber INT = " + pageNumber + "; \n";
            string sqlLine2 = @"

-- Toplam kayıt sayısını ve sayfa sayısını hesapla
DECLARE @TotalRowCount INT, @TotalPages INT;
SELECT 
    @TotalRowCount = COUNT(*) OVER(),
    @TotalPages = CEILING(CAST(@TotalRowCount AS DECIMAL) / @PageSize)
FROM
    F0101TBLSTOKLAR AS TBLSTOKLAR LEFT JOIN F0101TBLBIRIMLEREX AS TBLBIRIMLEREX ON TBLBIRIMLEREX.IND=TBLSTOKLAR.BIRIMEX
WHERE
    TBLSTOKLAR.IND >= 100 AND (TBLSTOKLAR.STATUS = 1 OR TBLSTOKLAR.STATUS IS NULL) AND (TBLSTOKLAR.IND LIKE '%' + @search + '%' OR TBLSTOKLAR.STOKKODU LIKE '%' + @search + '%' OR TBLSTOKLAR.MALINCINSI LIKE '%' + @search + '%' OR TBLSTOKLAR.KALAN LIKE '%' + @search + '%' OR TBLSTOKLAR.APB LIKE '%' + @search + '%' OR TBLBIRIMLEREX.BIRIMADI LIKE '%' + @search + '%'); 

WITH PagingCTE AS (
    SELECT
		
        TBLSTOKLAR.IND,
        TBLSTOKLAR.STOKKODU,
        TBLSTOKLAR.MALINCINSI,
        REPLACE(CAST(ISNULL(SUM(ISNULL(SH.GIREN,0)-ISNULL(SH.CIKAN,0)),0) AS DECIMAL(18,2)), '.', ',') AS 'KALANMIKTAR',
        REPLACE(CAST(TBLSTOKLAR.ALISFIYATI AS DECIMAL(18,3)), '.', ',') AS 'ALISFIYATI',
        TBLSTOKLAR.APB,
        REPLACE(CAST(TBLSTOKLAR.MALIYET AS DECIMAL(18,3)), '.', ',') AS 'MALIYET',
        TBLBIRIMLEREX.KDV,
        TBLBIRIMLEREX.BIRIMADI,
        ROW_NUMBER() OVER (ORDER BY TBLSTOKLAR.IND) AS RowNum
    FROM
        F0101TBLSTOKLAR AS TBLSTOKLAR
    LEFT JOIN
        F0101TBLBIRIMLEREX AS TBLBIRIMLEREX ON TBLBIRIMLEREX.IND=TBLSTOKLAR.BIRIMEX
    LEFT JOIN
        "+ sorgu.Trim() + @" AS SH ON SH.STOKNO=TBLSTOKLAR.IND
    WHERE
        TBLSTOKLAR.IND >= 100 AND (TBLSTOKLAR.STATUS = 1 OR TBLSTOKLAR.STATUS IS NULL) AND (TBLSTOKLAR.IND LIKE '%' + @search + '%' OR TBLSTOKLAR.STOKKODU LIKE '%' + @search + '%' OR TBLSTOKLAR.MALINCINSI LIKE '%' + @search + '%' OR TBLSTOKLAR.KALAN LIKE '%' + @search + '%' OR TBLSTOKLAR.APB LIKE '%' + @search + '%' OR TBLBIRIMLEREX.BIRIMADI LIKE '%' + @search + '%')
    GROUP BY
        TBLSTOKLAR.IND,
        TBLSTOKLAR.STOKKODU,
        TBLSTOKLAR.MALINCINSI,
        TBLSTOKLAR.KALAN,
        TBLSTOKLAR.ALISFIYATI,
        TBLSTOKLAR.APB,
        TBLSTOKLAR.MALIYET,
        TBLBIRIMLEREX.BIRIMADI,
        TBLBIRIMLEREX.KDV
)
SELECT

    IND,
    STOKKODU,
    MALINCINSI,
    KALANMIKTAR,
    ALISFIYATI,
    APB,
    MALIYET,
    KDV,
    BIRIMADI,
	@TotalPages AS 'TotalPages',
	@TotalRowCount AS 'TotalRowCount'
FROM
    PagingCTE
WHERE
    RowNum BETWEEN (@PageNumber - 1) * @PageSize + 1 AND @PageNumber * @PageSize
ORDER BY
    IND;
";
            sqlLine = sqlLine + sqlLine2;
            return sqlLine;
        }
        /// <summary>
        /// Mirrors stok_cek, but builds its batch with stokAramaSorgusu and binds the search text.
        /// Its page label reads pageNumber1Search and pageData1Search, which every caller passes
        /// in.
        /// </summary>
        private void stok_cek_search(string con_string, string sorgu, int pageData, int pageNumber,string search)
        {
            totalPage = "0";
            totalRow = "0";

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("STOKKODU", typeof(string));
            dt.Columns.Add("MALIN CİNSİ", typeof(string));
            dt.Columns.Add("KALAN MİKTAR", typeof(string));
            dt.Columns.Add("BIRIM", typeof(string));
            dt.Columns.Add("ESLESTİRİLDİMİ", typeof(string));
            string sqlLine = stokAramaSorgusu(sorgu, pageData, pageNumber);
            SqlCommand cmd = new SqlCommand(sqlLine, bgln.baglanti(con_string));
            // A null search text is bound as an empty string, which lists every active item.
            cmd.Parameters.AddWithValue("@search", search ?? "");
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())//datareader ile verilerimizi aliyoruz
                {
                    string IND = reader["IND"].ToString();
                    string stok_kodu = reader["STOKKODU"].ToString();
                    string Malın_Cinsi = reader["MALINCINSI"].ToString();
                    string KALAN_MIKTAR = reader["KALANMIKTAR"].ToString();
                    string BIRIM = reader["BIRIMADI"].ToString();
                    totalPage = reader["TotalPages"].ToString();
                    totalRow = reader["TotalRowCount"].ToString();
                    // Without the match file this column stays empty here, while stok_cek writes
                    // "Hayır". Both values leave the row uncoloured.
                    string eslestirili = "";
                    string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\eslestirilenStoklar.json";
                    if (File.Exists(filePath))
                    {
                        string jsonData = File.ReadAllText(filePath);
                        List<Product> eslestirilenStoklarJson = JsonConvert.DeserializeObject<List<Product>>(jsonData);

                        bool stokKoduVar = eslestirilenStoklarJson.Exists(product => product.StokKodu == stok_kodu);
                        if (stokKoduVar)
                        {
                            eslestirili = "Evet";

                        }
                        else
                        {
                            eslestirili = "Hayır";
                        }
                        dt.Rows.Add(IND, stok_kodu, Malın_Cinsi, KALAN_MIKTAR, BIRIM, eslestirili);
                    }
                    else
                    {
                        dt.Rows.Add(IND, stok_kodu, Malın_Cinsi, KALAN_MIKTAR, BIRIM, eslestirili);

                    }



                }
            }

            this.dt = dt;

            this.Invoke(new Action(() =>
            {
                stok_datagrid.DataSource = this.dt;
                stok_datagrid.AutoGenerateColumns = true;
                stok_datagrid.Columns[0].Visible = false;
                stok_datagrid.ReadOnly = true;
                stok_datagrid.AllowUserToDeleteRows = false;
                stok_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                DataGridViewCellStyle headerStyle = new DataGridViewCellStyle(stok_datagrid.ColumnHeadersDefaultCellStyle);


                headerStyle.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);


                stok_datagrid.ColumnHeadersDefaultCellStyle = headerStyle;
                stok_datagrid.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 10F);
                stok_datagrid.MultiSelect = false;

                stok_datagrid.VirtualMode = true;
                stok_datagrid.EnableHeadersVisualStyles = false;
                ControlExtensions.DoubleBuffered(stok_datagrid, true);
                stok_datagrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
                stok_datagrid.RowHeadersVisible = false;
                stok_datagrid.ContextMenuStrip = contextMenu;


                sayfa_info.Text = "Sayfa " + pageNumber1Search + " / " + totalPage;
                int satirAraligiBaslangici = (pageNumber1Search - 1) * pageData1Search + 1;
                int satirAraligiBitisi = Math.Min(pageNumber1Search * pageData1Search, Convert.ToInt32(totalRow));
                sayfa_kayit_info.Text = "Toplam " + totalRow + " kayıttan " + satirAraligiBaslangici + " - " + satirAraligiBitisi + " arasındaki kayıtlar listeleniyor";



            }));

            bgln.baglanti(con_string).Close();
        }

        /// <summary>
        /// Runs a search on every text change, from its first page. Clearing the box resets both
        /// page counters to 1.
        /// </summary>
        private async void stok_ara_TextChanged(object sender, EventArgs e)
        {
            // Takes its ticket on the UI thread, before any waiting, so a later keystroke always
            // gets a higher number.
            int arama = ++aramaSayaci;
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.Color.White;
            progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            await Task.Run(() =>
            {
                try
                {
                    string search = stok_ara.Text;
                    // Every change of the search text starts again from the first page of results.
                    pageNumber1Search = 1;
                    if (search == "")
                    {
                        pageData1Search = 100;
                        pageNumber1Search = 1;
                        pageData1 = 100;
                        pageNumber1 = 1;
                    }
                    // Searches queue on the lock, and each one runs only if no newer change has
                    // come in meanwhile. For example, typing "a" then "b" quickly gives tickets 1
                    // and 2. If ticket 1 reaches the lock after the counter became 2, it skips its
                    // fetch and only "ab" is searched.
                    lock (aramaKilidi)
                    {
                        if (arama == aramaSayaci) stok_cek_search(connectionString, sorgu, pageData1Search, pageNumber1Search, search);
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
        /// Moves to the next page. The search list is paged when the box holds text, the plain list
        /// otherwise.
        /// </summary>
        private async void ileri_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.Color.White;
            progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            await Task.Run(() =>
            {
                
                try
                {
                    if (stok_ara.Text != "")
                    {

                        // totalPage comes from whichever fetch ran last, plain or search. If it is
                        // empty, Convert.ToInt32 throws and the catch shows the error. On the last
                        // page, or with no pages at all, the same page is fetched again.
                        if (pageNumber1Search < Convert.ToInt32(totalPage))
                        {
                            pageNumber1Search = pageNumber1Search + 1;

                        }
                        stok_cek_search(connectionString, sorgu, pageData1Search, pageNumber1Search, stok_ara.Text);

                    }
                    else
                    {
                        // Same bound check for the plain list. For example, with totalPage "3" and
                        // pageNumber1 at 3, the counter stays at 3 and page 3 is loaded again.
                        if (pageNumber1 < Convert.ToInt32(totalPage))
                        {
                            pageNumber1 = pageNumber1 + 1;

                        }
                        stok_cek(connectionString, sorgu, pageData1, pageNumber1);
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
        /// Moves to the previous page of whichever list the search box selects. On page 1 the
        /// counter stays at 1 and page 1 is fetched again.
        /// </summary>
        private async void pictureBox2_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.Color.White;
            progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            await Task.Run(() =>
            {
                
                try
                {
                    if (stok_ara.Text != "")
                    {

                        if (pageNumber1Search != 1)
                        {
                            pageNumber1Search = pageNumber1Search - 1;

                        }
                        stok_cek_search(connectionString, sorgu, pageData1Search, pageNumber1Search, stok_ara.Text);
                    }
                    else
                    {
                        if (pageNumber1 != 1)
                        {
                            pageNumber1 = pageNumber1 - 1;

                        }
                        stok_cek(connectionString, sorgu, pageData1, pageNumber1);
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

        private void stok_datagrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Only the new-row placeholder holds no stock item; this read-only grid may have none,
            // and then its last row is a stock item too.
            if (e.RowIndex == stok_datagrid.Rows.Count - 1 && e.RowIndex == stok_datagrid.NewRowIndex)
            {
                MessageBox.Show("Lütfen Ürün Seçiniz.","Hata",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            else
            {
                // Reads the first selected cell's row rather than e.RowIndex. With full-row
                // selection and MultiSelect off, that is the clicked row, and a double-click on a
                // header uses the row already selected. Cells 0 to 3 are ID, STOKKODU, MALINCINSI
                // and KALAN MİKTAR, in the column order stok_cek sets.
                int selectedrowindex = stok_datagrid.SelectedCells[0].RowIndex;
                string ID = stok_datagrid.Rows[selectedrowindex].Cells[0].Value.ToString();
                string STOKKODU = stok_datagrid.Rows[selectedrowindex].Cells[1].Value.ToString();
                string MALINCINSI = stok_datagrid.Rows[selectedrowindex].Cells[2].Value.ToString();
                string KALAN = stok_datagrid.Rows[selectedrowindex].Cells[3].Value.ToString();
                // The detail form gets the same connection string and stock source query, and it
                // blocks this form until it closes.
                urunEsitleForm form = new urunEsitleForm(connectionString,sorgu, ID,STOKKODU,MALINCINSI,KALAN);
                form.ShowDialog();
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Same hover highlight as the other tabs, shared by panel1 and its label2.
        /// </summary>
        private void panel1_MouseEnter(object sender, EventArgs e)
        {
            panel1.BackColor = System.Drawing.Color.White;
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            panel1.BackColor = System.Drawing.Color.Gainsboro;

        }

        private void label2_MouseEnter(object sender, EventArgs e)
        {
            panel1.BackColor = System.Drawing.Color.White;
        }

        private void label2_MouseLeave(object sender, EventArgs e)
        {
            panel1.BackColor = System.Drawing.Color.Gainsboro;
        }
        /// <summary>
        /// Opens esitlemeIslemForm modally and then closes this form. label2_Click does the same.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            Hide();
            esitlemeIslemForm form = new esitlemeIslemForm();
            form.ShowDialog();
            this.Close();
        }

        private void label2_Click(object sender, EventArgs e)
        {
            Hide();
            esitlemeIslemForm form = new esitlemeIslemForm();
            form.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// pictureBox3_Click sets it back to 0.
        /// </summary>
        public int listeTuru = 0;
        /// <summary>
        /// Resets both page counters to 100 rows and page 1, clears the search box, and reloads
        /// page 1 of the plain list.
        /// </summary>
        private async void pictureBox3_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            await Task.Run(() =>
            {
                listeTuru = 0;
                pageData1Search = 100;
                pageNumber1Search = 1;

                pageData1 = 100;
                pageNumber1 = 1;
                // The box is cleared on the UI thread. If it had text, that fires
                // stok_ara_TextChanged; its search is dropped, as the list below replaces it.
                this.Invoke(new Action(() =>
                {
                    stok_ara.Text = "";
                    // Setting Text raises TextChanged at once, and that handler takes its ticket
                    // before returning. Incrementing afterwards is what makes that ticket stale.
                    aramaSayaci++;
                }));
                // Taking the lock means a search already running finishes first, so this
                // unfiltered page is the last one shown.
                lock (aramaKilidi)
                {
                    stok_cek(connectionString, sorgu, pageData1, pageNumber1);
                }
            });
            progressIndicator1.Visible = false;

        }

        /// <summary>
        /// Runs before each row is painted. Rows marked "Evet" get green with white text, and all
        /// others get the grid's default colours, so colours follow the data after every fetch.
        /// </summary>
        private void stok_datagrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Guards the Rows lookup against an index outside the current row collection.
            if (e.RowIndex < stok_datagrid.Rows.Count)
            {
                DataGridViewRow row = stok_datagrid.Rows[e.RowIndex];

                // "ESLESTİRİLDİMİ" sütununun değeri "Evet" ise satırı yeşil renkte göster
                string eslestirildiMi = "";
                if (row.Cells["ESLESTİRİLDİMİ"].Value != null)
                {
                     eslestirildiMi = row.Cells["ESLESTİRİLDİMİ"].Value.ToString();
                }
                
                if (eslestirildiMi == "Evet")
                {
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.Green;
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
        /// Builds the menu that every fetch attaches to the grid. Its one item opens the match
        /// detail for the selected row.
        /// </summary>
        private void InitializeContextMenu()
        {
            // Context Menu'yü oluştur
            contextMenu = new ContextMenuStrip();

            // "Eşleşme Detayı" seçeneğini ekleyin
            ToolStripMenuItem eslesmeDetay = new ToolStripMenuItem("Eşleşme Detayı");
            eslesmeDetay.Click += eslesmeDetay_Click;
            eslesmeDetay.Name = "eslesmeDetay";

            // Menu'ye seçeneği ekle
            contextMenu.Items.Add(eslesmeDetay);
        }

        // "Eşleşme Detayı" seçeneğinin tıklanma olayı
        private void eslesmeDetay_Click(object sender, EventArgs e)
        {
            // Seçili satırı al

            DataGridView dataGridView = contextMenu.SourceControl as DataGridView;
            // Takes the first selected row. stok_datagrid_MouseDown has already selected the
            // right-clicked row, so this is that row.
            DataGridViewRow selectedRow = dataGridView.SelectedRows[0];

            // Satırdaki hücrelerde veri olup olmadığını kontrol et
            bool isRowEmpty = IsRowEmpty(selectedRow);

            // Hücreden değer al
            if (isRowEmpty)
            {
                MessageBox.Show("Lütfen Eşleştirilecek Ürünü Seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
            }
            else
            {
                // The values come from the same column positions that the double-click handler
                // uses, and they go to the same urunEsitleForm.
                int selectedrowindex = stok_datagrid.SelectedCells[0].RowIndex;
                string ID = stok_datagrid.Rows[selectedrowindex].Cells[0].Value.ToString();
                string STOKKODU = stok_datagrid.Rows[selectedrowindex].Cells[1].Value.ToString();
                string MALINCINSI = stok_datagrid.Rows[selectedrowindex].Cells[2].Value.ToString();
                string KALAN = stok_datagrid.Rows[selectedrowindex].Cells[3].Value.ToString();

                urunEsitleForm form = new urunEsitleForm(connectionString, sorgu, ID, STOKKODU, MALINCINSI, KALAN);
                form.ShowDialog();

            }


        }
        /// <summary>
        /// Returns false as soon as one cell holds non-empty text. A row whose cells are all null
        /// or empty, or which has no cells, counts as empty.
        /// </summary>
        private bool IsRowEmpty(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                // Hücredeki değer null değilse ve boş değilse, satırda bir şey var demektir.
                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// A right-click on a data row clears the selection and selects only that row before the
        /// context menu opens. A click on a header or on empty space gives RowIndex -1 and leaves
        /// the selection unchanged.
        /// </summary>
        private void stok_datagrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Eğer sağ tıkladıysanız, önce doğru hücreyi bulalım
            if (e.Button == MouseButtons.Right)
            {
                var hitTestInfo = stok_datagrid.HitTest(e.X, e.Y);

                if (hitTestInfo.RowIndex >= 0)
                {
                    // Menüyü göstermeden önce doğru hücreyi seçili olarak ayarlayalım
                    stok_datagrid.ClearSelection();
                    stok_datagrid.Rows[hitTestInfo.RowIndex].Selected = true;
                }



            }
        }
        /// <summary>
        /// base.OnLoad raises the Load event, which runs Form1_Load, so it must stay.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        // Maximize butonunu kaldırma işlemini gerçekleştiren fonksiyon
        private void DisableMaximizeButton()
        {
            // Reads the window style through the Win32 GWL_STYLE index (-16), clears the
            // maximize-box bit, and writes the style back.
            IntPtr hWnd = this.Handle;
            int style = GetWindowLong(hWnd, -16);
            style &= ~WS_MAXIMIZEBOX;
            SetWindowLong(hWnd, -16, style);
        }
        /// <summary>
        /// user32 imports for reading and writing the window style used by DisableMaximizeButton.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        private const int WS_SYSMENU = 0x00080000;
        /// <summary>
        /// The style bit that DisableMaximizeButton clears with &amp;= ~.
        /// </summary>
        private const int WS_MAXIMIZEBOX = 0x00010000;

        /// <summary>
        /// Paints every cell of the row under the pointer light blue. Cell styles override the row
        /// style set in RowPrePaint, so the highlight shows even on green rows.
        /// </summary>
        private void stok_datagrid_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                foreach (DataGridViewCell cell in stok_datagrid.Rows[e.RowIndex].Cells)
                {


                    cell.Style.BackColor = Color.FromArgb(198, 226, 255);




                }
            }
        }

        /// <summary>
        /// When the pointer leaves a cell, the cell-level colours of its row go back to green and
        /// white for matched rows or to the grid defaults otherwise. Moving onto another cell of
        /// the same row highlights the row again.
        /// </summary>
        private void stok_datagrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = stok_datagrid.Rows[e.RowIndex];

                // "ESLESTİRİLDİMİ" sütununun değerini al
                string eslestirildiMi = "";
                if (row.Cells["ESLESTİRİLDİMİ"].Value != null)
                {
                    eslestirildiMi = row.Cells["ESLESTİRİLDİMİ"].Value.ToString();
                }

                foreach (DataGridViewCell cell in stok_datagrid.Rows[e.RowIndex].Cells)
                {


                    if (eslestirildiMi == "Evet")
                    {
                        cell.Style.BackColor = System.Drawing.Color.Green;
                        cell.Style.ForeColor = Color.White;
                    }
                    else
                    {
                        cell.Style.BackColor = stok_datagrid.DefaultCellStyle.BackColor;
                        cell.Style.ForeColor = stok_datagrid.DefaultCellStyle.ForeColor;
                    }



                }
            }
        }

        /// <summary>
        /// Rebuilds eslestirilenStoklar.json from the MySQL table and then reloads the plain list
        /// so the row colours follow the new file. The button stays disabled while the rebuild
        /// runs.
        /// </summary>
        private async void vega_eslesen_stok_guncelle_Click(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            progressIndicator1.BackColor = System.Drawing.Color.White;
            progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            vega_eslesen_stok_guncelle.Enabled = false;
            await Task.Run(() =>
            {

                try
                {
                    string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\eslestirilenStoklar.json";



                    List<Product> eslestirilenStoklarJson = new List<Product>();

                    if(File.Exists(filePath))
                    {
                        // The old file is deleted before the query. If MySQL then fails, no file
                        // is left, and later fetches mark every row "Hayır".
                        File.Delete(filePath);
                    }
                    
                    


                    using MySqlConnection connection = new MySqlConnection(connectionStringPresta);

                    // SQL sorgusunu oluştur
                    string query = "SELECT * FROM vega_esitlenen_urunler";
                    // Reads every row of vega_esitlenen_urunler, and only its vega_stokkodu column
                    // is kept.
                    MySqlCommand command = new MySqlCommand(query, connection);

                    // Bağlantıyı aç
                    connection.Open();

                    // Sorguyu çalıştır ve sonuçları bir DataReader üzerinden al
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Product eslestirilenStok = new Product();

                                // Each entry stores only the stock code, which stok_cek and
                                // stok_cek_search compare exactly against STOKKODU.
                                eslestirilenStok.StokKodu = reader["vega_stokkodu"].ToString();

                                eslestirilenStoklarJson.Add(eslestirilenStok);
                            }
                        }
                    }
                    string jsonData = JsonConvert.SerializeObject(eslestirilenStoklarJson,Formatting.Indented);
                    // Writes the list as an indented JSON array of objects with a StokKodu
                    // property. With an empty table it writes an empty array.
                    File.WriteAllText(filePath, jsonData);
                    





                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
            progressIndicator1.Visible = false;
            progressIndicator1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            vega_eslesen_stok_guncelle.Enabled = true;
            // It always reloads the unfiltered page pageNumber1, even while a search term is shown.
            await Task.Run(() =>
            {
                try
                {
                    stok_cek(connectionString, sorgu, pageData1, pageNumber1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
        /// <summary>
        /// Shape of the entries in eslestirilenStoklar.json, written by the update button and read
        /// back by both fetch methods.
        /// </summary>
        class Product
        {
            public string StokKodu { get; set; }
           
        }
    }
}
