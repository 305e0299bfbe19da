/*
 * Runs a Windows service that periodically copies remaining stock quantities from a SQL Server
 * database into a MySQL shop database. OnStart arms a one-shot timer whose handler esitle reads
 * encrypted connection settings from info.json, runs the licence check in lKontrol, then pages
 * through the vega_esitlenen_urunler mapping table. For each mapped product it queries the
 * remaining quantity by stock code, writes it to ps_stock_available, and stamps last_update_time
 * on success. Failures are gathered and written to a daily log file, and the finally block re-arms
 * the timer with the configured interval, so runs never overlap.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Timers;

namespace VEGA_PRESTA_SERVİCE
{
    public partial class Service1 : ServiceBase
    {
        /// <summary>
        /// One-shot timer: AutoReset is off, so each esitle run re-arms it in its own finally
        /// block, which keeps runs from overlapping.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Supplies, through baglanti, the SQL Server connections for the remaining-stock query.
        /// </summary>
        sqlConn bgln = new sqlConn();
        /// <summary>
        /// The settings file is read on every run by both esitle and lKontrol, and is resolved
        /// against the application base directory rather than the working directory.
        /// </summary>
        private string info_dosya = AppDomain.CurrentDomain.BaseDirectory + "\\info.json";
        AesEncrypt enc = new AesEncrypt();

        /// <summary>
        /// Shape of one settings entry; info.json holds an object keyed by integers, each mapping
        /// to a list of these. The server, database, user and password fields are stored encrypted
        /// and decrypted with sifre and iv, while the run interval and stock query are plain text.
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
       
        private static string password = "<ENCRYPTION_PASSWORD>";
        
        private static SHA256 mySHA256 = SHA256.Create();
        
        /// <summary>
        /// AES key: the SHA-256 hash of the ASCII bytes of password, so it is always 32 bytes;
        /// every encrypted value in info.json and in ps_y must have been made with this key and iv.
        /// </summary>
        byte[] sifre = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(password));
        /// <summary>
        /// 16-byte IV shared by every DecryptString call; changing it breaks decryption of all
        /// stored values.
        /// </summary>
        byte[] iv = new byte[16]; 
        
        /// <summary>
        /// The fields below are overwritten on each esitle run from info.json; servis_calisma_zaman
        /// keeps the last value read, and the finally block uses it to schedule the next run even
        /// when a run fails before reading the file.
        /// </summary>
        private string vega_server = "";
        private string vega_database = "";

        private string presta_server = "";
        private string presta_database = "";
        private string presta_username = "";
        private string presta_password = "";
        private string servis_calisma_zaman = "";
        private string sorgu = "";

        /// <summary>
        /// MySQL connection string built on the last run, reused for the per-product update
        /// connections.
        /// </summary>
        private string connectionString = "";

        public Service1()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Schedules the first sync 30 seconds after start instead of running it here, so OnStart
        /// returns at once.
        /// </summary>
        protected override void OnStart(string[] args)
        {

            double interval = 30000;
            timer = new Timer(interval);
            timer.Elapsed += new ElapsedEventHandler(this.esitle);
            timer.AutoReset = false;
            timer.Enabled = true;
        }

        /// <summary>
        /// Stops the pending timer; a run already in progress is not interrupted.
        /// </summary>
        protected override void OnStop()
        {
            if (timer != null)
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// Timer handler that performs one full sync. Every exception is caught and logged, and the
        /// finally block logs the collected per-product failures and always re-arms the timer, so
        /// one failed run does not stop later runs.
        /// </summary>
        public void esitle(object sender, ElapsedEventArgs e)
        {

            // Per-product failure messages and their count hatali are logged together once, in
            // finally.
            List<string> notFoundStockCodes = new List<string>();
            int hatali = 0;
           
            try
            {
                // Only checks that some network interface is up; without one, the run is skipped
                // and logged, and the timer still re-arms.
                if (CheckInternetConnection())
                {

                    // Licence check against the shop database; it only writes to the log, and the
                    // sync below runs whatever it finds.
                    lKontrol();
                    if (File.Exists(info_dosya))
                    {
                        string json = File.ReadAllText(info_dosya);

                        var deserializedObject = JsonConvert.DeserializeObject<Dictionary<int, List<Info>>>(json);

                        // Each entry overwrites the same fields, so with several entries only the
                        // last one's settings are used.
                        foreach (var kvp in deserializedObject)
                        {
                            List<Info> info = kvp.Value;
                            foreach (var item in info)
                            {
                                vega_server = enc.DecryptString(item.vega_srv, sifre, iv);
                                vega_database = enc.DecryptString(item.vega_dbs, sifre, iv);

                                presta_server = enc.DecryptString(item.presta_srv, sifre, iv);
                                presta_database = enc.DecryptString(item.presta_dbs, sifre, iv);
                                presta_username = enc.DecryptString(item.presta_usr, sifre, iv);
                                presta_password = enc.DecryptString(item.presta_psw, sifre, iv);
                                servis_calisma_zaman = item.servis_calisma_zamani;
                                sorgu = item.stok_sorgu;
                            }
                            
                        }

                        // The password is wrapped in single quotes so that a ';' inside it does
                        // not end the value.
                        connectionString = "Server=" + presta_server + ";Database=" + presta_database + ";Uid=" + presta_username + ";Pwd='" + presta_password + "';charset=utf8mb4;";

                        // The SQL Server connection uses Windows authentication, so it runs as the
                        // service account set by the installer.
                        string vegaConnectionString = "Data Source=" + vega_server + ";Initial Catalog=" + vega_database + ";Integrated Security=True;";

                        int maxPoolSize = 10000;
                        int minPoolSize = 0; 

                        // The builder re-parses the string and applies the pool limits; this
                        // connection is used only for the count and the paging reads.
                        MySqlConnectionStringBuilder connectionBuilder = new MySqlConnectionStringBuilder(connectionString);
                        connectionBuilder.MaximumPoolSize = (uint)maxPoolSize;
                        connectionBuilder.MinimumPoolSize = (uint)minPoolSize;

                        using (MySqlConnection connection = new MySqlConnection(connectionBuilder.ConnectionString))
                        {
                            connection.Open();

                            int totalCount = 0;
                            // Counted once up front; rows added or removed during the run shift
                            // the pages, so some may be skipped or read twice.
                            using (MySqlCommand countCommand = new MySqlCommand("SELECT COUNT(*) FROM vega_esitlenen_urunler", connection))
                            {
                                totalCount = Convert.ToInt32(countCommand.ExecuteScalar());
                            }

                            int batchSize = 200; 
                            // Example: 450 rows gives ceil(450/200) = 3 batches; 0 rows gives 0,
                            // and the loop is skipped.
                            int totalBatches = (int)Math.Ceiling((double)totalCount / batchSize);

                            for (int batch = 0; batch < totalBatches; batch++)
                            {
                                int offset = batch * batchSize;
                                // The last page is clipped: for batch 2 of 450 rows, offset = 400
                                // and limit = min(600, 450) = 450, giving LIMIT 400, 50.
                                int limit = Math.Min((batch + 1) * batchSize, totalCount);

                                // Also returns the total row count in every row as
                                // esitlenen_urun_sayisi; offset and count are integers computed
                                // above, not input.
                                string sqlQuery = $"SELECT *, (SELECT COUNT(*) FROM vega_esitlenen_urunler) as esitlenen_urun_sayisi FROM vega_esitlenen_urunler LIMIT {offset}, {limit - offset};";

                                MySqlCommand command = new MySqlCommand(sqlQuery, connection);
                                command.CommandTimeout = 2000;

                                List<int> esitlenen_urunler = new List<int>();

                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        while (reader.Read())
                                        {
                                            // Values are read via ToString and Convert.ToInt32, so
                                            // a NULL column gives an empty string that throws,
                                            // ending the whole run through the outer catch.
                                            int esitlenen_urun_sayisi = Convert.ToInt32(reader["esitlenen_urun_sayisi"].ToString());
                                            int vega_stok_id = Convert.ToInt32(reader["vega_stok_id"].ToString());
                                            string vega_stokkodu = reader["vega_stokkodu"].ToString();
                                            int id_product = Convert.ToInt32(reader["id_product"].ToString());
                                           
                                            // Query text is rebuilt from sorgu for every product
                                            // and run against SQL Server with the stock code bound
                                            // to @p1.
                                            string kalanStokSorgu = sqlConn.kalanStokSorgu(sorgu);

                                            SqlCommand sorgula = new SqlCommand(kalanStokSorgu, bgln.baglanti(vegaConnectionString));
                                            sorgula.Parameters.AddWithValue("@p1", vega_stokkodu);
                                            // CloseConnection closes the SQL Server connection
                                            // from baglanti when this reader is disposed, so each
                                            // product opens and releases its own.
                                            using (SqlDataReader dr = sorgula.ExecuteReader(CommandBehavior.CloseConnection))
                                            {
                                                if (dr.HasRows)
                                                {
                                                    // If the query returns several rows for one stock
                                                    // code, each writes its quantity in turn, and the
                                                    // last one wins.
                                                    while (dr.Read())
                                                    {
                                                        // KalanMiktar comes with a decimal comma ("7,50"), whatever the service's own culture.
                                                        double kalanMiktar = Convert.ToDouble(dr["KalanMiktar"].ToString(), new CultureInfo("tr-TR"));
                                                        using MySqlConnection baglan = new MySqlConnection(connectionString);
                                                        // Sets the stock on every ps_stock_available row of
                                                        // the product, since only id_product is matched.
                                                        string updateQuery = @"UPDATE ps_stock_available 
                                                            SET quantity = @p1 
                                                            WHERE 
                                                            id_product=@p2";
                                                        MySqlCommand updateCommand = new MySqlCommand(updateQuery, baglan);
                                                        updateCommand.CommandTimeout = 2000;
                                                        // Convert.ToInt32 rounds half to even: 7.5 becomes 8
                                                        // and 6.5 becomes 6.
                                                        updateCommand.Parameters.AddWithValue("@p1", Convert.ToInt32(kalanMiktar));
                                                        updateCommand.Parameters.AddWithValue("@p2", id_product);
                                                        // A separate connection is needed here, because the
                                                        // paging connection still has its reader open and a
                                                        // MySQL connection allows only one open reader.
                                                        baglan.Open();
                                                        int rowsAffected = updateCommand.ExecuteNonQuery();


                                                        // Zero rows affected is recorded as not updated;
                                                        // above zero, the product's last_update_time in the
                                                        // mapping table is also stamped.
                                                        if (rowsAffected > 0)
                                                        {
                                                            using (MySqlConnection connection1 = new MySqlConnection(connectionString))
                                                            {
                                                                connection1.Open();
                                                                string lastupdatetime = @"UPDATE vega_esitlenen_urunler 
                                                                    SET last_update_time = @p1 
                                                                    WHERE 
                                                                    id_product=@p2";
                                                                MySqlCommand lastupdatecommand = new MySqlCommand(lastupdatetime, connection1);

                                                                lastupdatecommand.CommandTimeout = 2000;
                                                                lastupdatecommand.Parameters.AddWithValue("@p1", DateTime.Now);
                                                                lastupdatecommand.Parameters.AddWithValue("@p2", id_product);
                                                                lastupdatecommand.ExecuteNonQuery();
                                                            }
                                                           
                                                        }
                                                        else
                                                        {
                                                            hatali++;
                                                            notFoundStockCodes.Add("Stok Kodu : " + vega_stokkodu + " güncellenemedi.");
                                                        }
                                                        baglan.Close();
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    // No SQL Server row for the stock code; the message
                                                    // text tells it apart from a failed update.
                                                    hatali++;
                                                    notFoundStockCodes.Add("Stok Kodu : " + vega_stokkodu + " bulunamadı.");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        CreateLog("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin. (" + DateTime.Now.ToString() + " )");
                    }
                }
                else
                {
                    CreateLog("Lütfen internet bağlantınızı kontrol edin. (" + DateTime.Now.ToString() + " )");
                }
            }
            catch (MySqlException mse)
            {
                // MySQL and other errors are logged the same way; products already updated stay
                // updated, as nothing is wrapped in a transaction.
                CreateLog(mse.ToString() + " (" + DateTime.Now.ToString() + " )");
            }
            catch (Exception ex)
            {
                CreateLog(ex.ToString() + " (" + DateTime.Now.ToString() + " )");
            }

            finally
            {
                // Runs even after an exception, so failures gathered before it are still logged in
                // one entry.
                if (notFoundStockCodes.Count > 0)
                {
                    string stockCodes = string.Join(Environment.NewLine, notFoundStockCodes);
                    string message = "Aşağıdaki ürünler güncellenemedi: hatalı ürün sayısı ( " + hatali.ToString() + " ) " + Environment.NewLine + stockCodes;
                    CreateLog(message + " (" + DateTime.Now.ToString() + " )");
                }
                // Example: "15" gives 15 * 60 * 1000 = 900000 ms, and null or empty gives 30
                // minutes; a value that does not parse throws from this finally block before
                // timer.Start is reached.
                if(string.IsNullOrEmpty(servis_calisma_zaman))
                {
                    double interval = 30 * 60 * 1000;
                    timer.Interval = interval;
                    timer.Start();
                }
                else
                {
                    double serviceLength = Convert.ToDouble(servis_calisma_zaman);
                    double interval = serviceLength * 60 * 1000;
                    timer.Interval = interval;
                    timer.Start();
                }
                
            }
        }

       
        /// <summary>
        /// Returns true as soon as any network interface reports Up; it does not check that either
        /// database is reachable.
        /// </summary>
        private static bool CheckInternetConnection()
        {
            bool isConnected = false;

            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up)
                {
                    isConnected = true;
                    break;
                }
            }

            return isConnected;
        }


        /// <summary>
        /// Appends one message to a per-day text file under Logs in the application base directory,
        /// creating the folder and file when missing. The file name comes from ToShortDateString in
        /// the current culture with '/' replaced by '_', so cultures with other separators yield
        /// other names. FileShare.None means a second writer at the same moment fails with an
        /// IOException.
        /// </summary>
        public void CreateLog(string Message)
        {
            string logPath = AppDomain.CurrentDomain.BaseDirectory + "\\Logs";
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }

            string logFile = AppDomain.CurrentDomain.BaseDirectory + "\\Logs\\Log_" + DateTime.Now.Date.ToShortDateString().Replace('/', '_') + ".txt";
            if (!File.Exists(logFile))
            {
                using (FileStream fs = new FileStream(logFile, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        writer.WriteLine(Message);
                    }
                }
            }
            else
            {
                using (FileStream fs = new FileStream(logFile, FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        writer.WriteLine(Message);
                    }
                }
            }
        }

        /// <summary>
        /// Licence check: rebuilds the MySQL connection string from info.json the same way esitle
        /// does, then reads every row of ps_y and decrypts its bis column with sifre and iv. It
        /// logs an authorisation message when the table is missing or empty, or when a row decrypts
        /// to anything but the expected value. It returns nothing, and errors it throws are logged
        /// by esitle's catch.
        /// </summary>
        public void lKontrol()
        {
          
            if (File.Exists(info_dosya))
            {
                // These locals shadow the fields of the same names, so this check leaves esitle's
                // state untouched.
                string presta_server = "";
                string presta_database = "";
                string presta_username = "";
                string presta_password = "";

                string json = File.ReadAllText(info_dosya);

                var deserializedObject = JsonConvert.DeserializeObject<Dictionary<int, List<Info>>>(json);

                foreach (var kvp in deserializedObject)
                {
                    int key = kvp.Key;
                    List<Info> info = kvp.Value;

                    foreach (var item in info)
                    {
                        presta_server = enc.DecryptString(item.presta_srv, sifre, iv);
                        presta_database = enc.DecryptString(item.presta_dbs, sifre, iv);

                        presta_username = enc.DecryptString(item.presta_usr, sifre, iv);
                        presta_password = enc.DecryptString(item.presta_psw, sifre, iv);
                    }
                    
                }

                string lkConnectionString = "Server=" + presta_server + ";Database=" + presta_database + ";Uid=" + presta_username + ";Pwd='" + presta_password + "';charset=utf8mb4;";

                if (DoesTableExist(lkConnectionString, "ps_y"))
                {
                    MySqlConnection baglan = new MySqlConnection(lkConnectionString);

                    string sql = "SELECT * FROM ps_y";


                    MySqlCommand sorgula = new MySqlCommand(sql, baglan);
                    baglan.Open();

                    using (MySqlDataReader dr = sorgula.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // Each row is checked on its own, so one row with a wrong value
                                // logs a message even when another row matches.
                                var xxx = enc.DecryptString(dr["bis"].ToString(), sifre, iv);

                                if(xxx != "<LICENCE_KEY>")
                                {
                                    CreateLog("Servisi kullanabilmek için yetkiniz bulunmamaktadır. (" + DateTime.Now.ToString() + " )");
                                }
                            }
                        }
                        else
                        {
                            CreateLog("Servisi kullanabilmek için yetkiniz bulunmamaktadır. (" + DateTime.Now.ToString() + " )");
                        }

                    }
                }
                else
                {
                    CreateLog("Servisi kullanabilmek için yetkiniz bulunmamaktadır. (" + DateTime.Now.ToString() + " )");
                }
            }
            else
            {
                CreateLog("Veritabanı bilgilerinize ulaşılamadı. (" + DateTime.Now.ToString() + " )");
            }
        }

        /// <summary>
        /// Returns true only if a table with exactly that name exists, compared case-insensitively;
        /// any connection or query error yields false after writing to the console, which a service
        /// does not show.
        /// </summary>
        static bool DoesTableExist(string connectionString, string tableName)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                try
                {
                    connection.Open();

                    using (MySqlCommand command = new MySqlCommand("SHOW TABLES LIKE @tableName", connection))
                    {
                        // In LIKE, the underscore in ps_y matches any single character, so the
                        // Equals check below confirms the exact name.
                        command.Parameters.AddWithValue("@tableName", tableName);
                        object result = command.ExecuteScalar();
                        return result != null && result.ToString().Equals(tableName, StringComparison.OrdinalIgnoreCase);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Hata: " + ex.ToString());
                    return false;
                }
            }
        }
    }
}
