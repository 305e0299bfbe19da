using System;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VALTALIN
{
    public partial class servisForm : sekmeliForm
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
    }
}
