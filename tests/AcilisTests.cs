using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace VALTALIN.Tests
{
    public class AcilisTests
    {
        [Fact]
        public void The_start_refuses_without_a_licence_and_never_opens_Form1()
        {
            // Each test begins from a reset environment, so no state is carried over from earlier
            // tests.
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = new Ekran<acilisForm>(() => new acilisForm()))
            {
                Assert.Equal("Programı açmak için yetkiniz bulunmamaktadır..", Ekran.Mesaj());
                Ekran.Bekle(() => ekran.Form.IsDisposed);
                // The wait gives Form1 time to appear in case it opens late, after the start form
                // has already closed.
                Thread.Sleep(3000);
                Assert.Empty(Ekran.Acik<Form1>());
            }
        }

        [Fact]
        public void A_newer_version_is_added_to_the_update_history_and_nothing_else_runs_once_the_installer_starts()
        {
            Ortam.Sifirla("1.0.18");
            string gecmis = Path.Combine(Ortam.Dizin, "update_history.json");
            File.WriteAllText(gecmis, "{\"7\":[{\"id\":7,\"surum\":\"1.0.16\",\"servis_yuklenme_durum\":\"1\",\"guncelleme_tarihi\":\"01.01.2026\"}]}");
            // The installer is fetched into the working folder; here it holds no service exe to stop first.
            string dizin = Environment.CurrentDirectory;
            // The installer is downloaded into a new, empty folder, so the File.Exists check below
            // can only see this run's download.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                using (var ekran = new Ekran<acilisForm>(() => new acilisForm()))
                {
                    Assert.StartsWith("Yeni bir güncelleme bulundu.", Ekran.Mesaj());
                    // There is no msiexec here: starting the installer fails once this form has closed.
                    Assert.Contains("Win32Exception", Ekran.Mesaj());
                    Assert.True(File.Exists("VALTALIN_ESITLEME.msi"));
                    Ekran.Bekle(() => ekran.Form.IsDisposed);
                    Thread.Sleep(3000);
                    Assert.Empty(Ekran.Acik<Form1>());
                }
                // The history file is a dictionary of lists. Flattening it must give the existing
                // 1.0.16 entry, still "1", followed by the one new 1.0.17 entry with "0".
                var surumler = JsonConvert.DeserializeObject<Dictionary<int, List<acilisForm.updateInfo>>>(File.ReadAllText(gecmis)).SelectMany(g => g.Value);
                Assert.Equal(new[] { "1.0.16/1", "1.0.17/0" }, surumler.Select(u => u.surum + "/" + u.servis_yuklenme_durum));
            }
            finally
            {
                // This reads the temporary path from CurrentDirectory, so it must run before the
                // old directory is restored.
                Directory.Delete(Environment.CurrentDirectory, true);
                Environment.CurrentDirectory = dizin;
                Ortam.Sifirla();
            }
        }
    }
}
