using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VALTALIN.Tests
{
    public class AcilisTests
    {
        [Fact]
        public void The_start_refuses_without_a_licence_and_never_opens_Form1()
        {
            Ortam.Sifirla();
            Ortam.Ayarla();
            using (var ekran = new Ekran<acilisForm>(() => new acilisForm()))
            {
                Assert.Equal("Programı açmak için yetkiniz bulunmamaktadır..", Ekran.Mesaj());
                Ekran.Bekle(() => ekran.Form.IsDisposed);
                Thread.Sleep(3000);
                Assert.Empty(Ekran.Acik<Form1>());
            }
        }
    }
}
