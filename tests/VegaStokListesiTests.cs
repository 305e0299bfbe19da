using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALTALIN.Tests
{
    public class VegaStokListesiTests
    {
        static string[] Satir(DataGridViewRow row) => row.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray();

        [Theory]
        [InlineData("Windows Authentication")]
        [InlineData("SQL Server Authentication")]
        public void Form1_lists_Vega_items_100_a_page_and_searches_them(string kimlik)
        {
            Ortam.Sifirla();
            Ortam.Ayarla(kimlik);
            using (var ekran = new Ekran<Form1>(() => new Form1()))
            {
                Assert.Equal("The method or operation is not implemented.", Ekran.Mesaj());
                DataGridView grid = ekran.Alan<DataGridView>("stok_datagrid");
                Label sayfa = ekran.Alan<Label>("sayfa_info");
                Func<string[][]> satirlar = () => Ekran.Ui(() => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(Satir).ToArray());

                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 2");
                Assert.Equal(100, satirlar().Length);
                Assert.Equal(new[] { "100", "STK100", "Vida 100", "25,00", "KG", "Hayır" }, satirlar()[0]);

                ekran.Cagir("ileri_Click", null, EventArgs.Empty);
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 2 / 2");
                Assert.Equal(25, satirlar().Length);
                Assert.Equal("STK224", satirlar().Last()[1]);

                Ekran.Ui(() => ekran.Alan<TextBox>("stok_ara").Text = "Perçin");
                Ekran.Bekle(() => Ekran.Ui(() => sayfa.Text) == "Sayfa 1 / 1");
                string[][] bulunan = satirlar();
                Assert.Equal(25, bulunan.Length);
                Assert.All(bulunan, s => Assert.StartsWith("Perçin ", s[2]));
                Assert.Equal("14,50", bulunan.Single(s => s[1] == "STK109")[3]);
            }
        }
    }
}
