using System;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VALTALIN
{
    public partial class servisForm : Form
    {
        public servisForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks the service up with ServiceController as Form1.servisYukle does. Where there is no
        /// Service Control Manager (Mono throws NotImplementedException), the error text stands in for
        /// the status.
        /// </summary>
        private async void servisForm_Load(object sender, EventArgs e)
        {
            progressIndicator1.Visible = true;
            string durum = "";
            await Task.Run(() =>
            {
                try
                {
                    ServiceController servis = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == "VEGA_PRESTA_SERVICE");
                    durum = servis == null ? "VEGA_PRESTA_SERVICE yüklü değil." : "VEGA_PRESTA_SERVICE yüklü. Durumu: " + servis.Status;
                }
                catch (Exception ex)
                {
                    durum = "Hata: " + ex.Message;
                }
            });
            progressIndicator1.Visible = false;
            servis_durum_bilgi.Text = durum;
        }

        private void urun_eslestirme_tab_Click(object sender, EventArgs e)
        {
            Hide();
            Form1 form = new Form1();
            form.ShowDialog();
            this.Close();
        }

        private void urun_esitleme_tab_Click(object sender, EventArgs e)
        {
            Hide();
            esitlemeIslemForm form = new esitlemeIslemForm();
            form.ShowDialog();
            this.Close();
        }

        private void veritabani_ayar_tab_Click(object sender, EventArgs e)
        {
            Hide();
            veritabaniAyarForm form = new veritabaniAyarForm();
            form.ShowDialog();
            this.Close();
        }

        private void sekme_MouseEnter(object sender, EventArgs e)
        {
            Control sekme = (Control)sender;
            (sekme is Label ? sekme.Parent : sekme).BackColor = System.Drawing.Color.White;
        }

        private void sekme_MouseLeave(object sender, EventArgs e)
        {
            Control sekme = (Control)sender;
            (sekme is Label ? sekme.Parent : sekme).BackColor = System.Drawing.Color.Gainsboro;
        }
    }
}
