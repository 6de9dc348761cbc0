using System;
using System.Reflection;
using System.Windows.Forms;

namespace Caldelio.Tests
{
    /// <summary>
    /// Reaches the controls and handlers of a window the way the designer wires them, so that a
    /// test can do what a user does: fill a control, then raise its event.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, Any).Invoke(form, args);
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
