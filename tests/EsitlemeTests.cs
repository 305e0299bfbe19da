/*
 * Drives the shop-product sync screen through its private handlers on seeded data: each test
 * resets the databases, writes settings, opens the form and waits for its first 50 rows before
 * acting. Tikla and Ara reload the list, one through a handler and one through the search text,
 * and both wait for progressIndicator1 to hide before reading the grid, so the rows they return
 * come from the finished load. Grid columns are read by position: column 0 holds the product id, 1
 * the name and 5 the linked Vega code, which is empty when the product is unlinked. Later steps of
 * the first test depend on the list mode that earlier clicks left in place.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALTALIN.Tests
{
    /// <summary>Ürün Eşitleme (esitlemeIslemForm): the shop's products, unlinking and the manual sync.</summary>
    public class EsitlemeTests
    {
        /// <summary>
        /// Opens the screen and waits until the first page holds 50 rows, the page size the tests
        /// below count on; the out parameter is copied into g because a lambda may not capture an
        /// out parameter.
        /// </summary>
        static Ekran<esitlemeIslemForm> Ac(out DataGridView grid)
        {
            var ekran = new Ekran<esitlemeIslemForm>(() => new esitlemeIslemForm());
            DataGridView g = grid = ekran.Alan<DataGridView>("stok_datagrid");
            Ekran.Bekle(() => Ekran.Satirlar(g).Length == 50);
            return ekran;
        }

        /// <summary>Runs one of the screen's handlers and waits until its list is loaded again.</summary>
        static string[][] Tikla(Ekran<esitlemeIslemForm> ekran, DataGridView grid, string olay)
        {
            ekran.Cagir(olay, null, EventArgs.Empty);
            Ekran.Bekle(() => !Ekran.Ui(() => ekran.Alan<Control>("progressIndicator1").Visible));
            return Ekran.Satirlar(grid);
        }

        static string[][] Ara(Ekran<esitlemeIslemForm> ekran, DataGridView grid, string metin)
        {
            // Only the search text is set here and no handler is called, so the wait on the
            // progress indicator is what marks the new result as loaded.
            Ekran.Ui(() => ekran.Alan<TextBox>("stok_ara").Text = metin);
            Ekran.Bekle(() => !Ekran.Ui(() => ekran.Alan<Control>("progressIndicator1").Visible));
            return Ekran.Satirlar(grid);
        }

        /// <summary>
        /// Returns whether the row is painted green, the colour the screen gives linked products;
        /// the grid is repainted first so the style that is read belongs to the rows now shown.
        /// </summary>
        static bool Yesil(DataGridView grid, int satir) => Ekran.Ui(() =>
        {
            grid.Refresh();
            return grid.Rows[satir].DefaultCellStyle.BackColor == Color.Green;
        });

        [Fact]
        public void Urun_esitleme_lists_all_linked_or_unlinked_products_with_search_paging_and_refresh()
        {
            // Sifirla must run before Ayarla, because it deletes info.json, which Ayarla then
            // writes again.
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = Ac(out DataGridView grid))
            {
                Label sayfa = ekran.Alan<Label>("sayfa_info");
                // 60 shop products at 50 a page give two pages, and the second page holds the
                // remaining 10.
                Assert.Equal("Sayfa 1 / 2", Ekran.Ui(() => sayfa.Text));
                // The linked products, ids 1, 2 and 37, come first; the ids are sorted as strings
                // before the comparison, so their order on screen does not matter.
                Assert.Equal(new[] { "1", "2", "37" }, Ekran.Satirlar(grid).Take(3).Select(s => s[0]).OrderBy(s => s));
                Assert.True(Yesil(grid, 0));
                // Row 3 is the first unlinked product, so it is not green.
                Assert.False(Yesil(grid, 3));
                // pictureBox1 moves to the next page and pictureBox2 moves back one page.
                Assert.Equal(10, Tikla(ekran, grid, "pictureBox1_Click").Length);
                Assert.Equal("Sayfa 2 / 2", Ekran.Ui(() => sayfa.Text));
                Assert.Equal(50, Tikla(ekran, grid, "pictureBox2_Click").Length);
                // "Mağaza 3" matches product 3 and products 30 to 39, which gives 11 rows.
                Assert.Equal(11, Ara(ekran, grid, "Mağaza 3").Length);
                // A product is found by its id too, here one whose name no longer holds it.
                Ortam.Calistir("UPDATE ps_product_lang SET name = 'Pul' WHERE id_product = 33");
                Assert.Contains(Ara(ekran, grid, "33"), s => s[0] == "33");

                // The linked filter lists only the three links, each with its Vega code in column
                // 5.
                string[][] bagli = Tikla(ekran, grid, "eslestirilen_presta_urunleri_Click");
                Assert.Equal(new[] { "STK100", "STK101", "STK999" }, bagli.Select(s => s[5]).OrderBy(s => s));
                Assert.True(Yesil(grid, 0));
                Assert.Equal(new[] { "STK100", "STK101" }, Ara(ekran, grid, "STK10").Select(s => s[5]).OrderBy(s => s));
                // Clearing the search keeps the linked filter, so the three links come back
                // instead of the full list.
                Assert.Equal(3, Ara(ekran, grid, "").Length);

                // The unlinked list holds 60 minus 3, that is 57 products: 50 on page 1 and 7 on
                // page 2.
                string[][] bagsiz = Tikla(ekran, grid, "eslestirilmeyen_presta_urunleri_Click");
                Assert.Equal(50, bagsiz.Length);
                Assert.All(bagsiz, s => Assert.Equal("", s[5]));
                Assert.Equal(7, Tikla(ekran, grid, "pictureBox1_Click").Length);
                // 12 unlinked products have names that begin with Perçin.
                string[][] percin = Ara(ekran, grid, "Perçin");
                Assert.Equal(12, percin.Length);
                Assert.All(percin, s => Assert.StartsWith("Perçin", s[1]));
                // Searching by id works in the unlinked mode too, because product 33 has no link.
                Assert.Contains(Ara(ekran, grid, "33"), s => s[0] == "33");
                // With no product found, the right-click menu does not open.
                Assert.Empty(Ara(ekran, grid, "yok böyle"));
                // Showing the menu directly is not enough to open it while the grid is empty.
                Ekran.Ui(() => grid.ContextMenuStrip.Show(grid, new Point(5, 5)));
                Assert.False(Ekran.Ui(() => grid.ContextMenuStrip.Visible));

                // pictureBox3 refreshes the list: it returns to page 1 of 2, and the check on
                // column 5 shows that no linked product is among the 50 rows.
                Assert.Equal(50, Tikla(ekran, grid, "pictureBox3_Click").Length);
                Assert.Equal("Sayfa 1 / 2", Ekran.Ui(() => sayfa.Text));
                Assert.DoesNotContain(Ekran.Satirlar(grid), s => s[5] != "");
                // tum_presta_urunleri lists every product again, with the linked ones first and
                // painted green.
                Assert.Equal(50, Tikla(ekran, grid, "tum_presta_urunleri_Click").Length);
                Assert.True(Yesil(grid, 0));
            }
        }

        [Fact]
        public void Unlinking_deletes_the_link_and_its_code_from_the_json()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            // The code file is seeded with both linked codes, so the test can tell the removed
            // code from the kept one.
            File.WriteAllText(Ortam.StokDosya, "[{\"StokKodu\":\"STK100\"},{\"StokKodu\":\"STK101\"}]");
            using (var ekran = Ac(out DataGridView grid))
            {
                // Finds the row of the STK100 link wherever it sits in the list.
                int satir = Array.FindIndex(Ekran.Satirlar(grid), s => s[5] == "STK100");
                Ekran.MenudenSec(grid, satir, "eslesmeSilItem");
                // The confirmation is answered Yes, the success message follows it, and after the
                // reload no row carries STK100.
                Assert.StartsWith("VEGA ve PRESTA tarafındaki bu eşleşmiş olan ürünleri", Ekran.Mesaj(DialogResult.Yes));
                Assert.Equal("İlgili eşleşme başarıyla silindi.", Ekran.Mesaj());
                Ekran.Bekle(() => Ekran.Satirlar(grid).All(s => s[5] != "STK100"));
            }
            // Once the form is disposed, the test checks both the links table and the code file.
            Assert.Equal("0", Ortam.Deger("SELECT COUNT(*) FROM vega_esitlenen_urunler WHERE vega_stokkodu = 'STK100'").ToString());
            Assert.DoesNotContain("STK100", File.ReadAllText(Ortam.StokDosya));
            Assert.Contains("STK101", File.ReadAllText(Ortam.StokDosya));
        }

        [Fact]
        public void Unlinking_a_link_that_is_already_gone_says_so()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = Ac(out DataGridView grid))
            {
                // The row index is taken before the link is deleted directly in the database, so
                // the grid still shows STK100 while the table no longer holds it.
                int satir = Array.FindIndex(Ekran.Satirlar(grid), s => s[5] == "STK100");
                Ortam.Calistir("DELETE FROM vega_esitlenen_urunler WHERE vega_stokkodu = 'STK100'");
                Ekran.MenudenSec(grid, satir, "eslesmeSilItem");
                // Only the Yes answer matters here, so the confirmation text is not checked.
                Ekran.Mesaj(DialogResult.Yes);
                Assert.Equal("İlgili eşleşmeye ulaşılamadı.", Ekran.Mesaj());
            }
        }

        [Fact]
        public void Manual_sync_copies_every_linked_quantity_and_lists_the_unknown_codes()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = Ac(out DataGridView grid))
            {
                // Baslat is used because the handler raises a confirmation box, which the next
                // line answers Yes.
                ekran.Baslat("button1_Click", null, EventArgs.Empty);
                Assert.Equal("Listenizdeki eşleştirilen ürünlerin stok sayıları eşitlenecektir. Onaylıyor musunuz?", Ekran.Mesaj(DialogResult.Yes));
                manuelUrunEsitleForm manuel = null;
                // The sync opens a separate manuelUrunEsitleForm, which is picked from the open
                // forms once it appears.
                Ekran.Bekle(() => (manuel = Ekran.Acik<manuelUrunEsitleForm>().FirstOrDefault()) != null);
                Label durum = Ekran.Alan<Label>(manuel, "durum_bilgi");
                // Of the three links, STK100 and STK101 exist in Vega and are updated; STK999 has
                // no Vega item, so it goes to the result list instead.
                Ekran.Bekle(() => Ekran.Ui(() => durum.Text) == "Toplam 3 eşleştirilmiş üründen 2 tanesi güncellendi.");
                Assert.Equal(new[] { "Stok Kodu : STK999 bulunamadı." }, Ekran.Ui(() => Ekran.Alan<ListBox>(manuel, "sonuc_listbox").Items.Cast<string>().ToArray()));
            }
            // Product 1 takes STK100's Vega quantity of 25, and product 2 takes 24.
            Assert.Equal("25", Ortam.Deger("SELECT quantity FROM ps_stock_available WHERE id_product = 1").ToString());
            Assert.Equal("24", Ortam.Deger("SELECT quantity FROM ps_stock_available WHERE id_product = 2").ToString());
            // COUNT of a column counts only non-null values, so only the two updated links carry
            // an update time.
            Assert.Equal("2", Ortam.Deger("SELECT COUNT(last_update_time) FROM vega_esitlenen_urunler").ToString());
        }
    }
}
