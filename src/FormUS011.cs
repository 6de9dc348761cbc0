/*
 * Shows a small status window for one US011 module on a Modbus channel and offers an EEPROM
 * initialization command. The constructor builds a ModbusUpdateDriver on the serial or TCP channel
 * chosen by FormTransferChannel.kanal. On Load the module address is taken from
 * FormTransferChannel.adress and register 1 is read from the module as the firmware number. Every
 * direct read or write goes through CreateAndRegisterVariables, which builds a new variable for
 * the register held in y, so y must be set first. The once-a-second temperature display does not
 * talk to the module; it reads register 21 from the shared FormMain.Blocks cache through the
 * nested Register class.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using System;
using System.Windows;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Drawing;


namespace Caldelio
{
    public class FormUS011 : Form
    {
        /// <summary>
        /// Holds the one register being read or written; each CreateAndRegisterVariables call
        /// replaces it together with mStatusItem.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        /// <summary>
        /// Created once in the constructor and bound to the channel's serial or TCP object; every
        /// direct read and write goes through it.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;

        private FormTransferChannel frmTransfer;
        /// <summary>
        /// y is the register number CreateAndRegisterVariables targets, channel indexes the
        /// FormMain and FormTransferChannel arrays, and adresamoduluUS011 is the Modbus station
        /// number set on Load.
        /// </summary>
        private int y, channel, adresamoduluUS011;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label LbTemp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public FormUS011(FormTransferChannel frmTransfer)
        {
            // channel must be set before CreateAndOpenChannelAndDriver, which indexes the channel
            // arrays with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // The channel kind string picks the channel object, and "TCPGate" and "TCP" both take
            // mTCPChannel. With any other value mDriver stays null and the cast after these blocks
            // throws NullReferenceException.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                // The as cast yields null when the stored object is not an IDataUpdateChannel.
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel] as ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel;
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel] as ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel;
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel] as ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel;
                mDriver.InitDriver(null);
            }

            ((ModbusDriverParameters)(mDriver.DriverParameters)).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a fresh variable for holding register y at station adresamoduluUS011 and
        /// registers it with the driver. It reads one register and writes back to the same address
        /// with PresetMultipleRegisters. Callers set y first, and Convert.ToByte throws
        /// OverflowException for an address above 255.
        /// </summary>
        private void CreateAndRegisterVariables()
        {
            mStatus = new Int64CommunicationVariable("", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite, 0, System.Guid.Empty);
            ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress address = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();

            address.StationNumber = Convert.ToByte(adresamoduluUS011);
            address.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
            address.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadAnalogOutputHoldingRegister;
            address.ReadStartingAddress = y;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = y;
            address.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.PresetMultipleRegisters;

            mStatus.CommunicationParameters = address;

            mStatusItem = new UpdaterItem(mStatus);

            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList items = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
            items.Add(mStatusItem);
            mDriver.RegisterData(items);
        }



        private void button2_Click(object sender, EventArgs e)
        {
            textBox1.AppendText("");
            textBox1.AppendText("Initializating eeprom...\r\n");
            // Register 2 receives the command value 16 and is then read back for its status bit.
            y = 2;
            long intvalue;
            intvalue = 16;
            CreateAndRegisterVariables();
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes atributy;
            Int64 mojehodnota;


            // This read only supplies atributy for the SetInt64Value call; its value is
            // overwritten on the next line.
            mojehodnota = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.AppValue, out atributy, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Int16Unsigned);
            mojehodnota = intvalue;
            mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WriteValue, mojehodnota, atributy, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Int16Unsigned);
            mDriver.WriteItem(mStatusItem);
            // A new variable is registered before the read-back, so UpdateItem fills a new
            // variable rather than the one just written.
            CreateAndRegisterVariables();
            mDriver.UpdateItem(mStatusItem);
            String returnvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.AppValue, out atributy, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Int16Signed).ToString();

            // Only bit 10 (mask 1024) decides the result: a read-back of 1040 (1024 + 16) reports
            // OK, while 16 alone reports Failed.
            if ((Convert.ToInt32(returnvalue) & 1024) > 0)
            {
                textBox1.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                textBox1.AppendText("Initialization eeprom: Failed!\r\n");
            }

        }

        private void FormUC010_Load(object sender, EventArgs e)
        {
            // The address must be set before readfirmware, because CreateAndRegisterVariables uses
            // it as the station number.
            adresamoduluUS011 = FormTransferChannel.adress;
            label99.Text = Convert.ToString(adresamoduluUS011);
            readfirmware();
            // Only the "service" user gets the wider form. The default client width of 156 hides
            // the text box at x 173 and the Initialization button at x 498.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(635, 165);
            }
            
        }

        void readfirmware()
        {
            
            y = 1;
            CreateAndRegisterVariables();
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            Int64 returnvalue;
            returnvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.AppValue, out attr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Int16Unsigned);

            label18.Text = "Firmware: " + Convert.ToString(returnvalue);
            // For example, a register value of 258 shows "Firmware: 258" and "(102)".
            label20.Text = "(" + String.Format("{0:X}", returnvalue) + ")";
        }
        #region Register class
        /// <summary>
        /// Reads one register from the polled blocks in FormMain.Blocks for a channel. In each
        /// Int64[,] block, row 0 holds the station address, first register, register count and
        /// error value, row 1 holds the values, and row 2 holds the values given to StringValue. A
        /// register outside every block leaves the fields at 0 and null.
        /// </summary>
        class Register
        {
            private Int32 channel, adress, register, errorvalue;
            private Int64 longvalue;
            private String stringvalue;
            public Register(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (Int64[,] readblock in FormMain.Blocks[this.channel])//register status
                {
                    if (readblock[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound first + span is excluded. With first 10 and span 12,
                        // registers 10 through 21 match, and the row index runs 0 through 11.
                        if ((readblock[0, 1] <= register) & (register < (readblock[0, 2] + readblock[0, 1])))
                        {
                            // The column index is the register's offset in the block: register 15
                            // in a block starting at 10 reads column 5.
                            longvalue = readblock[1, register - readblock[0, 1]];
                            stringvalue = Convert.ToString(readblock[2, register - readblock[0, 1]]);
                            errorvalue = Convert.ToInt32(readblock[0, 3]);

                            // The first matching block wins; later blocks for the same address are
                            // not looked at.
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the same lookup as the constructor with the channel argument. When nothing
            /// matches, the values from the previous lookup are kept.
            /// </summary>
            public void Update(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;

                foreach (Int64[,] readblock in FormMain.Blocks[channel])//register status
                {
                    if (readblock[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((readblock[0, 1] <= register) & (register < (readblock[0, 2] + readblock[0, 1])))
                        {
                            longvalue = readblock[1, register - readblock[0, 1]];
                            stringvalue = Convert.ToString(readblock[2, register - readblock[0, 1]]);
                            errorvalue = Convert.ToInt32(readblock[0, 3]);

                            return;
                        }
                    }
                }
            }

            public Int64 LongValue
            {
                get { return longvalue; }
            }

            public String StringValue
            {
                get { return stringvalue; }
            }

            public Int32 ErrorValue
            {
                get { return errorvalue; }
            }

        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {   
            Close();
        }

        private void FormUC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes the module address to the transfer form's BlockRemove when the window closes.
            frmTransfer.BlockRemove(adresamoduluUS011);
        }

        private void FormUC010_LocationChanged(object sender, EventArgs e)
        {
            // Repaints the whole form after each move.
            Refresh();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Reads register 21 from the block cache, not from the module, once per second. timer1
            // runs at 1000 ms and is enabled in InitializeComponent.
            Register value = new Register(channel, adresamoduluUS011, 21);
            // The cast keeps the low 16 bits as a signed value, so a raw 65436 becomes -100.
            Int64 numValue = (Int16)value.LongValue;
            // ~n + 1 equals -n, and dividing by -100 gives n / 100: -100 shows -1.00°C and 2345
            // shows 23.45°C.
            double reply = Convert.ToDouble(~numValue + 1) / -100;
            LbTemp.Text = String.Format("{0:F2}", reply) + "°C";

        }

        private void ChangeFormSize(int width, int height)
        {
            // FormMain.BorderWidth is added to the width only. Setting the minimum and maximum
            // sizes equal fixes the size, so the user cannot resize the form.
            MinimumSize = new Size((width+FormMain.BorderWidth), height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void FormUC010_KeyDown(object sender, KeyEventArgs e)
        {
            //If Contextsensitive 
            if (e.KeyCode == Keys.F1)
            {
                // KeyPreview is true, so F1 reaches this handler even when a child control has
                // focus. It opens topic id 400 of modcomtool.chm in the startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString()+"\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components contains timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUS011));
            groupBox1 = new GroupBox();
            LbTemp = new Label();
            label1 = new Label();
            label99 = new Label();
            label98 = new Label();
            label19 = new Label();
            label21 = new Label();
            label20 = new Label();
            label18 = new Label();
            textBox1 = new TextBox();
            button1 = new Button();
            button2 = new Button();
            timer1 = new System.Windows.Forms.Timer(components);
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(LbTemp);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label99);
            groupBox1.Controls.Add(label98);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(label18);
            groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(150, 90);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Info";
            // 
            // LbTemp
            // 
            LbTemp.AutoSize = true;
            LbTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            LbTemp.Location = new Point(75, 74);
            LbTemp.Name = "LbTemp";
            LbTemp.Size = new Size(0, 13);
            LbTemp.TabIndex = 41;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            label1.Location = new Point(6, 74);
            label1.Name = "label1";
            label1.Size = new Size(37, 13);
            label1.TabIndex = 40;
            label1.Text = "Temp:";
            // 
            // label99
            // 
            label99.AutoSize = true;
            label99.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            label99.Location = new Point(75, 56);
            label99.Name = "label99";
            label99.Size = new Size(13, 13);
            label99.TabIndex = 39;
            label99.Text = "0";
            // 
            // label98
            // 
            label98.AutoSize = true;
            label98.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            label98.Location = new Point(6, 56);
            label98.Name = "label98";
            label98.Size = new Size(42, 13);
            label98.TabIndex = 38;
            label98.Text = "Adress:";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            label19.Location = new Point(6, 16);
            label19.Name = "label19";
            label19.Size = new Size(40, 13);
            label19.TabIndex = 34;
            label19.Text = "US011";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            label21.Location = new Point(75, 14);
            label21.Name = "label21";
            label21.Size = new Size(31, 13);
            label21.TabIndex = 36;
            label21.Text = "(312)";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            label20.Location = new Point(75, 36);
            label20.Name = "label20";
            label20.Size = new Size(13, 13);
            label20.TabIndex = 37;
            label20.Text = "0";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            label18.Location = new Point(6, 36);
            label18.Name = "label18";
            label18.Size = new Size(49, 13);
            label18.TabIndex = 35;
            label18.Text = "Firmware";
            // 
            // textBox1
            // 
            textBox1.Location = new Point(173, 3);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(454, 88);
            textBox1.TabIndex = 1;
            // 
            // button1
            // 
            button1.Image = ((Image)(resources.GetObject("button1.Image")));
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(3, 99);
            button1.Name = "button1";
            button1.Size = new Size(150, 23);
            button1.TabIndex = 2;
            button1.Text = "Close";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.Location = new Point(498, 99);
            button2.Name = "button2";
            button2.Size = new Size(129, 23);
            button2.TabIndex = 3;
            button2.Text = "Initialization";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // FormUS011
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(156, 129);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(textBox1);
            Controls.Add(groupBox1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MinimumSize = new Size(167, 155);
            Name = "FormUS011";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "US011";
            FormClosed += new FormClosedEventHandler(FormUC010_FormClosed);
            Load += new EventHandler(FormUC010_Load);
            LocationChanged += new EventHandler(FormUC010_LocationChanged);
            KeyDown += new KeyEventHandler(FormUC010_KeyDown);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
