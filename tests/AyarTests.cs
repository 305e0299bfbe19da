using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using VEGA_PRESTA_SERVİCE;
using Xunit;

namespace VALTALIN.Tests
{
    public class AyarTests
    {
        static readonly string[] Alanlar = { "vega_srv", "vega_dbs", "vega_usr", "vega_psw", "presta_srv", "presta_dbs", "presta_usr", "presta_psw", "servis_calisma_zamani", "stok_sorgu" };

        static void Doldur(Ekran<veritabaniAyarForm> ekran, params string[] degerler) => Ekran.Ui(() =>
        {
            ekran.Alan<ComboBox>("vega_aut").SelectedItem = "SQL Server Authentication";
            // Values are matched to Alanlar by position, so the degerler array must hold exactly
            // Alanlar.Length entries, in that order.
            for (int i = 0; i < Alanlar.Length; i++) ekran.Alan<TextBox>(Alanlar[i]).Text = degerler[i];
        });

        [Fact]
        public void Saved_settings_are_read_back_by_Form1_and_the_service_and_shown_again()
        {
            Ortam.Sifirla();
            // The password contains ';' and non-ASCII letters. The assertions below check that
            // both come back unchanged after encryption.
            string[] degerler = { "localhost", "vega_one", "vega", "v3ga;pw şİ", "localhost", "presta", "presta", "presta", "15", "F0101TBLSTOKHAREKETLERI" };
            using (var ekran = new Ekran<veritabaniAyarForm>(() => new veritabaniAyarForm()))
            {
                Doldur(ekran, degerler);
                ekran.Baslat("kaydet_Click", null, null);
                Assert.Equal("Ayarlarınız başarıyla kaydedildi.", Ekran.Mesaj());
            }

            string json = File.ReadAllText(Ortam.InfoDosya);
            AesEncrypt enc = new AesEncrypt();
            // The key is the 32-byte SHA-256 hash of this ASCII text, and the same 16-byte IV is
            // passed to every decrypt.
            byte[] sifre = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("<ENCRYPTION_PASSWORD>"));
            // Form1 and the service read the same file, so it must parse as both types. Single()
            // requires exactly one key holding exactly one entry.
            Form1.Info form1 = JsonConvert.DeserializeObject<Dictionary<int, List<Form1.Info>>>(json).Single().Value.Single();
            Assert.Equal("SQL Server Authentication", enc.DecryptString(form1.vega_aut, sifre, new byte[16]));
            Assert.Equal("v3ga;pw şİ", enc.DecryptString(form1.vega_psw, sifre, new byte[16]));
            Service1.Info servis = JsonConvert.DeserializeObject<Dictionary<int, List<Service1.Info>>>(json).Single().Value.Single();
            Assert.Equal("localhost", enc.DecryptString(servis.vega_srv, sifre, new byte[16]));
            Assert.Equal("presta", enc.DecryptString(servis.presta_dbs, sifre, new byte[16]));
            // Unlike the connection fields, the interval and the stock query are stored as plain
            // text.
            Assert.Equal("15", servis.servis_calisma_zamani);
            Assert.Equal("F0101TBLSTOKHAREKETLERI", servis.stok_sorgu);

            // A new form shows values that could only have come from the saved file.
            using (var ekran = new Ekran<veritabaniAyarForm>(() => new veritabaniAyarForm()))
            {
                Assert.Equal(degerler, Ekran.Ui(() => Alanlar.Select(a => ekran.Alan<TextBox>(a).Text).ToArray()));
                Assert.Equal("SQL Server Authentication", Ekran.Ui(() => ekran.Alan<ComboBox>("vega_aut").Text));
            }
        }

        [Fact]
        public void Settings_with_an_empty_field_or_a_non_numeric_interval_are_not_saved()
        {
            Ortam.Sifirla();
            using (var ekran = new Ekran<veritabaniAyarForm>(() => new veritabaniAyarForm()))
            {
                // The Vega user and password are empty, so the form refuses to save before it
                // checks the interval.
                Doldur(ekran, "localhost", "vega_one", "", "", "localhost", "presta", "presta", "presta", "15", "F0101TBLSTOKHAREKETLERI");
                ekran.Baslat("kaydet_Click", null, null);
                Assert.Equal("Lütfen tüm alanları doldurun.", Ekran.Mesaj());

                Doldur(ekran, "localhost", "vega_one", "vega", "vega", "localhost", "presta", "presta", "presta", "yarım saat", "F0101TBLSTOKHAREKETLERI");
                ekran.Baslat("kaydet_Click", null, null);
                Assert.Equal("Servis çalışma zamanı dakika cinsinden bir sayı olmalıdır.", Ekran.Mesaj());
            }
            // Neither rejected save may create the settings file.
            Assert.False(File.Exists(Ortam.InfoDosya));
        }
    }
}
