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
            FieldInfo field = form.GetType().GetField(name, Any);
            if (field == null)
                throw new MissingFieldException(form.GetType().Name, name);
            return (T)field.GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, Any).Invoke(form, args);
        }

        /// <summary>
        /// Raises an event on a control, menu item or timer of a window (on the window itself where
        /// control is null) through its own protected On&lt;Event&gt; method, as a user's action does:
        /// only the handlers that the designer wired to it run.
        /// </summary>
        public static void Raise(object form, string control, string eventName, EventArgs e)
        {
            object target = control == null ? form : Get<object>(form, control);
            foreach (MethodInfo m in target.GetType().GetMethods(Any))
            {
                ParameterInfo[] p = m.GetParameters();
                if (m.Name == "On" + eventName && p.Length == 1 && p[0].ParameterType.IsInstanceOfType(e))
                {
                    m.Invoke(target, new object[] { e });
                    return;
                }
            }
            throw new MissingMethodException(target.GetType().Name, "On" + eventName);
        }

        /// <summary>
        /// The table of known modules that ships beside the program (the test runner is the
        /// program here, so FormMain finds it beside the tests).
        /// </summary>
        public static void LoadModuleNames()
        {
            FormMain.LoadModuleNames(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Ui).Assembly.Location), "ModuleName.txt"));
        }
    }
}

namespace Caldelio.Tests
{
    /// <summary>
    /// Closes each message box the program shows while a test runs, as a user pressing OK, and
    /// keeps its text.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        readonly Timer timer = new Timer();
        public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();

        public MessageBoxes()
        {
            timer.Interval = 50;
            timer.Tick += (o, e) =>
            {
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box draws its text itself.
                        System.Reflection.FieldInfo field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        string text = field == null ? "" : Convert.ToString(field.GetValue(f));
                        Texts.Add(f.Text + ": " + text);
                        f.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
