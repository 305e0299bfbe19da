/*
 * Runs the startup sequence behind a spinner before the main window opens. On load, a background
 * task first checks that a network interface is up. It then asks DownloadUpdate whether a newer
 * package exists and reinstalls the Windows service when update_history.json says that step is
 * pending. Finally lKontrol checks a license row in a MySQL database. DownloadUpdate appends a
 * status "0" record before launching the installer, and servisYukle appends a status "1" record
 * once the service runs; lKontrol decrypts database settings from info.json with the shared key
 * fields. Only when no step has closed the form does it hide itself and show Form1 modally.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using ReaLTaiizor.Controls;
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VALTALIN
{
    /// <summary>
    /// Work started from the load handler runs on a thread-pool thread, so every change to controls
    /// or closing of the form from that work goes through Invoke.
    /// </summary>
    public class acilisForm : Form
    {
        // Pencere stili için gerekli komutlar
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // Pencere stilleri
        private const int WS_SYSMENU = 0x80000; // Sistem Menüsü
        private const int WS_MAXIMIZEBOX = 0x10000; // Büyüt/Yeniden Boyutla Pencere

        private ReaLTaiizor.Controls.ProgressIndicator progressIndicator1;
        private System.Windows.Forms.Label label1;

        // Aes hex kodumuz
        private static string password = "<ENCRYPTION_PASSWORD>";
        /// <summary>
        /// Static, so it exists before the instance initializer of sifre runs and hashes password
        /// with it.
        /// </summary>
        private static SHA256 mySHA256 = SHA256.Create();

        /// <summary>
        /// Shape of each record in info.json, which holds groups of these keyed by an integer;
        /// lKontrol reads only the four presta_ fields, each stored encrypted.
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
        /// One entry of update_history.json: servis_yuklenme_durum is "0" while the service still
        /// has to be installed for an update and "1" once servisYukle has installed and started it.
        /// </summary>
        public class updateInfo
        {
            public int id { get; set; }
            public string surum { get; set; }
            public string servis_yuklenme_durum { get; set; }
            public string guncelleme_tarihi { get; set; }
        }

        string update_dosya = AppDomain.CurrentDomain.BaseDirectory + @"\update_history.json";
        string info_dosya = AppDomain.CurrentDomain.BaseDirectory + @"\info.json";

        AesEncrypt enc = new AesEncrypt();

        /// <summary>
        /// 32-byte SHA-256 digest of the ASCII bytes of password, passed as the key to every
        /// DecryptString call in lKontrol.
        /// </summary>
        byte[] sifre = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(password));
        byte[] iv = new byte[16];

        /// <summary>
        /// Version of this build; DownloadUpdate starts an update whenever the remote update text
        /// does not contain this string.
        /// </summary>
        string surum = "1.0.17";
        string servis_yuklenme_durum = "";
        /// <summary>
        /// These three are filled from the last record of update_history.json during load, so that
        /// servisYukle can write its status "1" record under the same group id with the same
        /// version and date.
        /// </summary>
        int son_guncelleme_id = 0;
        string son_surum = "";
        string son_guncelleme_tarihi = "";

        public acilisForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The checks run inside Task.Run so the spinner keeps animating; because this handler
        /// awaits on the UI thread, the code after the task resumes there and may touch controls
        /// directly.
        /// </summary>
        private async void acilisForm_Load(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            label1.Text = "Lütfen bekleyin...";

            await Task.Run(async () =>
            {
                try
                {
                    // GetIsNetworkAvailable only reports whether some non-loopback, non-tunnel
                    // interface is up, not whether the update server or database can be reached;
                    // without one, no update, service or license step runs and the application
                    // exits.
                    if (IsInternetConnected())
                    {
                        await DownloadUpdate();
                        // DownloadUpdate closes this form once it has started the installer: nothing else runs then.
                        if (IsDisposed) return;

                        // Dosyanın var olup olmadığını kontrol edin
                        if (File.Exists(update_dosya))
                        {
                            // Dosyadaki tüm içeriği okuyun
                            string json = File.ReadAllText(update_dosya);

                            // JSON'ı deserialize edin ve gruplara göre ayarları al
                            Dictionary<int, List<updateInfo>> groupsDictionary = JsonConvert.DeserializeObject<Dictionary<int, List<updateInfo>>>(json);

                            // En son grubu alın
                            if (groupsDictionary.Any())
                            {
                                // En son eklenen anahtar-değer çiftini al
                                var sonAyarListesi = groupsDictionary.Last().Value;

                                if (sonAyarListesi.Any())
                                {
                                    // Eğer liste boş değilse, değerleri al
                                    updateInfo sonAyar = sonAyarListesi.Last();

                                    // Değerleri al (örneğin, Surum, ServisYuklenmeDurum ve GuncellemeTarihi)
                                    servis_yuklenme_durum = sonAyar.servis_yuklenme_durum;
                                    // Example: with
                                    // {"4821":[{"id":4821,"surum":"1.0.17","servis_yuklenme_durum":"0",...}]}
                                    // the last group is 4821 and status "0" triggers servisYukle;
                                    // that appends a status "1" record to group 4821, so the next
                                    // start reads "1" and skips the reinstall. If the file is
                                    // missing, the status stays unset and no service step runs.
                                    son_guncelleme_id = sonAyar.id;
                                    son_surum = sonAyar.surum;
                                    son_guncelleme_tarihi = sonAyar.guncelleme_tarihi;
                                }
                            }
                        }

                        // Eğer 0 gösteriyorsa işlem yapıyor
                        if (servis_yuklenme_durum == "0")
                        {
                            // Servis yükleme veya başlat
                            await servisYukle();
                        }

                        // Lisans kontrolü: veritabanındaki anahtar beklenen değerle eşit değilse program kapatılır
                        await lKontrol();
                    }
                    else
                    {
                        // İnternet yoksa uyarı vererek programı kapat
                        MessageBox.Show("Lütfen ağ bağlantınızı kontrol edin.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Formun ana thread'inde kapatma işlemi gerçekleştirilmelidir
                        this.Invoke(new Action(() =>
                        {
                            // Closing the form disposes it, which the IsDisposed check after the
                            // task uses to avoid opening Form1.
                            this.Close();
                            Application.Exit();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    // Any failure above, including an exception rethrown by InstallService, ends
                    // here; the form is then still open, so the code after the task goes on and
                    // shows Form1.
                    MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

            // True when DownloadUpdate, the offline branch or lKontrol has already closed the
            // form, so neither the controls nor Form1 are touched.
            if (IsDisposed) return;
            // Task tamamlandığında ProgressIndicator'ı durdur ve nesneyi gizle
            progressIndicator1.Visible = false;

            this.Hide();

            Form1 frm1 = new Form1();
            // ShowDialog blocks until Form1 is closed; only then does this form close.
            frm1.ShowDialog();

            // Uygulamayı tamamen kapat
            this.Close();
        }

        /// <summary>
        /// Does nothing when the remote text contains surum. Otherwise it records a pending-service
        /// entry, stops the service and deletes its executable, removes any old msi, downloads and
        /// extracts the new package, closes this form and starts msiexec on the extracted msi. All
        /// of this runs synchronously on the background thread.
        /// </summary>
        async Task DownloadUpdate()
        {
            WebClient cekUp = new WebClient(); // WebClient nesnesi oluştur
            WebClient cekNumber = new WebClient();

            // Forces TLS 1.2 process-wide before the first HTTPS request; the setting also applies
            // to every later request in the process.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string downloadString = cekUp.DownloadString(@"https://updates.example/VEGA_PRESTA_DOWN/update.txt");

            // Substring test: with surum "1.0.17", a remote text of "1.0.18" triggers the update,
            // while "1.0.17" or "1.0.170" does not.
            if (!downloadString.Contains(surum))
            {
                // Güncelleme varsa indirme işlemi
                MessageBox.Show("Yeni bir güncelleme bulundu. Pencereyi kapattığınızda indirme işlemi başlayacaktır.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Question);
                // This method runs on the Task.Run thread, so the label is changed through Invoke;
                // it moves left to make room for the longer text.
                this.Invoke(new Action(() =>
                {
                    label1.Text = "Güncelleme indiriliyor...";
                    label1.Location = new System.Drawing.Point(33, 112);
                }));

                // Dosyanın var olup olmadığını kontrol edin
                if (!File.Exists(update_dosya))
                {
                    // Dosyayı oluşturun ve bir ayar nesnesi ekleyin
                    using (File.Create(update_dosya)) { }

                    // Eğer varsa, mevcut JSON içeriğini okuyun
                    Dictionary<int, List<updateInfo>> existingData = new Dictionary<int, List<updateInfo>>();

                    string existingJson = File.ReadAllText(update_dosya);
                    // A file just created by File.Create is empty, so the text is replaced by {}
                    // to give an empty dictionary instead of a null result.
                    if (string.IsNullOrEmpty(existingJson))
                    {
                        existingJson = @"{}";
                    }
                    existingData = JsonConvert.DeserializeObject<Dictionary<int, List<updateInfo>>>(existingJson);

                    // Rastgele bir sayı döndüren Random nesnesi oluştur
                    Random rastgele = new Random();

                    // Rastgele bir sayı üret (1 ile 99999 arasında)
                    int rastgeleSayi = rastgele.Next(1, 100000);

                    // Yeni bir ayarı oluştur
                    updateInfo ayar = new updateInfo
                    {
                        id = rastgeleSayi, // Rastgele üretilen sayıyı kullan
                        surum = surum,
                        servis_yuklenme_durum = "0",
                        guncelleme_tarihi = DateTime.Now.ToString()
                    };

                    // Yeni bir grup oluşturun ve ayarı içine ekleyin
                    if (existingData.ContainsKey(ayar.id))
                    {
                        // Ids come from Random.Next(1, 100000), so 1 to 99999; if the id clashes
                        // with an existing group, the record is appended to that group's list
                        // instead of failing on a duplicate key.
                        existingData[ayar.id].Add(ayar);
                    }
                    else
                    {
                        // The new record stores the running version with status "0", which makes
                        // the next start call servisYukle.
                        existingData.Add(ayar.id, new List<updateInfo> { ayar });
                    }

                    // Mevcut içeriği ve yeni ayarı birleştirin
                    string updatedJson = JsonConvert.SerializeObject(existingData);

                    // JSON içeriğini dosyaya yazın
                    File.WriteAllText(update_dosya, updatedJson);
                }
                else
                {
                    // Eğer varsa, mevcut JSON içeriğini okuyun
                    Dictionary<int, List<updateInfo>> existingData = new Dictionary<int, List<updateInfo>>();

                    // Same steps as the branch above, for a file that already exists; the new
                    // group is added after the existing ones and so is normally the last group the
                    // load handler reads.
                    string existingJson = File.ReadAllText(update_dosya);
                    if (string.IsNullOrEmpty(existingJson))
                    {
                        existingJson = @"{}";
                    }
                    existingData = JsonConvert.DeserializeObject<Dictionary<int, List<updateInfo>>>(existingJson);

                    // Rastgele bir sayı döndüren Random nesnesi oluştur
                    Random rastgele = new Random();

                    // Rastgele bir sayı üret (1 ile 99999 arasında)
                    int rastgeleSayi = rastgele.Next(1, 100000);

                    // Yeni bir ayarı oluştur
                    updateInfo ayar = new updateInfo
                    {
                        id = rastgeleSayi, // Rastgele üretilen sayıyı kullan
                        surum = surum,
                        servis_yuklenme_durum = "0",
                        guncelleme_tarihi = DateTime.Now.ToString()
                    };

                    // Yeni bir grup oluşturun ve ayarı içine ekleyin
                    if (existingData.ContainsKey(ayar.id))
                    {
                        existingData[ayar.id].Add(ayar);
                    }
                    else
                    {
                        existingData.Add(ayar.id, new List<updateInfo> { ayar });
                    }

                    // Mevcut içeriği ve yeni ayarı birleştirin
                    string updatedJson = JsonConvert.SerializeObject(existingData);

                    // JSON içeriğini dosyaya yazın
                    File.WriteAllText(update_dosya, updatedJson);
                }

                // The running service is stopped before its executable is deleted, because Windows
                // keeps a running executable locked. The file name spells SERVİCE with a dotted
                // capital İ while the service name uses a plain I, and both spellings recur
                // throughout this class.
                if (File.Exists(@".\VEGA_PRESTA_SERVİCE.exe"))
                {
                    string SydanixBackupService = "VEGA_PRESTA_SERVICE";
                    string serviceDirectory = AppDomain.CurrentDomain.BaseDirectory;

                    // Servisi kontrol et ve durdur
                    ServiceController serviceController = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == SydanixBackupService);
                    if (serviceController != null && serviceController.Status != ServiceControllerStatus.Stopped)
                    {
                        serviceController.Stop();
                        // Waits at most 30 seconds for Stopped, and WaitForStatus throws on
                        // timeout; it then pauses three more seconds before the delete.
                        serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                        Thread.Sleep(3000);
                    }

                    // Servis dosyasını sil
                    File.Delete(serviceDirectory + @"\VEGA_PRESTA_SERVİCE.exe");
                }

                // ZipFile.ExtractToDirectory with two arguments does not overwrite, so a leftover
                // msi from an earlier update would make the extraction throw.
                if (File.Exists(@".\VALTALIN_ESITLEME.msi"))
                {
                    File.Delete(@".\VALTALIN_ESITLEME.msi");
                }

                // Dosyanın kopyalanacağı hedef yolu belirtin
                cekNumber.DownloadFile(@"https://updates.example/VEGA_PRESTA_DOWN/VALTALIN_ESITLEME.zip", "VALTALIN_ESITLEME.zip");

                // The zip is saved and extracted relative to the working directory, while the JSON
                // files use the application base directory.
                string zipPath = @".\VALTALIN_ESITLEME.zip"; // ZIP dosyasının yolu
                string extractPath = @".\"; // Zip dosyasının çıkartılacağı yol

                ZipFile.ExtractToDirectory(zipPath, extractPath);

                // .msi dosyasını çalıştırma
                Process process = new Process();
                // msiexec with /i installs the extracted package.
                process.StartInfo.FileName = "msiexec.exe";
                process.StartInfo.Arguments = $"/i VALTALIN_ESITLEME.msi";
                // The form is closed on the UI thread before the installer starts, so the load
                // handler stops at its IsDisposed check.
                this.Invoke(new Action(() =>
                {
                    this.Close();
                }));
                process.Start();
            }
        }

        /// <summary>
        /// Leaves the service installed and running. An existing service is stopped, uninstalled
        /// through the installers in its executable and installed again; a missing one is only
        /// installed. In both cases it is started with a 30-second wait, then a status "1" record
        /// goes into update_history.json.
        /// </summary>
        private async Task servisYukle()
        {
            string SydanixBackupService = "VEGA_PRESTA_SERVICE";
            string serviceDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // Servisi kontrol et ve durdur
            ServiceController serviceController = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == SydanixBackupService);
            // The lookup compares ServiceName exactly, so only the plain-I spelling matches.
            if (serviceController != null)
            {
                // Servisi durdur
                if (serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }

                // Servisi kaldır
                using (AssemblyInstaller installer = new AssemblyInstaller())
                {
                    installer.UseNewContext = true;
                    installer.Path = Path.Combine(serviceDirectory, "VEGA_PRESTA_SERVİCE.exe");
                    installer.Uninstall(null);
                }

                // Servisi yükle (eski servisin yeni dizinine)
                InstallService(Path.Combine(serviceDirectory, "VEGA_PRESTA_SERVİCE.exe"));
                // A new controller bound by name reads the state of the reinstalled service;
                // reading Status throws if no service with that name is installed.
                ServiceController sc = new ServiceController();
                sc.ServiceName = "VEGA_PRESTA_SERVICE";

                // Servis başlat
                if (sc.Status == ServiceControllerStatus.Stopped)
                {
                    sc.Start();
                    // Waits at most 30 seconds for Running and throws on timeout, which the load
                    // handler shows as an error.
                    sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
            }
            else
            {
                // Servisi kurma işlemi
                string service1Path = Path.Combine(serviceDirectory, "VEGA_PRESTA_SERVİCE.exe");
                InstallService(service1Path);
                ServiceController sc = new ServiceController();
                sc.ServiceName = "VEGA_PRESTA_SERVICE";

                // Servis başlat
                if (sc.Status == ServiceControllerStatus.Stopped)
                {
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
            }

            // Yeni güncellenen sürümü cihaza atar
            if (File.Exists(update_dosya))
            {
                // Eğer varsa, mevcut JSON içeriğini okuyun
                Dictionary<int, List<updateInfo>> existingData = new Dictionary<int, List<updateInfo>>();

                string existingJson = File.ReadAllText(update_dosya);
                if (string.IsNullOrEmpty(existingJson))
                {
                    existingJson = @"{}";
                }
                existingData = JsonConvert.DeserializeObject<Dictionary<int, List<updateInfo>>>(existingJson);

                // Yeni bir ayarı oluştur
                updateInfo ayar = new updateInfo
                {
                    id = son_guncelleme_id,
                    surum = son_surum,
                    servis_yuklenme_durum = "1",
                    guncelleme_tarihi = son_guncelleme_tarihi
                };

                // Yeni bir grup oluşturun ve ayarı içine ekleyin
                if (existingData.ContainsKey(son_guncelleme_id))
                {
                    // Because son_guncelleme_id came from the last record read at load, this
                    // record lands in that same group and becomes its last entry, which is what
                    // the next start reads.
                    existingData[son_guncelleme_id].Add(ayar);
                }
                else
                {
                    existingData.Add(son_guncelleme_id, new List<updateInfo> { ayar });
                }

                // Mevcut içeriği ve yeni ayarı birleştirin
                string updatedJson = JsonConvert.SerializeObject(existingData);

                // JSON içeriğini dosyaya yazın
                File.WriteAllText(update_dosya, updatedJson);
            }
        }

        /// <summary>
        /// Reads database settings from info.json, builds a MySQL connection string and requires
        /// table ps_y to have rows whose decrypted bis column equals the expected key. A missing or
        /// unreachable table, an empty table or a non-matching row shows a message and exits the
        /// application. When info.json is absent, it returns without checking.
        /// </summary>
        async Task lKontrol()
        {
            if (File.Exists(info_dosya))
            {
                string srv = "";
                string dbs = "";
                string usr = "";
                string psw = "";

                // Dosyadaki tüm içeriği okuyun
                string json = File.ReadAllText(info_dosya);

                // JSON'ı deserialize edin ve gruplara göre ayarları al
                Dictionary<int, List<Info>> groupsDictionary = JsonConvert.DeserializeObject<Dictionary<int, List<Info>>>(json);

                // Tüm içindeki ayarlar dönen for
                foreach (var ayarGrubu in groupsDictionary)
                {
                    // ID ve ayarların listesi
                    int ayarId = ayarGrubu.Key;
                    List<Info> ayarListesi = ayarGrubu.Value;

                    // Ayarları işle
                    foreach (Info ayar in ayarListesi)
                    {
                        // Each record overwrites the four values, so the settings of the last
                        // record in the last group are the ones used.
                        srv = enc.DecryptString(ayar.presta_srv, sifre, iv);
                        dbs = enc.DecryptString(ayar.presta_dbs, sifre, iv);
                        usr = enc.DecryptString(ayar.presta_usr, sifre, iv);
                        psw = enc.DecryptString(ayar.presta_psw, sifre, iv);
                    }
                }

                // Bağlantı cümleciği
                string connect = "Server=" + srv + ";Database=" + dbs + ";Uid=" + usr + ";Pwd='" + psw + "';charset=utf8mb4;";

                // DoesTableExist also returns false when the connection fails, so a wrong server
                // or password follows the same path as a missing table.
                if (DoesTableExist(connect, "ps_y"))
                {
                    // Bağlantı tanımlaması
                    MySqlConnection connection = new MySqlConnection(connect);

                    // SELECT sorgusu
                    string query = "SELECT * FROM ps_y";

                    // MySQL komutu
                    MySqlCommand command = new MySqlCommand(query, connection);

                    // Bağlantıyı aç
                    connection.Open();

                    // SELECT sorgusu çalıştır
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        // Veritabanında kayıt yoksa program kapatılıyor
                        if (reader.HasRows)
                        {
                            // Veritabanından gelen anahtar beklenen değerle eşit değilse program kapatılıyor
                            while (reader.Read())
                            {
                                // Every row is read and decrypted; each row whose key differs
                                // shows the message and requests the close.
                                string bis = enc.DecryptString(reader["bis"].ToString(), sifre, iv);
                                if (bis != "<LICENSE_KEY>")
                                {
                                    MessageBox.Show("Programı açmak için yetkiniz bulunmamaktadır...");
                                    // Formun ana thread'inde kapatma işlemi gerçekleştirilmelidir
                                    this.Invoke(new Action(() =>
                                    {
                                        this.Close();
                                        Application.Exit();
                                    }));
                                }
                            }
                        }
                        else
                        {
                            // A ps_y table that exists but holds no rows is handled the same as a
                            // wrong key.
                            MessageBox.Show("Programı açmak için yetkiniz bulunmamaktadır.");
                            // Formun ana thread'inde kapatma işlemi gerçekleştirilmelidir
                            this.Invoke(new Action(() =>
                            {
                                this.Close();
                                Application.Exit();
                            }));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Programı açmak için yetkiniz bulunmamaktadır..");
                    // Formun ana thread'inde kapatma işlemi gerçekleştirilmelidir
                    this.Invoke(new Action(() =>
                    {
                        this.Close();
                        Application.Exit();
                    }));
                }
            }
        }

        /// <summary>
        /// Installs the service in the executable at path, using Install followed by Commit on one
        /// shared state dictionary. A missing file only shows a message and returns, so the caller
        /// carries on. On failure it tries Rollback, ignores any error from it, and rethrows the
        /// original exception for the load handler to show.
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
                // savedState carries what Install recorded, so that Commit or Rollback acts on the
                // same installation.
                System.Collections.IDictionary savedState = new System.Collections.Hashtable();
                try
                {
                    assemblyInstaller.Install(savedState);
                    assemblyInstaller.Commit(savedState);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Hata: " + e.Message);
                    try
                    {
                        assemblyInstaller.Rollback(savedState);
                    }
                    catch { }
                    throw;
                }
            }
        }

        // İnternet konrolü
        public static bool IsInternetConnected()
        {
            // Ağ durumu değiştiğinde tetiklenen olay
            NetworkChange.NetworkAvailabilityChanged += (sender, args) =>
            {
                if (args.IsAvailable)
                {
                    // İnternet bağlantısı kuruldu
                }
                else
                {
                    // İnternet bağlantısı kesildi
                }
            };

            // Ağ arabirimi durumunu kontrol etme
            return NetworkInterface.GetIsNetworkAvailable();
        }

        // Maximize'ı kapat
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so acilisForm_Load runs up to its first await before the
            // window style is changed below.
            base.OnLoad(e);

            // Maximize Box'ı devre dışı bırak
            DisableMaximizeButton();
        }

        private void DisableMaximizeButton()
        {
            IntPtr hwnd = this.Handle;
            // Index -16 selects the window style (GWL_STYLE); clearing WS_MAXIMIZEBOX disables the
            // maximize button, while the FixedSingle border already blocks resizing.
            int style = GetWindowLong(hwnd, -16);

            // Maximize Box'ı devre dışı bırak
            style &= ~WS_MAXIMIZEBOX;
            SetWindowLong(hwnd, -16, style);
        }

        /// <summary>
        /// Opens its own connection, which the using block disposes; any exception, including a
        /// failed connection, is written to the console and reported as false.
        /// </summary>
        private static bool DoesTableExist(string connectionString, string tableName)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand("SHOW TABLES LIKE @tableName", connection))
                    {
                        command.Parameters.AddWithValue("@tableName", tableName);
                        object tableExists = command.ExecuteScalar();
                        // LIKE treats _ as a one-character wildcard, so "ps_y" could also match a
                        // table such as "psay"; the case-insensitive equality check on the
                        // returned name keeps only an exact match, and ExecuteScalar gives null
                        // when nothing matches.
                        return tableExists != null && tableExists.ToString().Equals(tableName, StringComparison.OrdinalIgnoreCase);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Hata: " + ex.Message);
                    return false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only set by its declaration to null and InitializeComponent creates no
            // container, so only the base disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the spinner starts hidden and the label starts with the download text;
        /// the load handler shows the spinner and replaces the text with the wait message before
        /// any check runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(acilisForm));
            this.progressIndicator1 = new ReaLTaiizor.Controls.ProgressIndicator();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressIndicator1
            // 
            this.progressIndicator1.BackColor = System.Drawing.SystemColors.Control;
            this.progressIndicator1.Location = new System.Drawing.Point(66, 12);
            this.progressIndicator1.MinimumSize = new System.Drawing.Size(50, 50);
            this.progressIndicator1.Name = "progressIndicator1";
            this.progressIndicator1.P_AnimationColor = System.Drawing.Color.White;
            this.progressIndicator1.P_AnimationSpeed = 100;
            this.progressIndicator1.P_BaseColor = System.Drawing.Color.Gray;
            this.progressIndicator1.Size = new System.Drawing.Size(81, 81);
            this.progressIndicator1.TabIndex = 56;
            this.progressIndicator1.Text = "progressIndicator1";
            this.progressIndicator1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(57, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 16);
            this.label1.TabIndex = 57;
            this.label1.Text = "Güncelleme indiriliyor...";
            // 
            // acilisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 155);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressIndicator1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "acilisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.acilisForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
