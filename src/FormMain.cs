using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormMain : Form
    {
        // Shared state of the program: the channel windows and the module windows read and write
        // these fields directly.
        public static string[] args = new string[0];
        public static List<Int64[,]>[] Blocks = new List<Int64[,]>[10];
        public static List<string[,]> FormResume = new List<string[,]>();
        public static List<string[,]> ModulDesc = new List<string[,]>();
        public static string[,] MODULENAME = new string[1, 11];
        public static string[,] COMCHANNEL = new string[10, 3];
        public static string[] SAVEDATA = new string[100];
        public static string[,] PASSWORD = new string[10, 6];
        public static string programuser = "user";
        public static string programcompany = "Caldelio";
        public static string programname = Application.ProductName;
        public static int BorderWidth = 2 * SystemInformation.FrameBorderSize.Width;
        public static SerialPort calibratorport = new SerialPort();
        public static int reading;
        public static bool checkfromform;
        public static int adresa;
        public static int openform;

        static FormMain()
        {
            for (int i = 0; i < Blocks.Length; i++)
                Blocks[i] = new List<Int64[,]>();
            // Row 0 holds the user level of each column; the codes themselves are not part of
            // this program.
            PASSWORD[0, 2] = "lite";
            PASSWORD[0, 3] = "user";
            PASSWORD[0, 4] = "service";
            LoadModuleNames(Path.Combine(Application.StartupPath, "ModuleName.txt"));
        }

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the table of known modules: one row a line, fields separated by ';'. Row 0 is the
        /// header that names the columns.
        /// </summary>
        public static void LoadModuleNames(string path)
        {
            if (!File.Exists(path))
                return;
            List<string[]> rows = new List<string[]>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim() != "")
                    rows.Add(line.Split(';'));
            }
            MODULENAME = new string[rows.Count, 11];
            for (int i = 0; i < rows.Count; i++)
                for (int j = 0; j < rows[i].Length && j < 11; j++)
                    MODULENAME[i, j] = rows[i][j];
        }

        /// <summary>
        /// SAVEDATA is kept in a plain settings file beside the program, one entry a line.
        /// </summary>
        public static void LoadSettings(string path)
        {
            if (!File.Exists(path))
                return;
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length && i < SAVEDATA.Length; i++)
                SAVEDATA[i] = lines[i];
        }

        public static void SaveSettings(string path)
        {
            string[] lines = new string[SAVEDATA.Length];
            for (int i = 0; i < SAVEDATA.Length; i++)
                lines[i] = SAVEDATA[i] ?? "";
            File.WriteAllLines(path, lines);
        }

        private static string SettingsPath
        {
            get { return Path.Combine(Application.StartupPath, "settings.txt"); }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            LoadSettings(SettingsPath);
            Text = programname + " " + Application.ProductVersion;
            CbChannel.SelectedIndex = 0;
            CbType.SelectedIndex = 0;
            CbCalibratorPort.Items.AddRange(SerialPort.GetPortNames());
            CbCalibratorPort.Text = SAVEDATA[50];
            ResumeTimer.Enabled = true;

            // Command line: channel, type, port or host, baud rate or TCP port, module address,
            // time-out; position 11 "true" closes the program with the module window.
            if (args.Length > 4)
            {
                CbChannel.Text = args[0];
                CbType.Text = args[1];
                TbHost.Text = args[2];
                TbBaudPort.Text = args[3];
                adresa = Convert.ToInt32(args[4]);
                FormTransferChannel ftc = OpenChannel();
                if (args.Length > 5)
                    FormTransferChannel.timeout = Convert.ToInt32(args[5]);
                ftc.OpenModule(adresa);
            }
            else
            {
                // The check at start shows its window only when there is a new version: it
                // closes itself while loading otherwise.
                checkfromform = false;
                try
                {
                    new FormCheckUpdate(false).Show();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                SaveSettings(SettingsPath);
            }
            catch { }
        }

        /// <summary>
        /// Keeps the channel set up in the window in COMCHANNEL and opens that channel's window.
        /// </summary>
        private FormTransferChannel OpenChannel()
        {
            int channel = Convert.ToInt32(CbChannel.Text);
            COMCHANNEL[channel, 0] = CbType.Text;
            COMCHANNEL[channel, 1] = TbHost.Text;
            COMCHANNEL[channel, 2] = TbBaudPort.Text;
            SAVEDATA[50] = CbCalibratorPort.Text;
            if (CbCalibratorPort.Text != "" && !calibratorport.IsOpen)
                calibratorport.PortName = CbCalibratorPort.Text;

            FormTransferChannel ftc = new FormTransferChannel(channel);
            ftc.Text = "Channel " + channel + " - " + CbType.Text + " " + TbHost.Text + " " + TbBaudPort.Text;
            ftc.Show();
            return ftc;
        }

        private void BtOpenChannel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenChannel();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Channel error", MessageBoxButtons.OK);
            }
        }

        private void CbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbType.Text == "Serial")
            {
                LbHost.Text = "Port:";
                LbBaudPort.Text = "Baud rate:";
                TbHost.Text = SerialPort.GetPortNames().Length > 0 ? SerialPort.GetPortNames()[0] : "";
                TbBaudPort.Text = "9600";
            }
            else
            {
                LbHost.Text = "Host:";
                LbBaudPort.Text = "Port:";
                TbHost.Text = "127.0.0.1";
                TbBaudPort.Text = "502";
            }
        }

        /// <summary>
        /// Shows one line for every open module: channel, station, module and its status texts.
        /// </summary>
        private void ResumeTimer_Tick(object sender, EventArgs e)
        {
            LvResume.BeginUpdate();
            LvResume.Items.Clear();
            foreach (string[,] value in FormResume.ToArray())
            {
                ListViewItem item = new ListViewItem(value[0, 0]);
                item.SubItems.Add(value[0, 1]);
                item.SubItems.Add(value[0, 2]);
                for (int i = 0; i < value.GetLength(1); i++)
                    item.SubItems.Add(value[2, i]);
                LvResume.Items.Add(item);
            }
            LvResume.EndUpdate();
        }

        private void changeModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openform == 0)
            {
                openform = 1;
                new FormPassword().Show();
            }
        }

        private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkfromform = true;
            new FormCheckUpdate(false).Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
