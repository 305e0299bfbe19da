/*
 * Drives the app's tabbed screens as forms to check tab navigation, the service status label and
 * the messages shown when settings are missing. Ac opens a form through Ekran and, for Form1,
 * first checks the message it shows on opening. Git builds on Ac: it clicks a tab by its handler
 * name, then waits until the target screen is visible and the starting one hidden. Tests that need
 * settings prepare them through Ortam before opening any screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALTALIN.Tests
{
    public class SekmeTests
    {
        /// <summary>
        /// Default message of .NET's NotImplementedException. Form1 is expected to show it on
        /// opening, and the service screen is expected to report it.
        /// </summary>
        const string ServisYok = "The method or operation is not implemented.";

        static Ekran<F> Ac<F>() where F : Form, new()
        {
            var ekran = new Ekran<F>(() => new F());
            // Form1 shows this message as soon as it opens, so every path that opens Form1 checks
            // it here before anything else.
            if (typeof(F) == typeof(Form1)) Assert.Equal(ServisYok, Ekran.Mesaj());
            return ekran;
        }

        /// <summary>Clicks a tab of an open screen: the screen hides and the tab's screen opens.</summary>
        static void Git<F, H>(string sekme) where F : Form, new() where H : Form
        {
            using (var ekran = Ac<F>())
            {
                // The tab is named by its click handler, which is invoked with a null sender and
                // empty event arguments.
                ekran.Baslat(sekme, null, EventArgs.Empty);
                // Reaching Form1 through a tab shows the same opening message, so it is checked
                // before waiting for visibility.
                if (typeof(H) == typeof(Form1)) Assert.Equal(ServisYok, Ekran.Mesaj());
                // The wait passes only when some open H is visible and the starting form is
                // hidden. Both values are read through Ekran.Ui.
                Ekran.Bekle(() => Ekran.Acik<H>().Any(f => Ekran.Ui(() => f.Visible)) && !Ekran.Ui(() => ekran.Form.Visible));
            }
        }

        [Fact]
        public void Each_tab_opens_its_screen_from_every_screen_that_shows_the_tabs()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            // The twelve calls cover every ordered pair of the four tabbed screens, three targets
            // from each, so each screen is reached from every other one.
            Git<Form1, esitlemeIslemForm>("panel1_Click");
            Git<Form1, veritabaniAyarForm>("veritabani_ayar_tab_Click");
            Git<Form1, servisForm>("servis_durum_tab_Click");
            Git<esitlemeIslemForm, Form1>("urun_eslestirme_tab_Click");
            Git<esitlemeIslemForm, veritabaniAyarForm>("veritabani_ayar_tab_Click");
            Git<esitlemeIslemForm, servisForm>("servis_durum_tab_Click");
            Git<veritabaniAyarForm, Form1>("urun_eslestirme_tab_Click");
            Git<veritabaniAyarForm, esitlemeIslemForm>("urun_esitleme_tab_Click");
            Git<veritabaniAyarForm, servisForm>("servis_durum_tab_Click");
            Git<servisForm, Form1>("urun_eslestirme_tab_Click");
            Git<servisForm, esitlemeIslemForm>("urun_esitleme_tab_Click");
            Git<servisForm, veritabaniAyarForm>("veritabani_ayar_tab_Click");
        }

        [Fact]
        public void The_service_screen_shows_the_service_status_or_why_it_cannot_be_read()
        {
            using (var ekran = Ac<servisForm>())
            {
                Label durum = ekran.Alan<Label>("servis_durum_bilgi");
                // Waits until the placeholder text has been replaced, then expects the error
                // prefix followed by the NotImplementedException message.
                Ekran.Bekle(() => Ekran.Ui(() => durum.Text) != "Lütfen bekleyin...");
                Assert.Equal("Hata: " + ServisYok, Ekran.Ui(() => durum.Text));
            }
        }

        [Fact]
        public void Screens_that_need_the_settings_say_so_when_info_json_is_missing()
        {
            // Only Sifirla runs, without Ayarla, so each screen opened below is expected to report
            // that the database settings cannot be reached.
            Ortam.Sifirla();
            using (var ekran = Ac<Form1>())
            {
                Assert.Equal("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.", Ekran.Mesaj());
                // Refreshing the linked codes then shows why neither database answers.
                ekran.Cagir("vega_eslesen_stok_guncelle_Click", null, EventArgs.Empty);
                // The first message after the refresh is discarded; only the second must mention
                // ConnectionString.
                Ekran.Mesaj();
                Assert.Contains("ConnectionString", Ekran.Mesaj());
            }
            using (Ac<esitlemeIslemForm>())
            {
                Assert.Equal("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.", Ekran.Mesaj());
            }
            using (Ac<manuelUrunEsitleForm>())
            {
                Assert.Equal("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.", Ekran.Mesaj());
            }
        }
    }
}
