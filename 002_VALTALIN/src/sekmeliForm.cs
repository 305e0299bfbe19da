using System;
using System.Windows.Forms;

namespace VALTALIN
{
    /// <summary>
    /// The four-tab header of veritabaniAyarForm and servisForm, which navigates as Form1's does: a tab
    /// hides this screen, shows its own screen as a dialog and closes this one once that returns.
    /// </summary>
    public class sekmeliForm : Form
    {
        private void sekmeAc(Form form)
        {
            Hide();
            form.ShowDialog();
            this.Close();
        }

        protected void urun_eslestirme_tab_Click(object sender, EventArgs e)
        {
            sekmeAc(new Form1());
        }

        protected void urun_esitleme_tab_Click(object sender, EventArgs e)
        {
            sekmeAc(new esitlemeIslemForm());
        }

        protected void veritabani_ayar_tab_Click(object sender, EventArgs e)
        {
            sekmeAc(new veritabaniAyarForm());
        }

        protected void servis_durum_tab_Click(object sender, EventArgs e)
        {
            sekmeAc(new servisForm());
        }

        /// <summary>
        /// Hovering a tab, or the label on it, lights the tab up.
        /// </summary>
        protected void sekme_MouseEnter(object sender, EventArgs e)
        {
            Control sekme = (Control)sender;
            (sekme is Label ? sekme.Parent : sekme).BackColor = System.Drawing.Color.White;
        }

        protected void sekme_MouseLeave(object sender, EventArgs e)
        {
            Control sekme = (Control)sender;
            (sekme is Label ? sekme.Parent : sekme).BackColor = System.Drawing.Color.Gainsboro;
        }
    }
}
