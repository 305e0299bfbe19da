/*
 * Checks Form1, the Vega item list: paging at 100 a page over 125 seeded items, search by text,
 * refresh, and rebuilding eslestirilenStoklar.json from the links table. Ac opens the form, checks
 * the message the form shows at start and waits for the page label, and EslestirmeTests reuses it.
 * Rows are read by column: 1 is the stock code, 2 the name, 3 the quantity and 5 whether the code
 * is in the linked-codes file (Evet or Hayır). Every step waits on a label, a row count or the
 * progress indicator before it asserts.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALTALIN.Tests
{
    public class Form1Tests
    {
        /// <summary>Opens Form1 and waits for its first page of Vega items.</summary>
        internal static Ekran<Form1> Ac(out DataGridView grid, out Label sayfa)
        {
            var ekran = new Ekran<Form1>(() => new Form1());
            // Form1 shows this message as it opens, and every test checks it before it uses the
            // grid.
            Assert.Equal("The method or operation is not implemented.", Ekran.Mesaj());
            grid = ekran.Alan<DataGridView>("stok_datagrid");
            sayfa = ekran.Alan<Label>("sayfa_info");
            // The out parameter is copied because a lambda may not capture an out parameter.
            Label s = sayfa;
            Ekran.Bekle(() => Ekran.Ui(() => s.Text) == "Sayfa 1 / 2");
            return ekran;
        }

        [Theory]
        [InlineData("Windows Authentication")]
        [InlineData("SQL Server Authentication")]
        public void Form1_lists_Vega_items_100_a_page_and_searches_them(string kimlik)
        {
            Ortam.Sifirla();
            // The theory runs once for each authentication mode written into info.json.
            Ortam.Ayarla(kimlik);
            using (var ekran = Ac(out DataGridView grid, out Label sayfa))
            {
                Assert.Equal(100, Ekran.Satirlar(grid).Length);
                // Row 0 shows id, code, name, quantity, unit and linked flag; the flag is Hayır
                // because Sifirla deleted the linked-codes file.
                Assert.Equal(new[] { "100", "STK100", "Vida 100", "25,00", "KG", "Hayır" }, Ekran.Satirlar(grid)[0]);

                ekran.Cagir("ileri_Click", null, EventArgs.Empty);
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 2 / 2");
                // The second page holds 125 minus 100, that is 25 items, ending at STK224.
                Assert.Equal(25, Ekran.Satirlar(grid).Length);
                Assert.Equal("STK224", Ekran.Satirlar(grid).Last()[1]);

                Ekran.Ui(() => ekran.Alan<TextBox>("stok_ara").Text = "Perçin");
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 1");
                string[][] bulunan = Ekran.Satirlar(grid);
                // 25 items match Perçin, so they fit on one page.
                Assert.Equal(25, bulunan.Length);
                Assert.All(bulunan, s => Assert.StartsWith("Perçin ", s[2]));
                Assert.Equal("14,50", bulunan.Single(s => s[1] == "STK109")[3]);
            }
        }

        [Fact]
        public void Form1_pages_back_and_forth_through_the_list_and_a_search_and_refreshes()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = Ac(out DataGridView grid, out Label sayfa))
            {
                Label kayit = ekran.Alan<Label>("sayfa_kayit_info");
                TextBox ara = ekran.Alan<TextBox>("stok_ara");
                Func<string> etiket = () => Ekran.Ui(() => sayfa.Text + " | " + kayit.Text);
                Action<string> tikla = olay =>
                {
                    ekran.Cagir(olay, null, EventArgs.Empty);
                    Ekran.Bekle(() => !Ekran.Ui(() => ekran.Alan<Control>("progressIndicator1").Visible));
                };
                Assert.Equal("Sayfa 1 / 2 | Toplam 125 kayıttan 1 - 100 arasındaki kayıtlar listeleniyor", etiket());
                tikla("ileri_Click");
                Assert.Equal("Sayfa 2 / 2 | Toplam 125 kayıttan 101 - 125 arasındaki kayıtlar listeleniyor", etiket());
                // Clicking forward on the last page leaves the list on page 2.
                tikla("ileri_Click");
                Assert.Equal("Sayfa 2 / 2", Ekran.Ui(() => sayfa.Text));
                tikla("pictureBox2_Click");
                Assert.Equal("Sayfa 1 / 2", Ekran.Ui(() => sayfa.Text));
                Assert.Equal("STK100", Ekran.Satirlar(grid)[0][1]);

                Ekran.Ui(() => ara.Text = "STK2");
                // "STK2" matches STK200 to STK224, which is 25 items on one page.
                Ekran.Bekle(() => etiket() == "Sayfa 1 / 1 | Toplam 25 kayıttan 1 - 25 arasındaki kayıtlar listeleniyor");
                Ekran.Ui(() => ara.Text = "STK");
                // "STK" matches all 125 items, so the first page fills to 100 rows again.
                Ekran.Bekle(() => Ekran.Satirlar(grid).Length == 100);
                tikla("ileri_Click");
                Assert.Equal("Sayfa 2 / 2", Ekran.Ui(() => sayfa.Text));
                Assert.Equal(25, Ekran.Satirlar(grid).Length);
                tikla("pictureBox2_Click");
                Assert.Equal(100, Ekran.Satirlar(grid).Length);
                // The list ends on page 2 of a search, so the refresh below has both a search text
                // and a page to reset.
                tikla("ileri_Click");

                // Refreshing clears the search box on the UI thread, as a cross-thread check demands.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    ekran.Cagir("pictureBox3_Click", null, EventArgs.Empty);
                    Ekran.Bekle(() => Ekran.Ui(() => ara.Text) == "" && etiket() == "Sayfa 1 / 2 | Toplam 125 kayıttan 1 - 100 arasındaki kayıtlar listeleniyor"
                        && Ekran.Satirlar(grid).Length == 100 && Ekran.Satirlar(grid)[0][1] == "STK100");
                }
                finally
                {
                    // The switch is static and applies to the whole process, so it is turned off
                    // again even when the wait fails.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
            }
        }

        [Fact]
        public void Refreshing_the_linked_codes_rebuilds_the_json_and_paints_linked_items_green()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            // Only STK105 is seeded, and it is not among the links in the database.
            File.WriteAllText(Ortam.StokDosya, "[{\"StokKodu\":\"STK105\"}]");
            using (var ekran = Ac(out DataGridView grid, out Label sayfa))
            {
                Func<string, string> eslesti = kod => Ekran.Satirlar(grid).Single(s => s[1] == kod)[5];
                // Before the refresh, the flag comes only from the file, so STK105 shows as
                // linked.
                Assert.Equal("Evet", eslesti("STK105"));
                ekran.Cagir("vega_eslesen_stok_guncelle_Click", null, EventArgs.Empty);
                // The refresh rebuilds the file from the links table, so STK100 and STK101 become
                // Evet and STK105 drops to Hayır.
                Ekran.Bekle(() => eslesti("STK100") == "Evet");
                Assert.Equal("Evet", eslesti("STK101"));
                Assert.Equal("Hayır", eslesti("STK105"));
                var kodlar = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(Ortam.StokDosya)).Select(p => p["StokKodu"]);
                Assert.Equal(new[] { "STK100", "STK101", "STK999" }, kodlar.OrderBy(k => k));
                Ekran.Ui(() => grid.Refresh());
                // Row 0 (STK100) is linked and green; row 2 (STK102) is not linked.
                Assert.Equal(Color.Green, Ekran.Ui(() => grid.Rows[0].DefaultCellStyle.BackColor));
                Assert.NotEqual(Color.Green, Ekran.Ui(() => grid.Rows[2].DefaultCellStyle.BackColor));
            }
        }
    }
}
