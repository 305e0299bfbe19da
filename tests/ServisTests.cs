/*
 * Runs the service class directly and checks the sync through the database, the log file and the
 * timer interval. Each test resets the environment with Ortam, calls OnStart through Ekran, and
 * calls OnStop in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Timers;
using VEGA_PRESTA_SERVİCE;
using Xunit;

namespace VALTALIN.Tests
{
    public class ServisTests
    {
        /// <summary>
        /// Reads only the first file listed under Logs; if the folder has no files, indexing the
        /// empty array throws.
        /// </summary>
        static string Log() => File.ReadAllText(Directory.GetFiles(Path.Combine(Ortam.Dizin, "Logs"))[0]);

        [Fact]
        public void The_service_copies_Vega_quantities_to_the_shop_30_seconds_after_start()
        {
            Ortam.Sifirla();
            // The value "2" is checked below as the timer interval: 2 × 60 × 1000 = 120000 ms.
            Ortam.Ayarla(dakika: "2");
            var servis = new Service1();
            Ekran.Cagir(servis, "OnStart", new object[] { new string[0] });
            try
            {
                // Two rows with an update time mean both linked products have been synced; the
                // extra argument passes 60 to Bekle.
                Ekran.Bekle(() => Ortam.Deger("SELECT COUNT(last_update_time) FROM vega_esitlenen_urunler").ToString() == "2", 60);
                Assert.Equal(25, Convert.ToInt32(Ortam.Deger("SELECT quantity FROM ps_stock_available WHERE id_product = 1")));
                Assert.Equal(24, Convert.ToInt32(Ortam.Deger("SELECT quantity FROM ps_stock_available WHERE id_product = 2")));
                // STK999 has no match, so the log is expected to record the miss alongside the
                // authorization message.
                Ekran.Bekle(() => Log().Contains("Stok Kodu : STK999 bulunamadı."));
                Assert.Contains("Servisi kullanabilmek için yetkiniz bulunmamaktadır.", Log());
                Assert.Equal(2 * 60 * 1000, Ekran.Alan<Timer>(servis, "timer").Interval);

                // Vega's "23,50" is read with its decimal comma on a machine whose culture writes a dot.
                Ortam.Calistir("UPDATE ps_stock_available SET quantity = 0");
                CultureInfo kultur = CultureInfo.CurrentCulture;
                // The invariant culture writes decimals with a dot, so the 24 expected afterwards
                // shows that the comma in the Vega value was still read correctly.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                try
                {
                    servis.esitle(null, null);
                }
                finally
                {
                    // Restored in finally so that a failing sync cannot leave the thread on the
                    // invariant culture.
                    CultureInfo.CurrentCulture = kultur;
                }
                Assert.Equal(24, Convert.ToInt32(Ortam.Deger("SELECT quantity FROM ps_stock_available WHERE id_product = 2")));
            }
            finally
            {
                Ekran.Cagir(servis, "OnStop");
            }
        }

        [Fact]
        public void The_service_logs_why_it_cannot_sync_and_tries_again()
        {
            Ortam.Sifirla();
            var servis = new Service1();
            Ekran.Cagir(servis, "OnStart", new object[] { new string[0] });
            try
            {
                servis.esitle(null, null);
                // Without settings, the sync only logs the failure, and the timer is expected to
                // stay at 30 × 60 × 1000 = 1800000 ms.
                Assert.Contains("Veritabanı bilgilerinize ulaşılamadı. Lütfen kontrol edin.", Log());
                Assert.Equal(30 * 60 * 1000, Ekran.Alan<Timer>(servis, "timer").Interval);

                // Naming a Vega database called vega_yok makes the connection fail. The
                // SqlException and the database name must appear in the log, and no row gets an
                // update time.
                Ortam.Ayarla(vegaDbs: "vega_yok");
                servis.esitle(null, null);
                Assert.Contains("System.Data.SqlClient.SqlException", Log());
                Assert.Contains("vega_yok", Log());
                Assert.Equal("0", Ortam.Deger("SELECT COUNT(last_update_time) FROM vega_esitlenen_urunler").ToString());
            }
            finally
            {
                Ekran.Cagir(servis, "OnStop");
            }
        }
    }
}
