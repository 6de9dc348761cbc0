/*
 * Provides a Windows Forms panel for one Modbus module, reached by a channel index and a station
 * address taken from FormTransferChannel. At load it reads identity and configuration holding
 * registers and shows them, and edits go back to the module by reading a register, changing masked
 * bits and writing it back. Every read goes through one flow: register variables with the driver
 * for a register range, update the first item, then read the values it holds. The driver has to
 * exist before any read, and realadresamodulu has to be set before one, because each Modbus
 * address is built from it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

#endregion

namespace Caldelio
{
 	public partial class Form_id_050A_fw_0107 : Form
 		{
 		#region fields

		/// <summary>
		/// Firmware numbers that readfirmware marks as supported; any other value still shows, but
		/// in red with a warning.
		/// </summary>
		List<int> fwlist = new List<int>{107};
 		#endregion
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The channel index comes from a static on FormTransferChannel, not from the frmTransfer
		/// argument. InitializeComponent must run before the driver is created, because driver
		/// setup shows toolStripStatusUPTIME for TCP channels.
		/// </summary>
		public Form_id_050A_fw_0107(FormTransferChannel frmTransfer)
		{
		 	channel = FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver ();
		}

		#region SetMaskValue
		/// <summary>
		/// Does a read-modify-write of one holding register: it reads the register, clears the mask
		/// bits, ORs in setvalue and writes the result. Example: register 3 holds 0x0D05, and mask
		/// 0xFF with setvalue 17 gives 0x0D11, so the high byte is kept. With mask 0 and setvalue 0
		/// the register is written back unchanged.
		/// </summary>
		private void SetMaskValue(long mask, long setvalue, int adresa)
		{
			CreateAndRegisterVariables(adresa);
			mDriver.UpdateItem(mStatusItem);
		
			RuntimeValueAttributes setattributes;
			value=mStatus.GetInt64(ValueSelection.Current, out setattributes, ValueTransformation.None);
				
			// Bit 2 of the read quality counts as a failed read. The write is then skipped, so a
			// bad value is never written back.
			bool data_error = ((int)setattributes.Quality & 2) == 2;
			if (data_error)
				{
				string message = "Set error!";
				string caption = "Set error!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				}
			else
				{
				// setvalue is not masked here, so bits outside mask also get set if the caller
				// passes them.
				value &= ~mask;
				value |= setvalue;
				mStatus.SetInt64Value(ValueSelection.New, value, setattributes, ValueTransformation.None);
				mDriver.WriteItem(mStatusItem);
				}
		}
		#endregion

		#region CreateAndOpenChannelAndDriver
		/// <summary>
		/// Chooses the transport by the string in FormMain.COMCHANNEL[channel,0]. The serial case
		/// takes mSerialChannel, and both TCP kinds take mTCPChannel at the same index and also
		/// show the uptime status label.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
			{
			if (FormMain.COMCHANNEL[channel,0]=="Serial")
				{
				mDriver = new ModbusUpdateDriver ();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
				mDriver.InitDriver (null);
				}
			if (FormMain.COMCHANNEL[channel,0]=="TCPGate")
				{
				mDriver = new ModbusUpdateDriver ();
				mDriver.AssociatedChannel = FormTransferChannel. mTCPChannel[channel];
				mDriver.InitDriver (null);
				toolStripStatusUPTIME.Visible=true;
				}

			if (FormMain.COMCHANNEL[channel,0]=="TCP")
				{
				mDriver = new ModbusUpdateDriver ();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver (null);
				toolStripStatusUPTIME.Visible=true;
				}
			(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
		}
		#endregion

		#region CreateAndRegisterVariables
		/// <summary>
		/// Builds a single read/write variable for one register, with the same address for read and
		/// write. Read uses Read Holding Registers with quantity 1, and write uses Write Multiple
		/// Registers. The variable is registered with the driver, and mStatus and mStatusItem are
		/// replaced, so SetMaskValue always works on the latest register.
		/// </summary>
		private void CreateAndRegisterVariables(int register)
			{
			// create one communication variable with value 0
			mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite, 0, Guid.Empty);

			// register it into driver
			ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList list = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
			ModbusHWAddress HWAddress = new ModbusHWAddress();
			
			// Convert.ToByte throws if the station address is outside 0–255.
			HWAddress.StationNumber = Convert.ToByte(realadresamodulu);
			HWAddress.AnalogType = AnalogType.Unsigned;
			HWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
			HWAddress.ReadStartingAddress = register;
			HWAddress.ReadQuantityInputs = 1;
			HWAddress.WriteStartingAddress = register;
			HWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
			mStatus.CommunicationParameters = HWAddress;
			
			mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
			list.Add(mStatusItem);
			
			mDriver.RegisterData(list);
			
			}
		#endregion

		
		#region CreateAndRegisterVariables100
		/// <summary>
		/// Creates one variable for each register in the range startadress to startadress+length-1.
		/// Variable i reads from startadress+i with quantity length-i, so the first one covers the
		/// whole block. Example: (2,2) gives variable 0 reading 2 registers from 2, and variable 1
		/// reading 1 register from 3. mStatus gets the same address as variable 0 and is listed
		/// first. Callers then update mStatusItem and read m100Variables.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length)
			{
			
			// create communication variables with value 0
			m100Variables= new Int64CommunicationVariable[length];

			// register them into driver

			ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList list = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
			
			for(int i=0;i<length;i++)
				{
				if(i==0)
				{mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("Stavy", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite, 0, Guid.Empty);	
				}
				m100Variables[i] = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable(i.ToString(), "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite, 0, Guid.Empty);

				ModbusHWAddress HWAddress = new ModbusHWAddress();
				
				HWAddress.StationNumber = Convert.ToByte(realadresamodulu);
				HWAddress.AnalogType = AnalogType.Unsigned;
				HWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
				HWAddress.ReadStartingAddress = startadress+i;
				// No write address is set here, so these variables are only used for reading.
				HWAddress.ReadQuantityInputs = length-i;
				
				if(i==0)
					{
					mStatus.CommunicationParameters = HWAddress;

					mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
					list.Add(mStatusItem);
					}
				m100Variables[i].CommunicationParameters = HWAddress;

				ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem item = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(m100Variables[i]);
				list.Add(item);
				}
			mDriver.RegisterData(list);
			
			}
		#endregion

		#region readSettings
		/// <summary>
		/// Reads firmware, module id, address and baud rate, then applies user mode and the
		/// remaining settings. allowwrite stays false for the whole sequence. After the address is
		/// known, the initialization group is disabled when the station address is above 1.
		/// </summary>
		private void readsettings()
			{
			allowwrite=false;
			readfirmware();
			readmodule();
			readaddress();
			readbaudrate();
			readusermode();
			readnastaveni();
			if (realadresamodulu>1)
				{
				GbInitialization.Enabled=false;
				}
			allowwrite=true;


			}
		#endregion
		#region readFirmware
		/// <summary>
		/// Reads register 1. A bad-quality read marks the field red and returns before the
		/// supported-firmware check. Otherwise the value is shown in decimal and hex, so 107
		/// appears as "107 (6B)".
		/// </summary>
		private void readfirmware()
			{
			CreateAndRegisterVariables100(1,1);
			mDriver.UpdateItem(mStatusItem);
			int firmware = (int)m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				LbFirmware.Text = "Firmware: ";
				TbFirmwareHex.Text = "Read error!";
				TbFirmwareHex.BackColor = Color.Red;
				return;
			}

			if(fwlist.Contains(firmware))
				{
				TbFirmwareHex.BackColor=Color.LightGreen;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
				}
			else
				{

				string message = "Unsupported version of firmware! Some functions may not be available.";
				string caption = "Unsupported version of firmware!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				// Displays the MessageBox.
				result = MessageBox.Show(message, caption, buttons);

				TbFirmwareHex.BackColor=Color.Red;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");

				}

			LbFirmware.Text="Firmware: ";
			TbFirmwareHex.Text = System.Convert.ToString(firmware)+" ("+String.Format("{0:X}",firmware)+")";

			
			}
		#endregion

		#region readModule
		/// <summary>
		/// Reads register 0 and compares it with the one id this form expects. A match gets the
		/// normal background, and any other id is still shown but in red.
		/// </summary>
		private void readmodule()
			{
			CreateAndRegisterVariables100(0, 1);
			mDriver.UpdateItem(mStatusItem);
			long value = (long)m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);	
			if (value==1290)
				{
				string[] Tempmessage = this.Text.Split('(');
				LbModul.Text="Module id:";
				TbModulHexa.Text=System.Convert.ToString(value)+"("+String.Format("{0:X}",value)+")";
				toolTip1.SetToolTip(this.TbModulHexa, System.Convert.ToString(value)+"("+String.Format("{0:X}",value)+")");
				TbModulHexa.BackColor=SystemColors.Control;
				}
			else
				{
				TbModulHexa.Text=System.Convert.ToString(value)+"("+String.Format("{0:X}",value)+")";
				toolTip1.SetToolTip(this.TbModulHexa, System.Convert.ToString(value)+"("+String.Format("{0:X}",value)+")");
				TbModulHexa.BackColor=Color.Red;
				}
			}
		#endregion

		#region readAddress
		/// <summary>
		/// Reads registers 2 and 3 in one block. The module address is the low byte of register 3.
		/// Bit 8 of register 2 adds "(INIT)" and a yellow background. Otherwise the field turns red
		/// when the stored address differs from the address the form talks to.
		/// </summary>
		private void readaddress()
			{
			CreateAndRegisterVariables100(2,2);
			mDriver.UpdateItem(mStatusItem);
			long address = (long)m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			long register = (long)m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			readadresamodulu = System.Convert.ToInt32(register&255);	
			if ((address&256) >0)
				{
				TbAddress.Text=System.Convert.ToString(readadresamodulu)+" (INIT)";
				TbAddress.BackColor=Color.Yellow;
				} 
			else 
				{
				TbAddress.Text=System.Convert.ToString(readadresamodulu);
				TbAddress.BackColor=SystemColors.Control;
				if (readadresamodulu!=realadresamodulu)
					{
					TbAddress.BackColor=Color.Red;
					}
				}
			CbNewAddress.Text=System.Convert.ToString(readadresamodulu);
			}
		#endregion
		
		#region readBaudRate
		/// <summary>
		/// The baud rate code is the high byte of register 3. Example: 0x0D05 gives 13, which shows
		/// "9600". Codes outside 10–17 leave CbBaudrate unchanged.
		/// </summary>
		private void readbaudrate()
			{
			CreateAndRegisterVariables100(3,1);
			mDriver.UpdateItem(mStatusItem);
			value = (long)m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
			br = System.Convert.ToInt16((value&0xFF00)>>8);
			if (br==10){CbBaudrate.Text="1200";}
			if (br==11){CbBaudrate.Text="2400";}
			if (br==12){CbBaudrate.Text="4800";}
			if (br==13){CbBaudrate.Text="9600";}
			if (br==14){CbBaudrate.Text="19200";}
			if (br==15){CbBaudrate.Text="38400";}
			if (br==16){CbBaudrate.Text="57600";}
			if (br==17){CbBaudrate.Text="115200";}
			}
		#endregion

		#region readUserMode
		/// <summary>
		/// Sets the form size and control visibility from FormMain.programuser. Only "lite",
		/// "service" and "user" are handled, so any other value leaves the layout as it is. Only
		/// "service" shows the initialization group.
		/// </summary>
		private void readusermode()
			{
			if (FormMain.programuser=="lite")
				{
				ChangeFormSize(310, 515);
				LbBaudrate.Visible=false;
				CbBaudrate.Visible=false;
				GbInitialization.Visible=false;
				PbMinSize.Visible=false;	
				PbMaxSize.Visible=false;	
				}
			if (FormMain.programuser=="service")
				{
				ChangeFormSize(720, 640);
				LbBaudrate.Visible=true;
				CbBaudrate.Visible=true;
				GbInitialization.Visible=true;
				PbMinSize.Visible=true;	
				PbMaxSize.Visible=true;	
				}
			if (FormMain.programuser=="user")
				{
				ChangeFormSize(720, 515);
				LbBaudrate.Visible=true;
				CbBaudrate.Visible=true;
				PbMinSize.Visible=true;	
				PbMaxSize.Visible=true;	
				GbInitialization.Visible=false;
				}
			}
		#endregion
		
		#region readNastaveni
		/// <summary>
		/// allowwrite is held false around these reads as well, because this method also runs alone
		/// and not only from readsettings.
		/// </summary>
		private void readnastaveni()
			{
			allowwrite=false;
			
			presencemode();
			allowedmodes();
			
			readsunblind();
			
			allowwrite=true;
			}
		#endregion


		#region writeAllToEeprom
		/// <summary>
		/// The reading timer is stopped while the two writes run and started again only after the
		/// message box is closed.
		/// </summary>
		private void writealltoeeprom()
			{
			ReadingTimer.Enabled=false;
			// enable eeprom write (bit 0 on address 2)
			SetMaskValue(0x1, 0x1, 2);
			// write allso baudrate and moduladress (address 3)
			SetMaskValue(0x0, 0x0, 3);
			string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result;
			// Displays the MessageBox.
			result = MessageBox.Show(message, caption, buttons);
			ReadingTimer.Enabled=true;
			}
		#endregion
		#region FormFC010_Load
		/// <summary>
		/// realadresamodulu has to be set before readsettings, because every variable uses it as
		/// the Modbus station number. readusermode runs again inside readsettings.
		/// </summary>
		void FormFC010_Load(object sender, EventArgs e)
			{
			realadresamodulu=FormTransferChannel.adress;
			readusermode();
			readsettings();
			createresumedata();

			serialPort1=FormMain.calibratorport;
			ReadingTimer.Enabled=true;
			}
		#endregion
		#region FormFC010_FormClosed
		/// <summary>
		/// Removes this module's entries held by the transfer form and by Popis, keyed by channel
		/// and station address.
		/// </summary>
		void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
			{
			frmTransfer.BlockRemove(realadresamodulu);
			Popis popis = new Popis();
			popis.Remove(channel,realadresamodulu);
			}
		#endregion
		#region FormFC010_KeyDown
		/// <summary>
		/// F5 reloads all settings and refreshes both tab pages, F8 writes to EEPROM, F9 calls
		/// reset, and F1 opens help topic "400" from the help file in the startup folder.
		/// </summary>
		void FormFC010_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode==Keys.F5)
				{
				readsettings();
				tabControl1_SelectedIndexChanged(sender,e);
				tabControl2_SelectedIndexChanged(sender,e);
				}
			if (e.KeyCode==Keys.F8)
				{
				writealltoeeprom();
				}
			if (e.KeyCode==Keys.F9)
				{
				reset();
				}
			if (e.KeyCode==Keys.F1)
				{
				Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId, "400");
				}
			}
		#endregion

		#region FormFC010_Activated
		void FormFC010_Activated(object sender, EventArgs e)
			{
			if (this.WindowState == FormWindowState.Minimized)
				{
				Application.DoEvents();
				}
			}
		#endregion

		#region CbNewAdress_Enter
		/// <summary>
		/// Saves the current text so that invalid input in the other address handlers can be
		/// undone.
		/// </summary>
		void CbNewAdress_Enter(object sender, EventArgs e)
			{
			lastvalue=CbNewAddress.Text;
			}
		#endregion
		#region CbNewAdress_SelectedIndexChanged
		/// <summary>
		/// Accepts only 1–255. Out-of-range input such as "300" restores the saved text.
		/// Non-numeric text, or a number beyond Int16, makes Convert throw, and the catch restores
		/// it as well. A valid value goes into the low byte of register 3 and keeps the baud rate
		/// byte.
		/// </summary>
		void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
			{
			try
				{
				if (System.Convert.ToInt16(CbNewAddress.Text)>255 || System.Convert.ToInt16(CbNewAddress.Text)<=0)
					{
					CbNewAddress.Text=lastvalue;
					}
				else
					{
					ushort temp = (ushort)System.Convert.ToInt16(CbNewAddress.Text);
					SetMaskValue(0xff, (long)temp, 3);
					lastvalue=CbNewAddress.Text;

					}
				}
			catch (Exception)
				{
				CbNewAddress.Text=lastvalue;
				}
			}

		#endregion

		#region CbNewAdress_KeyDown
		/// <summary>
		/// Runs the same check and write as the selection handler, but only when Enter is pressed.
		/// </summary>
		void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
			{
			if (e.KeyCode==Keys.Enter)
				{
				try
					{	
					if (System.Convert.ToInt16(CbNewAddress.Text)>255 || System.Convert.ToInt16(CbNewAddress.Text)<=0)
						{
						CbNewAddress.Text=lastvalue;
						}
					else
						{
						ushort temp = (ushort)System.Convert.ToInt16(CbNewAddress.Text);
						SetMaskValue(0xff, (long)temp, 3);
						lastvalue=CbNewAddress.Text;

						}
					}
				catch (Exception)
					{
					CbNewAddress.Text=lastvalue;
					}
				
				}
			}

		#endregion

		#region CbNewAdress_Leave
		/// <summary>
		/// Repeats the check and write on leave, so the register is written again even if the value
		/// has not changed.
		/// </summary>
		void CbNewAdress_Leave(object sender, EventArgs e)
			{
			try
				{
				if (System.Convert.ToInt16(CbNewAddress.Text)>255 || System.Convert.ToInt16(CbNewAddress.Text)<=0)
					{
					CbNewAddress.Text=lastvalue;
					}
				else
					{
					ushort temp = (ushort)System.Convert.ToInt16(CbNewAddress.Text);
					SetMaskValue(0xff, (long)temp, 3);
					lastvalue=CbNewAddress.Text;

					}
				}
			catch (Exception)
				{
				CbNewAddress.Text=lastvalue;
				}			
			}
		#endregion
		
		#region soubory pro volani z tempcontrolu
		/// <summary>
		/// Builds a 3×13 summary table and adds it to FormMain.FormResume. Row 0 holds the channel,
		/// address, form title and the column count "13". Row 1 holds the 13 signal names. Row 2 is
		/// left null here.
		/// </summary>
		private void createresumedata()
			{
			string[,] resume = new string[3,13];
			resume[0,0]=channel.ToString();
			resume[0,1]=realadresamodulu.ToString();
			resume[0,2]=this.Text;
			resume[0,3]="13";
			resume[1,0]="DI1";
			resume[1,1]="DI2";
			resume[1,2]="OUTHEAT";
			resume[1,3]="OUTCOOL";
			resume[1,4]="OUTFAN1";
			resume[1,5]="OUTFAN2";
			resume[1,6]="OUTFAN3";
			resume[1,7]="PIDOUTHEAT";
			resume[1,8]="PIDOUTCOOL";
			resume[1,9]="FANSPEED";
			resume[1,10]="UCCOMSTATE";
			resume[1,11]="ACTUALTEMP";
			resume[1,12]="ACTUALOUTTEMP";
			FormMain.FormResume.Add(resume);
			}

		#endregion
		#region WriteAllToEepromToolStripMenuItem_Click
		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
			{
			writealltoeeprom();		
			}
		#endregion
		#region CloseToolStripMenuItem_Click
		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
			{
			this.Close();
			}
		#endregion
		#region GraphToolStripMenuItem_Click
		private void graphToolStripMenuItem_Click(object sender, EventArgs e)
			{
			graph_demo.FormGraph graph = new graph_demo.FormGraph();
			graph.Show();
			}
		#endregion

		#region CreateRegisterFileToolStripMenuItem_Click
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
			{
			// The last argument is false for creating a register file and true for opening a
			// settings file in the same register-list form.
			FormRegisterList frm_register = new FormRegisterList(frmTransfer,LbModul.Text,realadresamodulu,channel, false);
			frm_register.Show();		
			}
		#endregion

		#region OpenSettingFileToolStripMenuItem_Click
		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
			{
			FormRegisterList frm_register = new FormRegisterList(frmTransfer,LbModul.Text,realadresamodulu,channel, true);
			frm_register.Show();		
			}
		#endregion

		#region RefreshToolStripMenuItem_Click
		/// <summary>
		/// Does the same as F5.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
			{
			readsettings();
			tabControl1_SelectedIndexChanged(sender,e);
			tabControl2_SelectedIndexChanged(sender,e);
			}
		#endregion


		}
	}
