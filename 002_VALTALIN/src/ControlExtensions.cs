using System.Reflection;
using System.Windows.Forms;

namespace VALTALIN
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Sets the control's protected DoubleBuffered property, which has no public setter.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enable)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, enable, null);
        }
    }
}
