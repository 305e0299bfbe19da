using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VALTALIN.Tests
{
    /// <summary>
    /// A form under test. All forms run on one UI thread for the whole run: Mono posts every await
    /// continuation to the thread that first ran WinForms, so that thread must outlive every test.
    /// </summary>
    public sealed class Ekran<T> : IDisposable where T : Form
    {
        public T Form { get; }

        public Ekran(Func<T> olustur)
        {
            Ekran.Temizle();
            Form = Ekran.Ui(() =>
            {
                T form = olustur();
                form.Show();
                return form;
            });
        }

        /// <summary>Calls one of the form's own (private) members on the UI thread.</summary>
        public object Cagir(string uye, params object[] args) => Ekran.Ui(() => Ekran.Cagir(Form, uye, args));

        /// <summary>The same, without waiting: for handlers that open a modal dialog.</summary>
        public void Baslat(string uye, params object[] args) => Ekran.Baslat(() => Ekran.Cagir(Form, uye, args));

        public R Alan<R>(string alan) => Ekran.Alan<R>(Form, alan);

        public void Dispose() => Ekran.Temizle();
    }

    public static class Ekran
    {
        static Form host;
        static readonly ManualResetEventSlim hazir = new ManualResetEventSlim();

        static Ekran()
        {
            // Application.Exit (acilisForm's refusal) ends the loop; a new one starts on the same thread.
            var thread = new Thread(() =>
            {
                while (true)
                {
                    var form = new Form { ShowInTaskbar = false, WindowState = FormWindowState.Minimized, Text = "test host" };
                    form.Load += (s, e) => { host = form; hazir.Set(); };
                    form.FormClosed += (s, e) => hazir.Reset();
                    Application.Run(form);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static R Ui<R>(Func<R> is_)
        {
            Assert.True(hazir.Wait(30000), "no UI thread");
            return (R)host.Invoke(is_);
        }

        public static void Ui(Action is_) => Ui<object>(() => { is_(); return null; });

        public static void Baslat(Action is_)
        {
            Assert.True(hazir.Wait(30000), "no UI thread");
            host.BeginInvoke(is_);
        }

        public static object Cagir(object hedef, string uye, params object[] args) =>
            hedef.GetType().GetMethod(uye, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(hedef, args);

        public static R Alan<R>(object hedef, string alan) =>
            (R)hedef.GetType().GetField(alan, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(hedef);

        /// <summary>Right-clicks a grid row and clicks an item of the grid's context menu, as a user does: the
        /// grid handles the press itself (under Mono only the right-click sets the menu's SourceControl).</summary>
        public static void MenudenSec(DataGridView grid, int satir, string oge) => Baslat(() =>
        {
            int sutun = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).First().Index;
            var hucre = grid.GetCellDisplayRectangle(sutun, satir, false);
            var tik = new MouseEventArgs(MouseButtons.Right, 1, hucre.X + 5, hucre.Y + hucre.Height / 2, 0);
            Cagir(grid, "OnMouseDown", tik);
            Cagir(grid, "OnMouseUp", tik);
            grid.ContextMenuStrip.Show(grid, new System.Drawing.Point(5, 5));
            Cagir(grid.ContextMenuStrip, "SetSourceControl", grid);
            grid.ContextMenuStrip.Items[oge].PerformClick();
            grid.ContextMenuStrip.Close();
        });

        /// <summary>The grid's rows as text, without the new-row placeholder.</summary>
        public static string[][] Satirlar(DataGridView grid) => Ui(() => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToArray());

        /// <summary>Open forms of a type, on whatever thread they run. It waits for the UI thread first:
        /// WinForms must not start up on two threads at once.</summary>
        public static F[] Acik<F>() where F : Form
        {
            Assert.True(hazir.Wait(30000), "no UI thread");
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().OfType<F>().Where(f => f != host && !f.IsDisposed).ToArray();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        static Form[] MesajKutulari() => Acik<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray();

        static string Metin(Form kutu) => Alan<string>(kutu, "msgbox_text");

        /// <summary>Waits until the condition holds, failing with the text of any open message box.</summary>
        public static void Bekle(Func<bool> kosul, int saniye = 30)
        {
            DateTime son = DateTime.Now.AddSeconds(saniye);
            while (!kosul())
            {
                Assert.True(DateTime.Now < son, "timed out; open forms: " + string.Join(", ", Acik<Form>().Select(f => f.GetType().Name))
                    + "; message boxes: " + string.Join(" | ", MesajKutulari().Select(Metin)));
                Thread.Sleep(100);
            }
        }

        /// <summary>Waits for a message box, answers it and returns its text.</summary>
        public static string Mesaj(DialogResult cevap = DialogResult.OK, int saniye = 30)
        {
            Form kutu = null;
            Bekle(() => (kutu = MesajKutulari().FirstOrDefault()) != null, saniye);
            string metin = Metin(kutu);
            kutu.Invoke(new Action(() => kutu.DialogResult = cevap));
            Bekle(() => kutu.IsDisposed || !kutu.Visible);
            return metin;
        }

        /// <summary>Closes every form a test left open, the newest first.</summary>
        public static void Temizle()
        {
            Bekle(() =>
            {
                Form son = Acik<Form>().LastOrDefault();
                if (son == null)
                {
                    return true;
                }
                son.BeginInvoke(new Action(() =>
                {
                    if (son.GetType().Name == "MessageBoxForm") son.DialogResult = DialogResult.Cancel;
                    else son.Close();
                }));
                Thread.Sleep(200);
                return false;
            });
        }
    }
}
