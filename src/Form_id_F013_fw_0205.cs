/*
 * A Windows Forms dialog for one Modbus module. On load it reads holding registers 0 and 1 through
 * a ModbusUpdateDriver bound to the current channel and shows each value in decimal and hex. A
 * one-second timer shows temperature and humidity, read through the nested Register class from
 * blocks cached in FormMain.Blocks rather than from the driver. The Initialization button writes
 * 16 to holding register 2, reads it back and tests bit 0x0400. Each driver access goes through
 * CreateAndRegisterVariables, which targets the fields y and adresamoduluUC011, so both must be
 * set before it runs.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Drawing;


namespace Caldelio
{
	public class Form_id_F013_fw_0205 : Form
	{
		ModbusUpdateDriver mDriver;
		Int64CommunicationVariable mStatus;
		UpdaterItem mStatusItem;
		FormTransferChannel frmTransfer;
		/// <summary>
		/// y is the register address used by the next CreateAndRegisterVariables call.
		/// adresamoduluUC011 is the Modbus station number and is set in the Load handler.
		/// </summary>
		Int32 y, channel, adresamoduluUC011;

		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBox1;
		private Label label19;
		private Label label21;
		private Label LbFW;
		private Label label18;
		private TextBox textBox1;
		private Button button1;
		private Button button2;
		private Label LbAddress;
		private Label label98;
		private Label LbTemp;
		private Label label1;
		private Timer timer1;
		private Label LbHumid;
		private Label label3;

		public Form_id_F013_fw_0205(FormTransferChannel frmTransfer)
		{
			// The channel index is copied from the static field once, so the driver binds to
			// whichever channel is current when the form is created.
			channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// The text in COMCHANNEL[channel, 0] selects the channel list: "Serial" uses
		/// mSerialChannel, while "TCPGate" and "TCP" both use mTCPChannel.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			if (FormMain.COMCHANNEL[channel, 0] == "Serial")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
				mDriver.InitDriver(null);
			}
			if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}
			if (FormMain.COMCHANNEL[channel, 0] == "TCP")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
			}
			var driverParams = mDriver.DriverParameters as ModbusDriverParameters;
			// FormTransferChannel.timeout is taken as milliseconds.
			driverParams.MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
		}

		/// <summary>
		/// Each call replaces mStatus and mStatusItem with a new one-register variable and
		/// registers it with the driver. It reads with ReadHoldingRegisters and writes with
		/// WriteMultipleRegisters at address y.
		/// </summary>
		private void CreateAndRegisterVariables()
		{
			mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
			ModbusHWAddress mbAdr = new ModbusHWAddress();

			// Convert.ToByte throws OverflowException for a station address outside 0 to 255.
			mbAdr.StationNumber = Convert.ToByte(adresamoduluUC011);
			mbAdr.AnalogType = AnalogType.Holding;
			mbAdr.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
			mbAdr.ReadStartingAddress = y;
			mbAdr.ReadQuantityInputs = 1;
			mbAdr.WriteStartingAddress = y;
			mbAdr.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
			mStatus.CommunicationParameters = mbAdr;
			mStatusItem = new UpdaterItem(mStatus);
			UpdaterItemsList updSet = new UpdaterItemsList();
			updSet.Add(mStatusItem);
			mDriver.RegisterData(updSet);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			textBox1.AppendText("");
			textBox1.AppendText("Initializating eeprom...\r\n");
			y = 2;
			Int64 valueOut = 16;
			CreateAndRegisterVariables();
			RuntimeValueAttributes valueAttrs;
			Int64 valueIn;
			// The value read here is overwritten on the next line; the call only supplies
			// valueAttrs for SetInt64Value.
			valueIn = mStatus.GetInt64(ValueSelection.ValueFromCommunication, out valueAttrs, ValueTransformation.RawBinary);
			valueIn = valueOut;
			mStatus.SetInt64Value(ValueSelection.ValueForCommunication, valueIn, valueAttrs, ValueTransformation.RawBinary);
			mDriver.WriteItem(mStatusItem);
			// A new variable at register 2 is registered before reading back.
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			String valueOut1 = mStatus.GetInt64(ValueSelection.ValueFromCommunication, out valueAttrs, ValueTransformation.String).ToString();
			// The value is read with the String transformation and parsed back to an integer. Only
			// bit 10 decides the result: for example, 1040 (0x410) reports OK, while 16 reports
			// Failed.
			if ((Convert.ToInt32(valueOut1) & 0x0400) > 0)
			{
				textBox1.AppendText("Initialization eeprom: OK!\r\n");
			}
			else
			{
				textBox1.AppendText("Initialization eeprom: Failed!\r\n");
			}
		}

		/// <summary>
		/// The station address is read here rather than in the constructor, so register reads can
		/// only happen after Load. Service users get a 635-wide form that shows the log box and the
		/// Initialization button, which lie beyond the default 156-wide client area.
		/// </summary>
		private void FormUC011_Load(object sender, EventArgs e)
		{
			adresamoduluUC011 = FormTransferChannel.adress;
			LbAddress.Text = Convert.ToString(adresamoduluUC011);
			readfirmware();
			readmodule();
			if (FormMain.programuser == "service")
			{
				ChangeFormSize(635, 200);
			}
		}

		private void readfirmware()
		{
			y = 1;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes valueAttrs;
			Int64 valueOut = mStatus.GetInt64(ValueSelection.ValueFromCommunication, out valueAttrs, ValueTransformation.RawBinary);
			// For example, a raw value of 517 is shown as "517(205)".
			LbFW.Text = Convert.ToString(valueOut) + "(" + string.Format("{0:X}", valueOut) + ")";
		}

		private void readmodule()
		{
			y = 0;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes valueAttrs;
			Int64 valueOut = mStatus.GetInt64(ValueSelection.ValueFromCommunication, out valueAttrs, ValueTransformation.RawBinary);
			label21.Text = Convert.ToString(valueOut) + "(" + string.Format("{0:X}", valueOut) + ")";
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FormUC010_FormClosed(object sender, FormClosedEventArgs e)
		{
			frmTransfer.BlockRemove(adresamoduluUC011);
		}

		private void FormUC010_LocationChanged(object sender, EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// The timer is enabled in InitializeComponent and ticks every 1000 ms. The cast to Int16
		/// sign-extends, and (~v)+1 equals -v, so dividing by -100 gives v/100. For example, raw
		/// 0xFF38 becomes -200 and displays -2.00°C. For humidity, raw 4550 displays 45.50%. A
		/// register found in no block leaves LongValue at 0.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			Register Reg = new Register(channel, adresamoduluUC011, 21);
			Int64 valueOut = (Int16)Reg.LongValue;
			Double d = ((Convert.ToDouble((~valueOut) + 1) / -100));
			LbTemp.Text = string.Format("{0:F2}", d) + "°C";
			Reg = new Register(channel, adresamoduluUC011, 11);
			valueOut = (Int16)Reg.LongValue;
			d = (Convert.ToDouble(valueOut)) / 100;
			LbHumid.Text = string.Format("{0:F2}", d) + "%";
		}

		private void ChangeFormSize(int width, int height)
		{
			// Setting MinimumSize and MaximumSize to the same size fixes the form size.
			this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
			this.MaximumSize = this.MinimumSize;
			this.Size = this.MinimumSize;
		}

		private void FormUC010_KeyDown(object sender, KeyEventArgs e)
		{
			// This works while focus is on a child control because KeyPreview is true.
			if (e.KeyCode == Keys.F1) Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new GroupBox();
			this.LbHumid = new Label();
			this.label3 = new Label();
			this.LbTemp = new Label();
			this.label1 = new Label();
			this.LbAddress = new Label();
			this.label98 = new Label();
			this.label19 = new Label();
			this.label21 = new Label();
			this.LbFW = new Label();
			this.label18 = new Label();
			this.textBox1 = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.timer1 = new Timer(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.LbHumid);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.LbTemp);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.LbAddress);
			this.groupBox1.Controls.Add(this.label98);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.LbFW);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.Location = new Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(150, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Info";
			// 
			// LbHumid
			// 
			this.LbHumid.AutoSize = true;
			this.LbHumid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbHumid.Location = new Point(75, 92);
			this.LbHumid.Name = "LbHumid";
			this.LbHumid.Size = new Size(16, 13);
			this.LbHumid.TabIndex = 43;
			this.LbHumid.Text = "...";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new Point(6, 92);
			this.label3.Name = "label3";
			this.label3.Size = new Size(40, 13);
			this.label3.TabIndex = 42;
			this.label3.Text = "Humid:";
			// 
			// LbTemp
			// 
			this.LbTemp.AutoSize = true;
			this.LbTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemp.Location = new Point(75, 74);
			this.LbTemp.Name = "LbTemp";
			this.LbTemp.Size = new Size(16, 13);
			this.LbTemp.TabIndex = 41;
			this.LbTemp.Text = "...";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new Point(6, 74);
			this.label1.Name = "label1";
			this.label1.Size = new Size(37, 13);
			this.label1.TabIndex = 40;
			this.label1.Text = "Temp:";
			// 
			// LbAddress
			// 
			this.LbAddress.AutoSize = true;
			this.LbAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbAddress.Location = new Point(75, 56);
			this.LbAddress.Name = "LbAddress";
			this.LbAddress.Size = new Size(13, 13);
			this.LbAddress.TabIndex = 39;
			this.LbAddress.Text = "0";
			// 
			// label98
			// 
			this.label98.AutoSize = true;
			this.label98.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label98.Location = new Point(6, 56);
			this.label98.Name = "label98";
			this.label98.Size = new Size(42, 13);
			this.label98.TabIndex = 38;
			this.label98.Text = "Adress:";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label19.Location = new Point(6, 16);
			this.label19.Name = "label19";
			this.label19.Size = new Size(40, 13);
			this.label19.TabIndex = 34;
			this.label19.Text = "UC010";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label21.Location = new Point(75, 14);
			this.label21.Name = "label21";
			this.label21.Size = new Size(31, 13);
			this.label21.TabIndex = 36;
			this.label21.Text = "(383)";
			// 
			// LbFW
			// 
			this.LbFW.AutoSize = true;
			this.LbFW.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbFW.Location = new Point(75, 36);
			this.LbFW.Name = "LbFW";
			this.LbFW.Size = new Size(13, 13);
			this.LbFW.TabIndex = 37;
			this.LbFW.Text = "0";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label18.Location = new Point(6, 36);
			this.label18.Name = "label18";
			this.label18.Size = new Size(49, 13);
			this.label18.TabIndex = 35;
			this.label18.Text = "Firmware";
			// 
			// textBox1
			// 
			this.textBox1.Location = new Point(159, 10);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(454, 113);
			this.textBox1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.ImageAlign = ContentAlignment.MiddleLeft;
			this.button1.Location = new Point(3, 129);
			this.button1.Name = "button1";
			this.button1.Size = new Size(150, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "Close";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new Point(482, 135);
			this.button2.Name = "button2";
			this.button2.Size = new Size(129, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "Initialization";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// Form_id_F013_fw_0205
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(156, 164);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.groupBox1);
			this.KeyPreview = true;
			this.MinimumSize = new Size(167, 155);
			this.Name = "FormUC010_fw_0202";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "UC011";
			this.FormClosed += new FormClosedEventHandler(this.FormUC010_FormClosed);
			this.Load += new EventHandler(this.FormUC011_Load);
			this.LocationChanged += new EventHandler(this.FormUC010_LocationChanged);
			this.KeyDown += new KeyEventHandler(this.FormUC010_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The lookup scans the channel's Int64[,] blocks, and the first block whose address
		/// matches and whose range covers the register wins. If no block matches, the fields keep
		/// their defaults: 0, null and 0.
		/// </summary>
		private class Register
		{
			Int32 channel, adress, register, errorvalue; Int64 longvalue; String stringvalue;

			public Register(Int32 channel, Int32 adress, Int32 register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;

				foreach (Int64[,] Block in FormMain.Blocks[this.channel])
				{
					if (Block[0, 0] == Convert.ToInt64(adress))
					{
						// A register counts as inside a block when start <= register < start +
						// Block[0,2]. Row 0 holds address, start, count and error. Row 1 holds
						// values and row 2 holds text, indexed by register - start.
						if (((Int32)Block[0, 1] <= register) & ((Int32)Block[0, 2] + (Int32)Block[0, 1] > register))
						{
							longvalue = (Int64)Block[1, register - (Int32)Block[0, 1]];
							stringvalue = Convert.ToString(Block[2, register - (Int32)Block[0, 1]]);
							errorvalue = Convert.ToInt32(Block[0, 3]);
							return;
						}
					}
				}
			}

			/// <summary>
			/// Unlike the constructor, this leaves the stored channel unchanged, and it keeps the
			/// previous values when no block matches.
			/// </summary>
			public void Update(Int32 channel, Int32 adress, Int32 register)
			{
				this.adress = adress;
				this.register = register;

				foreach (Int64[,] Block in FormMain.Blocks[channel])
				{
					if (Block[0, 0] == Convert.ToInt64(adress))
					{
						if (((Int32)Block[0, 1] <= register) & ((Int32)Block[0, 2] + (Int32)Block[0, 1] > register))
						{
							longvalue = (Int64)Block[1, register - (Int32)Block[0, 1]];
							stringvalue = Convert.ToString(Block[2, register - (Int32)Block[0, 1]]);
							errorvalue = Convert.ToInt32(Block[0, 3]);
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
	}
}
