/*
 * Stores and reads the program's database and service settings in info.json, and builds the
 * connection strings for the two databases from them. kaydet_Click checks the form, encrypts the
 * connection fields and overwrites the file; ayarOku reads it back and decrypts them;
 * veritabaniAyarForm_Load fills the form from that. The interval and stock table fields are stored
 * as plain text. The static key and iv are shared by encryption and decryption, so any change to
 * them makes an existing file unreadable.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace VALTALIN
{
    public partial class veritabaniAyarForm : sekmeliForm
    {
        private static string info_dosya = AppDomain.CurrentDomain.BaseDirectory + "\\info.json";
        private static AesEncrypt enc = new AesEncrypt();
        private static string password = "<ENCRYPTION_PASSWORD>";
        private static SHA256 mySHA256 = SHA256.Create();
        /// <summary>
        /// The AES key is the 32-byte SHA-256 hash of the ASCII bytes of password, computed once
        /// when the class is first used.
        /// </summary>
        private static byte[] sifre = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(password));
        /// <summary>
        /// The iv is a 16-byte array that is never filled. The same array is passed to every
        /// EncryptString and DecryptString call.
        /// </summary>
        private static byte[] iv = new byte[16];

        public veritabaniAyarForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads info.json and returns its last entry decrypted, as the other forms read it; null when
        /// the file does not exist.
        /// </summary>
        public static Form1.Info ayarOku()
        {
            if (!File.Exists(info_dosya))
            {
                return null;
            }
            // The loops keep only the last item of the last list, in dictionary order.
            // kaydet_Click writes one list holding one item, so that item is the one returned. If
            // the file holds no entries, ayar stays null and the member reads below throw.
            Form1.Info ayar = null;
            foreach (var kvp in JsonConvert.DeserializeObject<Dictionary<int, List<Form1.Info>>>(File.ReadAllText(info_dosya)))
            {
                foreach (Form1.Info item in kvp.Value)
                {
                    ayar = item;
                }
            }
            // id, servis_calisma_zamani and stok_sorgu are copied as stored, because kaydet_Click
            // does not encrypt them.
            return new Form1.Info
            {
                id = ayar.id,
                vega_aut = enc.DecryptString(ayar.vega_aut, sifre, iv),
                vega_srv = enc.DecryptString(ayar.vega_srv, sifre, iv),
                vega_dbs = enc.DecryptString(ayar.vega_dbs, sifre, iv),
                vega_usr = enc.DecryptString(ayar.vega_usr, sifre, iv),
                vega_psw = enc.DecryptString(ayar.vega_psw, sifre, iv),
                presta_srv = enc.DecryptString(ayar.presta_srv, sifre, iv),
                presta_dbs = enc.DecryptString(ayar.presta_dbs, sifre, iv),
                presta_usr = enc.DecryptString(ayar.presta_usr, sifre, iv),
                presta_psw = enc.DecryptString(ayar.presta_psw, sifre, iv),
                servis_calisma_zamani = ayar.servis_calisma_zamani,
                stok_sorgu = ayar.stok_sorgu
            };
        }

        /// <summary>
        /// Form1's rule: only "Windows Authentication" logs in with Integrated Security.
        /// </summary>
        public static string vegaBaglanti(Form1.Info ayar)
        {
            // The comparison is exact and case-sensitive. "SQL Server Authentication", or any
            // other text, falls through to the User Id/Password form.
            if (ayar.vega_aut == "Windows Authentication")
            {
                return $"Data Source={ayar.vega_srv};Initial Catalog={ayar.vega_dbs};Integrated Security=True;";
            }
            return $"Data Source={ayar.vega_srv};Initial Catalog={ayar.vega_dbs};User Id={ayar.vega_usr};Password={ayar.vega_psw};";
        }

        public static string prestaBaglanti(Form1.Info ayar)
        {
            // The password is wrapped in single quotes, and the connection is set to the utf8mb4
            // character set.
            return $"Server={ayar.presta_srv};Database={ayar.presta_dbs};Uid={ayar.presta_usr};Pwd='{ayar.presta_psw}';charset=utf8mb4;";
        }

        private void veritabaniAyarForm_Load(object sender, EventArgs e)
        {
            // This sets a default so the combo box has a selection even when no settings file
            // exists.
            vega_aut.SelectedIndex = 0;
            try
            {
                Form1.Info ayar = ayarOku();
                if (ayar != null)
                {
                    vega_aut.SelectedItem = ayar.vega_aut;
                    vega_srv.Text = ayar.vega_srv;
                    vega_dbs.Text = ayar.vega_dbs;
                    vega_usr.Text = ayar.vega_usr;
                    vega_psw.Text = ayar.vega_psw;
                    presta_srv.Text = ayar.presta_srv;
                    presta_dbs.Text = ayar.presta_dbs;
                    presta_usr.Text = ayar.presta_usr;
                    presta_psw.Text = ayar.presta_psw;
                    servis_calisma_zamani.Text = ayar.servis_calisma_zamani;
                    stok_sorgu.Text = ayar.stok_sorgu;
                }
            }
            catch (Exception ex)
            {
                // A missing file is not an error here. Decryption or JSON failures are shown with
                // their full exception text.
                MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes info.json with a single entry. A SQL Server login needs its user and password; the
        /// interval must be a number of minutes above zero, as the service converts it with
        /// Convert.ToDouble.
        /// </summary>
        private void kaydet_Click(object sender, EventArgs e)
        {
            List<TextBox> zorunlu = new List<TextBox> { vega_srv, vega_dbs, presta_srv, presta_dbs, presta_usr, servis_calisma_zamani, stok_sorgu };
            // User and password are required only for a SQL Server login. Under Windows
            // Authentication they are still saved, possibly empty.
            if (vega_aut.Text != "Windows Authentication")
            {
                zorunlu.Add(vega_usr);
                zorunlu.Add(vega_psw);
            }
            // Trim makes whitespace-only input count as empty.
            if (zorunlu.Exists(alan => alan.Text.Trim() == ""))
            {
                MessageBox.Show("Lütfen tüm alanları doldurun.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            double dakika;
            // TryParse follows the current culture. For example, "5" passes, while "0", "-2" and
            // "abc" are rejected. The trimmed text is saved, not the parsed number.
            if (!double.TryParse(servis_calisma_zamani.Text, out dakika) || dakika <= 0)
            {
                MessageBox.Show("Servis çalışma zamanı dakika cinsinden bir sayı olmalıdır.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Passwords are encrypted untrimmed, so leading and trailing spaces are kept. The
                // other text fields are trimmed first.
                Form1.Info ayar = new Form1.Info
                {
                    id = 1,
                    vega_aut = enc.EncryptString(vega_aut.Text, sifre, iv),
                    vega_srv = enc.EncryptString(vega_srv.Text.Trim(), sifre, iv),
                    vega_dbs = enc.EncryptString(vega_dbs.Text.Trim(), sifre, iv),
                    vega_usr = enc.EncryptString(vega_usr.Text.Trim(), sifre, iv),
                    vega_psw = enc.EncryptString(vega_psw.Text, sifre, iv),
                    presta_srv = enc.EncryptString(presta_srv.Text.Trim(), sifre, iv),
                    presta_dbs = enc.EncryptString(presta_dbs.Text.Trim(), sifre, iv),
                    presta_usr = enc.EncryptString(presta_usr.Text.Trim(), sifre, iv),
                    presta_psw = enc.EncryptString(presta_psw.Text, sifre, iv),
                    servis_calisma_zamani = servis_calisma_zamani.Text.Trim(),
                    stok_sorgu = stok_sorgu.Text.Trim()
                };
                // The whole file is replaced by a single entry under key 1, so any earlier entries
                // are discarded.
                Dictionary<int, List<Form1.Info>> ayarlar = new Dictionary<int, List<Form1.Info>> { { ayar.id, new List<Form1.Info> { ayar } } };
                File.WriteAllText(info_dosya, JsonConvert.SerializeObject(ayarlar));
                MessageBox.Show("Ayarlarınız başarıyla kaydedildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
