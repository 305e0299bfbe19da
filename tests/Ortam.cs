/*
 * Prepares and inspects the environment that every test uses. Sifirla runs stubs/start.sh --reset
 * from the nearest folder above that holds stubs, fails the test on a non-zero exit with the
 * script's error output, clears both connection pools, and deletes the files and the Logs folder
 * kept in the test base folder. Ayarla then writes info.json with the connection fields encrypted
 * through AesEncrypt, so Sifirla must run before it. Deger and Calistir each run one SQL statement
 * on the shop database through a new connection. The assembly attribute turns off parallel test
 * runs, since all tests share these databases and files.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using VEGA_PRESTA_SERVİCE;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALTALIN.Tests
{
    /// <summary>
    /// The stand-ins as the tests meet them: the databases reset to their sample data, info.json and
    /// eslestirilenStoklar.json beside the programs, and plain SQL on the shop database.
    /// </summary>
    public static class Ortam
    {
        /// <summary>
        /// Shop database connection that Deger and Calistir use for their checks and edits.
        /// </summary>
        public const string Presta = "Server=localhost;Database=presta;Uid=presta;Pwd='presta';charset=utf8mb4;";
        /// <summary>
        /// The programs keep their files in the test base folder, so every path here is built from
        /// it.
        /// </summary>
        public static readonly string Dizin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string InfoDosya = Path.Combine(Dizin, "info.json");
        public static readonly string StokDosya = Path.Combine(Dizin, "eslestirilenStoklar.json");

        /// <summary>Resets both databases and removes the files the programs keep beside themselves; the
        /// update server announces surum (the app's own version by default).</summary>
        public static void Sifirla(string surum = null)
        {
            string root = Dizin;
            // Walks upward until it reaches a folder that contains stubs; the path is trimmed
            // because BaseDirectory ends with a slash, and GetDirectoryName of "/a/b/" gives
            // "/a/b" but of "/a/b" gives "/a".
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            var start = new ProcessStartInfo("bash", "stubs/start.sh --reset") { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // A null surum sends an empty variable to the script.
            start.EnvironmentVariables["VEGA_UPDATE_VERSION"] = surum ?? "";
            using (Process p = Process.Start(start))
            {
                // Standard error is read in full before WaitForExit, so its text can serve as the
                // failure message below.
                string hata = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, hata);
            }
            // Both pools are cleared so that later connections are opened fresh against the reset
            // databases instead of reusing pooled ones.
            MySqlConnection.ClearAllPools();
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            foreach (string dosya in new[] { InfoDosya, StokDosya, Path.Combine(Dizin, "update_history.json") })
            {
                // File.Delete does nothing when a file is missing, so a reset also works in a
                // folder that is already empty.
                File.Delete(dosya);
            }
            if (Directory.Exists(Path.Combine(Dizin, "Logs")))
            {
                Directory.Delete(Path.Combine(Dizin, "Logs"), true);
            }
        }

        /// <summary>Writes info.json as the settings screen does, pointing at the stand-ins.</summary>
        public static void Ayarla(string vegaAut = "Windows Authentication", string dakika = "1", string vegaDbs = "vega_one")
        {
            AesEncrypt enc = new AesEncrypt();
            // The SHA-256 hash gives a 32-byte key, and each string field is encrypted with it.
            byte[] sifre = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("<ENCRYPTION_PASSWORD>"));
            Func<string, string> e = s => enc.EncryptString(s, sifre, new byte[16]);
            var info = new Dictionary<string, string>
            {
                ["vega_aut"] = e(vegaAut), ["vega_srv"] = e("localhost"), ["vega_dbs"] = e(vegaDbs), ["vega_usr"] = e("vega"), ["vega_psw"] = e("vega"),
                ["presta_srv"] = e("localhost"), ["presta_dbs"] = e("presta"), ["presta_usr"] = e("presta"), ["presta_psw"] = e("presta"),
                ["servis_calisma_zamani"] = dakika, ["stok_sorgu"] = "F0101TBLSTOKHAREKETLERI",
            };
            // Written as {"1":[{...}]}: one entry keyed 1, whose list holds the single settings
            // dictionary.
            File.WriteAllText(InfoDosya, JsonConvert.SerializeObject(new Dictionary<int, List<Dictionary<string, string>>> { [1] = new List<Dictionary<string, string>> { info } }));
        }

        public static object Deger(string sql)
        {
            using (var conn = new MySqlConnection(Presta))
            {
                conn.Open();
                // ExecuteScalar returns the first column of the first row, or null when there is
                // no row.
                return new MySqlCommand(sql, conn).ExecuteScalar();
            }
        }

        public static void Calistir(string sql)
        {
            using (var conn = new MySqlConnection(Presta))
            {
                conn.Open();
                // The count of affected rows is discarded, so a statement that matches nothing
                // passes silently.
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }
    }
}
