/*
 * Exercises the linking side of the program: the match detail screen, opened from Form1 or built
 * directly for Vega item 150, the shop-product picker that it opens, and the Vega-item picker
 * opened from the sync screen. Each test resets the databases and settings, drives the forms
 * through their handlers and context menus, and reads their messages through Ekran.Mesaj. The
 * tests then check the links table, ps_product.reference and the linked-codes json. Bekle picks up
 * a form that another form opened, and Ara sets the search box of any form and then waits for an
 * exact row count.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALTALIN.Tests
{
    /// <summary>The match detail screen and the two screens that link a shop product to a Vega item.</summary>
    public class EslestirmeTests
    {
        /// <summary>
        /// The connection string and stock query are passed straight to urunEsitleForm when it is
        /// built without Form1; Sorgu matches the stok_sorgu value that Ortam.Ayarla writes.
        /// </summary>
        const string VegaBaglanti = "Data Source=localhost;Initial Catalog=vega_one;Integrated Security=True;";
        const string Sorgu = "F0101TBLSTOKHAREKETLERI";

        /// <summary>
        /// Reads one link as id_product/presta_stok_kodu/vega_stok_id/vega_stokkodu/vega_mal_cinsi,
        /// for example "31/STK150/150/STK150/Vida 150"; CONCAT_WS skips NULL columns, and
        /// Convert.ToString turns a missing row into an empty string.
        /// </summary>
        static string Link(string kosul) => Convert.ToString(Ortam.Deger("SELECT CONCAT_WS('/', id_product, presta_stok_kodu, vega_stok_id, vega_stokkodu, vega_mal_cinsi) FROM vega_esitlenen_urunler WHERE " + kosul));

        /// <summary>
        /// The form is assigned inside the predicate, so the form that ended the wait is the one
        /// returned, taken as the first open form of type F.
        /// </summary>
        static F Bekle<F>() where F : Form
        {
            F form = null;
            Ekran.Bekle(() => (form = Ekran.Acik<F>().FirstOrDefault()) != null);
            return form;
        }

        static void Ara(Form form, string metin, DataGridView grid, int satir)
        {
            Ekran.Ui(() => Ekran.Alan<TextBox>(form, "stok_ara").Text = metin);
            // The count must match exactly: "yok böyle" waits for 0 rows and "Mağaza 31" waits for
            // 1.
            Ekran.Bekle(() => Ekran.Satirlar(grid).Length == satir);
        }

        [Fact]
        public void The_match_detail_lists_the_items_links_and_copies_its_quantity_to_them()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = Form1Tests.Ac(out DataGridView stoklar, out _))
            {
                Ekran.Baslat(() =>
                {
                    // Row 0, which is STK100, is selected and is also named in the event arguments
                    // before the double-click handler runs.
                    stoklar.Rows[0].Selected = true;
                    Ekran.Cagir(ekran.Form, "stok_datagrid_CellDoubleClick", stoklar, new DataGridViewCellEventArgs(1, 0));
                });
                urunEsitleForm detay = Bekle<urunEsitleForm>();
                DataGridView grid = Ekran.Alan<DataGridView>(detay, "esitlenen_urunler_datagrid");
                // STK100 has one link: shop product 1, named Somun Mağaza 1, which holds quantity
                // 7 before the sync.
                Ekran.Bekle(() => Ekran.Satirlar(grid).Length == 1);
                Assert.Equal(new[] { "1", "STK100", "Somun Mağaza 1", "7" }, Ekran.Satirlar(grid)[0].Take(4));
                Assert.Equal("STK100", Ekran.Ui(() => Ekran.Alan<Label>(detay, "stok_kodu_bilgi").Text));

                // The sync copies STK100's Vega quantity of 25 to product 1; the grid then shows
                // 25, and column 5 is no longer empty.
                Ekran.Ui(() => Ekran.Cagir(detay, "stok_esitle_Click", null, EventArgs.Empty));
                Assert.Equal("Stok miktarı başarıyla eşitlendi.", Ekran.Mesaj());
                Assert.Equal("25", Ortam.Deger("SELECT quantity FROM ps_stock_available WHERE id_product = 1").ToString());
                Assert.Equal("25", Ekran.Satirlar(grid)[0][3]);
                Assert.NotEqual("", Ekran.Satirlar(grid)[0][5]);
            }
        }

        [Fact]
        public void Eslesme_Detayi_from_the_right_click_menu_opens_the_clicked_items_match_detail()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = Form1Tests.Ac(out DataGridView stoklar, out _))
            {
                // Row 1 of Form1 is STK101, so the detail opened from the menu must show that
                // code.
                Ekran.MenudenSec(stoklar, 1, "eslesmeDetay");
                urunEsitleForm detay = Bekle<urunEsitleForm>();
                Assert.Equal("STK101", Ekran.Ui(() => Ekran.Alan<Label>(detay, "stok_kodu_bilgi").Text));
            }
        }

        [Fact]
        public void The_match_detail_warns_and_changes_nothing_for_an_item_without_links()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            // The sum of all shop quantities is taken before and after; both values come from
            // ExecuteScalar as the same type, so they compare equal when no row changed.
            object toplam = Ortam.Deger("SELECT SUM(quantity) FROM ps_stock_available");
            using (var ekran = new Ekran<urunEsitleForm>(() => new urunEsitleForm(VegaBaglanti, Sorgu, "150", "STK150", "Vida 150", "18,00")))
            {
                // The detail loads its links on its own, so the sync is only clicked once that
                // load has finished.
                Ekran.Bekle(() => !Ekran.Ui(() => ekran.Alan<Control>("progressIndicator1").Visible));
                Ekran.Ui(() => ekran.Cagir("stok_esitle_Click", null, EventArgs.Empty));
                Assert.Equal("Bu Vega One ürünüyle eşleştirilmiş Presta Shop ürünü bulunmamaktadır.", Ekran.Mesaj());
            }
            Assert.Equal(toplam, Ortam.Deger("SELECT SUM(quantity) FROM ps_stock_available"));
        }

        [Fact]
        public void From_the_match_detail_a_shop_product_is_picked_20_a_page_and_linked()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = new Ekran<urunEsitleForm>(() => new urunEsitleForm(VegaBaglanti, Sorgu, "150", "STK150", "Vida 150", "18,00")))
            {
                ekran.Baslat("eslestir_Click", null, EventArgs.Empty);
                eslestirilecekUrunlerForm liste = Bekle<eslestirilecekUrunlerForm>();
                DataGridView grid = Ekran.Alan<DataGridView>(liste, "presta_stok_datagrid");
                Label sayfa = Ekran.Alan<Label>(liste, "sayfa_info");
                // 60 shop products at 20 a page give three pages.
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 3");
                Assert.Equal(20, Ekran.Satirlar(grid).Length);
                Ekran.Ui(() => Ekran.Cagir(liste, "pictureBox1_Click", null, EventArgs.Empty));
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 2 / 3");
                Ekran.Ui(() => Ekran.Cagir(liste, "pictureBox2_Click", null, EventArgs.Empty));
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 3");

                Ekran.Ui(() => Ekran.Alan<TextBox>(liste, "stok_ara").Text = "STK1");
                // Searching STK1 starts again from page 1 of a two-page result.
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 2");
                Ekran.Ui(() => Ekran.Cagir(liste, "pictureBox1_Click", null, EventArgs.Empty));
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 2 / 2");
                // A new term is searched from its first page, and one that finds nothing empties the list.
                Ara(liste, "yok böyle", grid, 0);
                Ara(liste, "Mağaza 31", grid, 1);
                // Product 31 has no reference yet, shown by the empty column 2, so linking gives
                // it the Vega code STK150 as its shop code.
                Assert.Equal("", Ekran.Satirlar(grid)[0][2]);
                Ekran.MenudenSec(grid, 0, "eslestirItem");
                Assert.Equal("Ürünler başarıyla eşitlendi.", Ekran.Mesaj());
                // After the success message the picker hides, and the detail grid reloads with the
                // new link.
                Ekran.Bekle(() => !Ekran.Ui(() => liste.Visible));
                Ekran.Bekle(() => Ekran.Satirlar(ekran.Alan<DataGridView>("esitlenen_urunler_datagrid")).Length == 1);
            }
            Assert.Equal("31/STK150/150/STK150/Vida 150", Link("vega_stokkodu = 'STK150'"));
            Assert.Equal("STK150", Ortam.Deger("SELECT reference FROM ps_product WHERE id_product = 31"));
            // The new Vega code is added to the linked-codes file too.
            Assert.Contains("\"STK150\"", File.ReadAllText(Ortam.StokDosya));
        }

        [Fact]
        public void Linking_is_refused_when_the_Vega_item_or_the_shop_code_is_already_linked()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            // Opens a fresh picker for Vega item 100 (STK100), searches product 31, tries to link
            // it and returns the message shown; each call disposes its own form, so the same steps
            // can run twice.
            Func<string> bagla = () =>
            {
                using (var ekran = new Ekran<eslestirilecekUrunlerForm>(() => new eslestirilecekUrunlerForm(100, "STK100", "Vida 100")))
                {
                    DataGridView grid = ekran.Alan<DataGridView>("presta_stok_datagrid");
                    Ekran.Bekle(() => Ekran.Satirlar(grid).Length == 20);
                    Ara(ekran.Form, "Mağaza 31", grid, 1);
                    Ekran.MenudenSec(grid, 0, "eslestirItem");
                    return Ekran.Mesaj();
                }
            };
            // STK100 already has a link, so the first attempt is refused.
            Assert.Equal("Bu Vega One Ürününü zaten eşleştirmişsiniz!", bagla());
            // The link of STK100 moves to another Vega code: product 31, which has no reference, would
            // take STK100 as its code, and a link already holds that shop code.
            Ortam.Calistir("UPDATE vega_esitlenen_urunler SET vega_stokkodu = 'STK998' WHERE id_product = 1");
            Assert.Equal("İlgili presta Shop ürünü başka bir ürünle eşleştirildiğinden işlem gerçekleşmedi.", bagla());
            // Neither refusal adds a link or sets product 31's reference.
            Assert.Equal("3", Ortam.Deger("SELECT COUNT(*) FROM vega_esitlenen_urunler").ToString());
            Assert.Equal("", Ortam.Deger("SELECT reference FROM ps_product WHERE id_product = 31"));
        }

        [Fact]
        public void From_the_shop_side_a_Vega_item_is_picked_and_linked()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            // Seeding STK100 in the code file makes that item show as linked and green in the Vega
            // picker.
            File.WriteAllText(Ortam.StokDosya, "[{\"StokKodu\":\"STK100\"}]");
            using (var ekran = new Ekran<esitlemeIslemForm>(() => new esitlemeIslemForm()))
            {
                DataGridView urunler = ekran.Alan<DataGridView>("stok_datagrid");
                Ekran.Bekle(() => Ekran.Satirlar(urunler).Length == 50);
                // Product 31 is only reachable from the unlinked list, so the list is switched to
                // it before the search.
                ekran.Cagir("eslestirilmeyen_presta_urunleri_Click", null, EventArgs.Empty);
                Ara(ekran.Form, "Mağaza 31", urunler, 1);
                Ekran.MenudenSec(urunler, 0, "eslestirItem");

                vegaEslestirilecekUrunlerForm vega = Bekle<vegaEslestirilecekUrunlerForm>();
                DataGridView grid = Ekran.Alan<DataGridView>(vega, "vega_stok_datagrid");
                Label sayfa = Ekran.Alan<Label>(vega, "sayfa_info");
                // 125 Vega items at 20 a page give seven pages, and the last page holds 5 items.
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 7");
                Assert.Equal(new[] { "100", "STK100", "Vida 100", "25,00", "KG", "Evet" }, Ekran.Satirlar(grid)[0]);
                Ekran.Ui(() => grid.Refresh());
                Assert.Equal(System.Drawing.Color.Green, Ekran.Ui(() => grid.Rows[0].DefaultCellStyle.BackColor));
                Ekran.Ui(() => Ekran.Cagir(vega, "pictureBox1_Click", null, EventArgs.Empty));
                // Page 2 starts at STK120, 20 codes after STK100; the wait also checks the grid,
                // so an updated label alone does not end it.
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 2 / 7" && Ekran.Satirlar(grid)[0][1] == "STK120");
                Ekran.Ui(() => Ekran.Cagir(vega, "pictureBox2_Click", null, EventArgs.Empty));
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 7" && Ekran.Satirlar(grid)[0][1] == "STK100");

                Ara(vega, "STK110", grid, 1);
                Ekran.MenudenSec(grid, 0, "eslestirItem");
                Assert.Equal("Ürünler başarıyla eşitlendi.", Ekran.Mesaj());
                Ekran.Bekle(() => !Ekran.Ui(() => vega.Visible));
                // Product 31 now has a link, so the reloaded unlinked list no longer shows it.
                Ekran.Bekle(() => Ekran.Satirlar(urunler).All(s => s[0] != "31"));
            }
            Assert.Equal("31/STK110/110/STK110/Vida 110", Link("id_product = 31"));
            Assert.Equal("STK110", Ortam.Deger("SELECT reference FROM ps_product WHERE id_product = 31"));
            Assert.Contains("\"STK110\"", File.ReadAllText(Ortam.StokDosya));
        }

        [Fact]
        public void Linking_from_the_shop_side_is_refused_when_the_Vega_item_is_already_linked()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            // Built directly for product 31; the first Vega row, STK100, is already linked to
            // product 1.
            using (var ekran = new Ekran<vegaEslestirilecekUrunlerForm>(() => new vegaEslestirilecekUrunlerForm(31, "")))
            {
                DataGridView grid = ekran.Alan<DataGridView>("vega_stok_datagrid");
                Ekran.Bekle(() => Ekran.Satirlar(grid).Length == 20);
                Ekran.MenudenSec(grid, 0, "eslestirItem");
                Assert.Equal("Bu Vega One Ürününü zaten eşleştirmişsiniz!", Ekran.Mesaj());
            }
            // The refusal leaves the three seeded links as they were.
            Assert.Equal("3", Ortam.Deger("SELECT COUNT(*) FROM vega_esitlenen_urunler").ToString());
        }
    }
}
