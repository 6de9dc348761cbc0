using System;
using System.Windows.Forms;

namespace Caldelio.Tests
{
    /// <summary>
    /// Opens a module window as a user does: the device stand-in serves the station (the first
    /// argument, "station:type:firmware", then "station:register=value" settings), a TCP channel
    /// window connects to it, searches that address and double-clicks the station it lists.
    /// Message boxes shown meanwhile are closed and kept in Boxes.
    /// </summary>
    sealed class ModuleWindow : IDisposable
    {
        const int Channel = 9;

        public readonly StandIn Device;
        public readonly MessageBoxes Boxes = new MessageBoxes();
        public readonly FormTransferChannel Transfer;
        public readonly Form Form;

        public ModuleWindow(params string[] station) : this(null, station)
        {
        }

        /// <summary>
        /// A window whose class gives no type id: the listed station is opened through the
        /// channel window's "Open as" menu entry of that class.
        /// </summary>
        public static ModuleWindow OpenAs(string formClass, params string[] station)
        {
            return new ModuleWindow(formClass, station);
        }

        ModuleWindow(string openAs, string[] station)
        {
            Ui.LoadModuleNames();
            // As at a fresh start: no window of an earlier test keeps its row in the overview.
            FormMain.FormResume.Clear();
            Device = new StandIn(station);
            Transfer = ChannelTests.OpenChannel(Channel, "TCP", "127.0.0.1", Device.TcpPort.ToString());
            string address = station[0].Split(':')[0];
            Ui.Get<TextBox>(Transfer, "TbStartAddress").Text = address;
            Ui.Get<TextBox>(Transfer, "TbEndAddress").Text = address;
            Ui.Raise(Transfer, "BtSearchModul", "Click", EventArgs.Empty);
            ListView list = Ui.Get<ListView>(Transfer, "LvModulControl");
            list.Items[0].Selected = true;
            if (openAs == null)
                Ui.Raise(Transfer, "LvModulControl", "DoubleClick", EventArgs.Empty);
            else
            {
                Ui.Raise(Transfer, "openAsToolStripMenuItem", "DropDownOpened", EventArgs.Empty);
                ToolStripMenuItem openAsMenu = Ui.Get<ToolStripMenuItem>(Transfer, "openAsToolStripMenuItem");
                foreach (ToolStripItem item in openAsMenu.DropDownItems)
                    if (item.Text.EndsWith(" - " + openAs))
                        item.PerformClick();
            }
            foreach (Form f in Application.OpenForms)
                if (f.Owner == null && f != Transfer && f.GetType().Namespace == "Caldelio" && f.Text.EndsWith("(" + address + ")"))
                    Form = f;
        }

        /// <summary>
        /// One reading round: the channel window polls the module's blocks into FormMain.Blocks,
        /// then the module window's own timer shows them.
        /// </summary>
        public void Read(string timer = "ReadingTimer")
        {
            Ui.Raise(Transfer, "ReadingTimer", "Tick", EventArgs.Empty);
            Ui.Raise(Form, timer, "Tick", EventArgs.Empty);
        }

        /// <summary>
        /// True when another thread can take the window's lock (Monitor on the form), that is when
        /// no handler has left it held.
        /// </summary>
        public bool LockFree()
        {
            bool free = false;
            var thread = new System.Threading.Thread(() =>
            {
                free = System.Threading.Monitor.TryEnter(Form, 1000);
                if (free)
                    System.Threading.Monitor.Exit(Form);
            });
            thread.Start();
            thread.Join();
            return free;
        }

        public T Get<T>(string name)
        {
            return Ui.Get<T>(Form, name);
        }

        public object Call(string name, params object[] args)
        {
            return Ui.Call(Form, name, args);
        }

        /// <summary>Raises an event on a control of the module window (see Ui.Raise).</summary>
        public void Raise(string control, string eventName, EventArgs e)
        {
            Ui.Raise(Form, control, eventName, e);
        }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
                Form.Close();
            Transfer.Close();
            Device.Dispose();
            Boxes.Dispose();
        }
    }
}
