/*
 * Event handlers for a device settings form. They turn combo box choices, typed numbers and button
 * clicks into masked register writes through SetMaskValue, whose calls pass a bit mask, a value
 * within those bits, and a register field or number. Most selection handlers write only while
 * allowwrite is true. The analog output and wait time boxes share lastvalue, which is saved on
 * Enter and restored when a typed value is rejected. The initialization and reset buttons pause
 * ReadingTimer, write a command bit to rstatus, and poll the status read back through mDriver
 * before resuming the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Threading;
using Caldelio;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	public partial class Form_id_F001_fw_0106 : Form
	{
		/// <summary>
		/// Each latched input uses one bit, here mask 2, in both rlatchstate and rlatchedenable.
		/// "Disable" clears only the enable bit and leaves the state bit as it was. "Log(0)" and
		/// "Log(1)" set the state bit to 0 or 1 and then set the enable bit. The zero button is
		/// enabled only while the input is enabled.
		/// </summary>
		void CbLDIState2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){			
				if (CbLDIState2.Text == "Disable"){
					SetMaskValue(2,0,rlatchedenable);
					BtZeroLDI2.Enabled = false;
				} 
				if (CbLDIState2.Text == "Log(0)"){
					SetMaskValue(2,0,rlatchstate);
					SetMaskValue(2,2,rlatchedenable);
					BtZeroLDI2.Enabled = true;
				} 
				if (CbLDIState2.Text == "Log(1)"){
					SetMaskValue(2,2,rlatchstate);
					SetMaskValue(2,2,rlatchedenable);
					BtZeroLDI2.Enabled = true;
				} 
			}					
		}
		/// <summary>
		/// Same scheme as input 2, using bit mask 4.
		/// </summary>
		void CbLDIState3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbLDIState3.Text == "Disable"){
					SetMaskValue(4,0,rlatchedenable);
					BtZeroLDI3.Enabled = false;
				} 
				if (CbLDIState3.Text == "Log(0)"){
					SetMaskValue(4,0,rlatchstate);
					SetMaskValue(4,4,rlatchedenable);
					BtZeroLDI3.Enabled = true;
				} 
				if (CbLDIState3.Text == "Log(1)"){
					SetMaskValue(4,4,rlatchstate);
					SetMaskValue(4,4,rlatchedenable);
					BtZeroLDI3.Enabled = true;
				} 
			}					
		}
		/// <summary>
		/// Same scheme as input 2, using bit mask 8.
		/// </summary>
		void CbLDIState4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){			
				if (CbLDIState4.Text == "Disable"){
					SetMaskValue(8,0,rlatchedenable);
					BtZeroLDI4.Enabled = false;
				} 
				if (CbLDIState4.Text == "Log(0)"){
					SetMaskValue(8,0,rlatchstate);
					SetMaskValue(8,8,rlatchedenable);
					BtZeroLDI4.Enabled = true;
				} 
				if (CbLDIState4.Text == "Log(1)"){
					SetMaskValue(8,8,rlatchstate);
					SetMaskValue(8,8,rlatchedenable);
					BtZeroLDI4.Enabled = true;
				} 
			}					
		}
		/// <summary>
		/// Writes the enable bit to 0 and then back to 1, so the device sees the bit change.
		/// Swapping the two calls would leave the input disabled. Inputs 2 to 4 below do the same
		/// with masks 2, 4 and 8.
		/// </summary>
		void BtZeroLDI1_Click(object sender, EventArgs e)
		{
			SetMaskValue(1,0,rlatchedenable);
			SetMaskValue(1,1,rlatchedenable);
		}
		void BtZeroLDI2_Click(object sender, EventArgs e)
		{
			SetMaskValue(2,0,rlatchedenable);
			SetMaskValue(2,2,rlatchedenable);
		}
		void BtZeroLDI3_Click(object sender, EventArgs e)
		{
			SetMaskValue(4,0,rlatchedenable);
			SetMaskValue(4,4,rlatchedenable);
		}
		void BtZeroLDI4_Click(object sender, EventArgs e)
		{
			SetMaskValue(8,0,rlatchedenable);
			SetMaskValue(8,8,rlatchedenable);
		}
		/// <summary>
		/// Saves the text on focus so that a rejected entry can be put back.
		/// </summary>
		void CbAO1_Enter(object sender, EventArgs e)
		{
			lastvalue = CbAO1.Text;
		}
		
		/// <summary>
		/// Only the Enter key commits. Other keys just edit the text. Parse failures are caught
		/// below. A negative number passes the &lt;= 10 test, but Convert.ToUInt16 then throws
		/// OverflowException, so it ends in the same message and rollback.
		/// </summary>
		void CbAO1_KeyDown(object sender, KeyEventArgs e)
		{
			try{
				if (e.KeyCode == Keys.Enter){
					if (Convert.ToDouble(CbAO1.Text) <= 10){
						Monitor.Enter(this);
						try{
						// Scales 0–10 to a count of 0–4095. For example, "5" gives 5 /
						// (10/4095/100000) = 204,750,000, which is rounded to a long and then
						// integer-divided by 100000 to give 2047. "10" gives 4095.
						longvalue = (Convert.ToInt64(Convert.ToDouble(CbAO1.Text) / ((double)10 / 4095 / 100000)) / 100000);
						// Mask 65535 replaces the whole 16-bit register with the count.
						SetMaskValue((long)(65535), Convert.ToUInt16(longvalue), rvalueofchannelAO1);
						lastvalue = CbAO1.Text;
					} finally{ Monitor.Exit(this); }
					}
					else{
						MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
						CbAO1.Text = lastvalue;
					}
				}
			}
			catch(Exception f){
				MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
				CbAO1.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Commits on focus loss without checking allowwrite. Otherwise it has the same checks and
		/// scaling as the Enter key path, so leaving the box after pressing Enter writes the same
		/// value again.
		/// </summary>
		void CbAO1_Leave(object sender, EventArgs e)
		{
			try{
				if (Convert.ToDouble(CbAO1.Text) <= 10){
					Monitor.Enter(this);
					try{
					longvalue = (Convert.ToInt64(Convert.ToDouble(CbAO1.Text) / ((double)10 / 4095 / 100000)) / 100000);
					SetMaskValue((long)(65535), Convert.ToUInt16(longvalue), rvalueofchannelAO1);
					lastvalue = CbAO1.Text;
					} finally{ Monitor.Exit(this); }
				}
				else{
					MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
					CbAO1.Text = lastvalue;
				}
			}
			catch(Exception ex){
				MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
				CbAO1.Text = lastvalue;
			}
		}
		
		void CbAO1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				try{
				if (Convert.ToDouble(CbAO1.Text) <= 10){
					// The lock on this covers the shared longvalue field and the write.
					// Monitor.Exit in the finally releases it even when the conversion throws.
					Monitor.Enter(this);
					try{
					longvalue = (Convert.ToInt64(Convert.ToDouble(CbAO1.Text) / ((double)10 / 4095 / 100000)) / 100000);
					SetMaskValue((long)(65535), Convert.ToUInt16(longvalue), rvalueofchannelAO1);
					lastvalue = CbAO1.Text;
					} finally{ Monitor.Exit(this); }
				}
				else{
					MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
					CbAO1.Text = lastvalue;
				}
			}
			catch(Exception ex){
				MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
				CbAO1.Text = lastvalue;
			}
				
			}
		}
		
		/// <summary>
		/// Analog output 2 repeats the output 1 handlers, but writes rvalueofchannelAO2. lastvalue
		/// is shared by every box, so it holds whatever box was entered last.
		/// </summary>
		void CbAO2_Enter(object sender, EventArgs e)
		{
			lastvalue = CbAO2.Text;
		}
		
		void CbAO2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				try{
					if (Convert.ToDouble(CbAO2.Text) <= 10){
						Monitor.Enter(this);
						try{
						longvalue = (Convert.ToInt64(Convert.ToDouble(CbAO2.Text) / ((double)10 / 4095 / 100000)) / 100000);
						SetMaskValue((long)(65535), Convert.ToUInt16(longvalue), rvalueofchannelAO2);
						lastvalue = CbAO2.Text;
						} finally{ Monitor.Exit(this); }
					}
					else{
						MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
						CbAO2.Text = lastvalue;
					}
				}
				catch(Exception ex){
					MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
					CbAO2.Text = lastvalue;
				}
					
			}
		}
		
		/// <summary>
		/// Commits on focus loss, the same way as CbAO1_Leave.
		/// </summary>
		void CbAO2_Leave(object sender, EventArgs e)
		{
			try{
				if (Convert.ToDouble(CbAO2.Text) <= 10){
					Monitor.Enter(this);
					try{
					longvalue = (Convert.ToInt64(Convert.ToDouble(CbAO2.Text) / ((double)10 / 4095 / 100000)) / 100000);
					SetMaskValue((long)(65535), Convert.ToUInt16(longvalue), rvalueofchannelAO2);
					lastvalue = CbAO2.Text;
					} finally{ Monitor.Exit(this); }
				}
				else{
					MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
					CbAO2.Text = lastvalue;
				}
			}
			catch(Exception ex){
				MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
				CbAO2.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Enter key commit for output 2. Invalid, negative or out-of-range text shows the message
		/// and restores lastvalue.
		/// </summary>
		void CbAO2_KeyDown(object sender, KeyEventArgs e)
		{
			try{
				if (e.KeyCode == Keys.Enter){
					if (Convert.ToDouble(CbAO2.Text) <= 10){
						Monitor.Enter(this);
						try{
						longvalue = (Convert.ToInt64(Convert.ToDouble(CbAO2.Text) / ((double)10 / 4095 / 100000)) / 100000);
						SetMaskValue((long)(65535), Convert.ToUInt16(longvalue), rvalueofchannelAO2);
						lastvalue = CbAO2.Text;
						} finally{ Monitor.Exit(this); }
					}
					else{
						MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
						CbAO2.Text = lastvalue;
					}
				}
			}
			catch(Exception f){
				MessageBox.Show("Only number (0-10)","Only number (0-10)", MessageBoxButtons.OK);
				CbAO2.Text = lastvalue;
			}
		}
		
		void BtWritealleeprom_Click(object sender, EventArgs e)
		{
			Writealltoeeprom();
		}
		
		/// <summary>
		/// The button stays hidden until the sequence ends. It writes bit 16 to rstatus, then
		/// re-registers the status variable and has mDriver update mStatusItem, so mStatus holds a
		/// fresh device reading.
		/// </summary>
		void BtInitialization_Click(object sender, EventArgs e)
		{
			ReadingTimer.Enabled = false;
			BtInitialization.Visible = false;
			TbInfo.Text = "";
			SetMaskValue((long)16,16,rstatus);
			CreateAndRegisterVariable(rstatus);
			mDriver.UpdateItem(mStatusItem);
			ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes statusattributes;
			doublevalue = mStatus.GetInt64(ValueSelection.Actual, out statusattributes, ValueTransformation.Manager);
			// Bit 0x0400 of the status read back must be set before the settings are read and
			// Kalibruj runs. Otherwise only the two warnings are shown.
			if ((Convert.ToInt32(doublevalue)&0x0400)>0){
				Readsettings();
				TbInfo.AppendText("Initialization eeprom: OK!"+"\r\n");
				Kalibruj();
			}
			else{
				TbInfo.AppendText("Must set init mode!"+"\r\n");
				TbInfo.AppendText("Calibration break!"+"\r\n");
			}
			// The timer is switched back on and the settings are reread in both branches. DoEvents
			// lets the text box repaint before "Finish!" is appended.
			ReadingTimer.Enabled = true;
			Readsettings();
			System.Windows.Forms.Application.DoEvents();
			TbInfo.AppendText("Finish!"+"\r\n");
			BtInitialization.Visible = true;

		}
		
		/// <summary>
		/// Maps the baud rate text to a device code from 0x0A (1200) to 0x11 (115200) and writes it
		/// as the full 16-bit register. Text that is not in the list leaves br unchanged, so its
		/// previous code is written again.
		/// </summary>
		void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbBaudrate.Text == "1200"){br = 0x0A;}
				if (CbBaudrate.Text == "2400"){br = 0x0B;}
				if (CbBaudrate.Text == "4800"){br = 0x0C;}
				if (CbBaudrate.Text == "9600"){br = 0x0D;}
				if (CbBaudrate.Text == "19200"){br = 0x0E;}
				if (CbBaudrate.Text == "38400"){br = 0x0F;}
				if (CbBaudrate.Text == "57600"){br = 0x10;}
				if (CbBaudrate.Text == "115200"){br = 0x11;}
				SetMaskValue((long)(65535), (ushort)br, rbaudrate);
				// Sets the box back to the normal window color after a write.
				CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}
		}
		
		/// <summary>
		/// Each relay uses one bit in rrelaycom and one in rrelaystate, here 0x01. "None" clears
		/// only the rrelaycom bit and leaves the state bit as it was. "Relay On" and "Relay Off"
		/// set the rrelaycom bit, then set or clear the state bit.
		/// </summary>
		void CbOffllineActDO1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbOffllineActDO1.Text == "None"){
					SetMaskValue((long)(01), 0, rrelaycom);
				}
				if(CbOffllineActDO1.Text == "Relay On"){
					SetMaskValue((long)(01), 1, rrelaycom);
					SetMaskValue((long)(01), 1, rrelaystate);
				}
				if(CbOffllineActDO1.Text == "Relay Off"){
					SetMaskValue((long)(01), 1, rrelaycom);
					SetMaskValue((long)(01), 0, rrelaystate);
				}
			}
		}
		
		/// <summary>
		/// Same scheme as relay 1, using bit 0x02.
		/// </summary>
		void CbOffllineActDO2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbOffllineActDO2.Text == "None"){
					SetMaskValue((long)(02), 0, rrelaycom);
				}
				if(CbOffllineActDO2.Text == "Relay On"){
					SetMaskValue((long)(02), 2, rrelaycom);
					SetMaskValue((long)(02), 2, rrelaystate);
				}
				if(CbOffllineActDO2.Text == "Relay Off"){
					SetMaskValue((long)(02), 2, rrelaycom);
					SetMaskValue((long)(02), 0, rrelaystate);
				}
			}
		}
		
		/// <summary>
		/// Same scheme, using bit 0x04.
		/// </summary>
		void CbOffllineActDO3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbOffllineActDO3.Text == "None"){
					SetMaskValue((long)(04), 0, rrelaycom);
				}
				if(CbOffllineActDO3.Text == "Relay On"){
					SetMaskValue((long)(04), 4, rrelaycom);
					SetMaskValue((long)(04), 4, rrelaystate);
				}
				if(CbOffllineActDO3.Text == "Relay Off"){
					SetMaskValue((long)(04), 4, rrelaycom);
					SetMaskValue((long)(04), 0, rrelaystate);
				}
			}
		}
		
		/// <summary>
		/// Same scheme, using bit 0x08.
		/// </summary>
		void CbOffllineActDO4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbOffllineActDO4.Text == "None"){
					SetMaskValue((long)(0x0008), 0, rrelaycom);
				}
				if(CbOffllineActDO4.Text == "Relay On"){
					SetMaskValue((long)(0x0008), 8, rrelaycom);
					SetMaskValue((long)(0x0008), 8, rrelaystate);
				}
				if(CbOffllineActDO4.Text == "Relay Off"){
					SetMaskValue((long)(0x0008), 8, rrelaycom);
					SetMaskValue((long)(0x0008), 0, rrelaystate);
				}
			}
		}
		
		/// <summary>
		/// Same scheme, using bit 0x10.
		/// </summary>
		void CbOffllineActDO5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbOffllineActDO5.Text == "None"){
					SetMaskValue((long)(0x0010), 0, rrelaycom);
				}
				if(CbOffllineActDO5.Text == "Relay On"){
					SetMaskValue((long)(0x0010), 16, rrelaycom);
					SetMaskValue((long)(0x0010), 16, rrelaystate);
				}
				if(CbOffllineActDO5.Text == "Relay Off"){
					SetMaskValue((long)(0x0010), 16, rrelaycom);
					SetMaskValue((long)(0x0010), 0, rrelaystate);
				}
			}
		}
		
		/// <summary>
		/// Same scheme, using bit 0x20.
		/// </summary>
		void CbOffllineActDO6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbOffllineActDO6.Text == "None"){
					SetMaskValue((long)(0x0020), 0, rrelaycom);
				}
				if(CbOffllineActDO6.Text == "Relay On"){
					SetMaskValue((long)(0x0020), 32, rrelaycom);
					SetMaskValue((long)(0x0020), 32, rrelaystate);
				}
				if(CbOffllineActDO6.Text == "Relay Off"){
					SetMaskValue((long)(0x0020), 32, rrelaycom);
					SetMaskValue((long)(0x0020), 0, rrelaystate);
				}
			}
		}
		
		/// <summary>
		/// Same scheme, using bit 0x40.
		/// </summary>
		void CbOffllineActDO7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbOffllineActDO7.Text == "None"){
					SetMaskValue((long)(0x0040), 0, rrelaycom);
				}
				if(CbOffllineActDO7.Text == "Relay On"){
					SetMaskValue((long)(0x0040), 64, rrelaycom);
					SetMaskValue((long)(0x0040), 64, rrelaystate);
				}
				if(CbOffllineActDO7.Text == "Relay Off"){
					SetMaskValue((long)(0x0040), 64, rrelaycom);
					SetMaskValue((long)(0x0040), 0, rrelaystate);
				}
			}
		}
		
		/// <summary>
		/// Same scheme as the offline actions, but it addresses registers 1108 (enable bit) and
		/// 1109 (on/off bit) by number. Relays 1 to 7 use bits 0x01 to 0x40.
		/// </summary>
		void CbStartActDO1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbStartActDO1.Text == "None"){
					SetMaskValue((long)(0x0001), 0, 1108);
				}
				if(CbStartActDO1.Text == "Relay On"){
					SetMaskValue((long)(0x0001), 1, 1108);
					SetMaskValue((long)(0x0001), 1, 1109);
				}
				if(CbStartActDO1.Text == "Relay Off"){
					SetMaskValue((long)(0x0001), 1, 1108);
					SetMaskValue((long)(0x0001), 0, 1109);
				}
			}
		}
		
		/// <summary>
		/// Relay 2 start action, using bit 0x02 in registers 1108 and 1109.
		/// </summary>
		void CbStartActDO2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbStartActDO2.Text == "None"){
					SetMaskValue((long)(0x0002), 0, 1108);
				}
				if(CbStartActDO2.Text == "Relay On"){
					SetMaskValue((long)(0x0002), 2, 1108);
					SetMaskValue((long)(0x0002), 2, 1109);
				}
				if(CbStartActDO2.Text == "Relay Off"){
					SetMaskValue((long)(0x0002), 2, 1108);
					SetMaskValue((long)(0x0002), 0, 1109);
				}
			}
		}
		
		/// <summary>
		/// Relay 3 start action, using bit 0x04.
		/// </summary>
		void CbStartActDO3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbStartActDO3.Text == "None"){
					SetMaskValue((long)(0x0004), 0, 1108);
				}
				if(CbStartActDO3.Text == "Relay On"){
					SetMaskValue((long)(0x0004), 4, 1108);
					SetMaskValue((long)(0x0004), 4, 1109);
				}
				if(CbStartActDO3.Text == "Relay Off"){
					SetMaskValue((long)(0x0004), 4, 1108);
					SetMaskValue((long)(0x0004), 0, 1109);
				}
			}
		}
		
		/// <summary>
		/// Relay 4 start action, using bit 0x08.
		/// </summary>
		void CbStartActDO4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbStartActDO4.Text == "None"){
					SetMaskValue((long)(0x0008), 0, 1108);
				}
				if(CbStartActDO4.Text == "Relay On"){
					SetMaskValue((long)(0x0008), 8, 1108);
					SetMaskValue((long)(0x0008), 8, 1109);
				}
				if(CbStartActDO4.Text == "Relay Off"){
					SetMaskValue((long)(0x0008), 8, 1108);
					SetMaskValue((long)(0x0008), 0, 1109);
				}
			}
		}
		
		/// <summary>
		/// Relay 5 start action, using bit 0x10.
		/// </summary>
		void CbStartActDO5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbStartActDO5.Text == "None"){
					SetMaskValue((long)(0x0010), 0, 1108);
				}
				if(CbStartActDO5.Text == "Relay On"){
					SetMaskValue((long)(0x0010), 16, 1108);
					SetMaskValue((long)(0x0010), 16, 1109);
				}
				if(CbStartActDO5.Text == "Relay Off"){
					SetMaskValue((long)(0x0010), 16, 1108);
					SetMaskValue((long)(0x0010), 0, 1109);
				}
			}
		}
		
		/// <summary>
		/// Relay 6 start action, using bit 0x20.
		/// </summary>
		void CbStartActDO6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbStartActDO6.Text == "None"){
					SetMaskValue((long)(0x0020), 0, 1108);
				}
				if(CbStartActDO6.Text == "Relay On"){
					SetMaskValue((long)(0x0020), 32, 1108);
					SetMaskValue((long)(0x0020), 32, 1109);
				}
				if(CbStartActDO6.Text == "Relay Off"){
					SetMaskValue((long)(0x0020), 32, 1108);
					SetMaskValue((long)(0x0020), 0, 1109);
				}
			}
		}
		
		/// <summary>
		/// Relay 7 start action, using bit 0x40.
		/// </summary>
		void CbStartActDO7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if(CbStartActDO7.Text == "None"){
					SetMaskValue((long)(0x0040), 0, 1108);
				}
				if(CbStartActDO7.Text == "Relay On"){
					SetMaskValue((long)(0x0040), 64, 1108);
					SetMaskValue((long)(0x0040), 64, 1109);
				}
				if(CbStartActDO7.Text == "Relay Off"){
					SetMaskValue((long)(0x0040), 64, 1108);
					SetMaskValue((long)(0x0040), 0, 1109);
				}
			}
		}
		
		/// <summary>
		/// Saves the wait time text so a rejected entry can be put back.
		/// </summary>
		void CbWaitTime_Enter(object sender, EventArgs e)
		{
			lastvalue = CbWaitTime.Text;
		}
		
		/// <summary>
		/// Accepts whole numbers up to 255 and writes them as the full register 1107. Text such as
		/// "2.5" passes the double check, but Convert.ToInt64 on the string throws, and a negative
		/// value fails Convert.ToUInt16. Both cases restore lastvalue silently, without a message
		/// box.
		/// </summary>
		void CbWaitTime_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter){
				try{
					if (Convert.ToDouble(CbWaitTime.Text) <= 255){
						long value = Convert.ToInt64(CbWaitTime.Text);
						SetMaskValue((long)(65535), Convert.ToUInt16(value), (int)(1107));
					}else
					{
						CbWaitTime.Text = lastvalue;
					}
				}
				catch (Exception f){
					CbWaitTime.Text = lastvalue;
				}	
			}
		}
		
		/// <summary>
		/// The focus loss path uses the same checks and write as the Enter key handler.
		/// </summary>
		void CbWaitTime_Leave(object sender, EventArgs e)
		{
			try{
				if (Convert.ToDouble(CbWaitTime.Text) <= 255){
					long value = Convert.ToInt64(CbWaitTime.Text);
					SetMaskValue((long)(65535), Convert.ToUInt16(value), (int)(1107));
				}
				else{
					CbWaitTime.Text = lastvalue;
				}
			}
			catch (Exception ex){
				CbWaitTime.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Writes on selection the same way, and it runs whether or not allowwrite is set.
		/// </summary>
		void CbWaitTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			try{
				if (Convert.ToDouble(CbWaitTime.Text) <= 255){
					long value = Convert.ToInt64(CbWaitTime.Text);
					SetMaskValue((long)(65535), Convert.ToUInt16(value), (int)(1107));
				}
				else{
					CbWaitTime.Text = lastvalue;
				}
			}
			catch (Exception ex){
				CbWaitTime.Text = lastvalue;
			}
		}
		
		/// <summary>
		/// Inputs 5 and 6 use register 3 by number for their enable bit. The clear-then-set order
		/// makes the same bit change as the zero buttons for inputs 1 to 4.
		/// </summary>
		void BtZeroLDI5_Click(object sender, EventArgs e)
		{
			SetMaskValue((long)(0x0010), 0, 3);
			SetMaskValue((long)(0x0010), 16, 3);
		}
		
		void BtZeroLDI6_Click(object sender, EventArgs e)
		{
			SetMaskValue((long)(0x0020), 0, 3);
			SetMaskValue((long)(0x0020), 32, 3);
		}
		
		/// <summary>
		/// Same Disable / Log(0) / Log(1) scheme as the other inputs, with bit 0x10. The state bit
		/// goes to rlatchstate and the enable bit to register 3.
		/// </summary>
		void CbLDIState5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbLDIState5.Text == "Disable"){
					SetMaskValue((long)(0x0010),0, 3);
					BtZeroLDI5.Enabled = false;
				}
				if (CbLDIState5.Text == "Log(0)"){
					SetMaskValue((long)(0x0010), 0, rlatchstate);
					SetMaskValue((long)(0x0010),16, 3);
					BtZeroLDI5.Enabled = true;
				}
				if (CbLDIState5.Text == "Log(1)"){
					SetMaskValue((long)(0x0010), 16, rlatchstate);
					SetMaskValue((long)(0x0010), 16, 3);
					BtZeroLDI5.Enabled = true;
				}
			}
		}
		
		/// <summary>
		/// Same scheme, using bit 0x20.
		/// </summary>
		void CbLDIState6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite){
				if (CbLDIState6.Text == "Disable"){
					SetMaskValue((long)(0x0020), 0, 3);
					BtZeroLDI6.Enabled = false;
				}
				if (CbLDIState6.Text == "Log(0)"){
					SetMaskValue((long)(0x0020), 0, rlatchstate);
					SetMaskValue((long)(0x0020), 32, 3);
					BtZeroLDI6.Enabled = true;
				}
				if (CbLDIState6.Text == "Log(1)"){
					SetMaskValue((long)(0x0020), 32, rlatchstate);
					SetMaskValue((long)(0x0020), 32, 3);
					BtZeroLDI6.Enabled = true;
				}
			}
		}

		void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			reset();
		}
		
		/// <summary>
		/// Writes bit 2 of rstatus, then polls the status up to three times. Each poll re-registers
		/// the status variable and updates mStatusItem through mDriver before reading
		/// m100Variables[0]. Each failed poll sleeps 100 ms on the UI thread, so a failed reset
		/// blocks the form for about 300 ms before the error message.
		/// </summary>
		void reset()
		{
			ReadingTimer.Enabled = false;
			SetMaskValue((long)(02),02,rstatus);
			bool resetok = false;
			for (int i = 0; i < 3; i++)
			{
				CreateAndRegisterVariables(rstatus,1);
				mDriver.UpdateItem(mStatusItem);
				long value = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Manager);
				// When status bit 0x2000 is set, 1 is written to the low four bits of rswreset and
				// polling stops.
				if ((value & 0x2000)>0){
					SetMaskValue((long)(0x000F), 0x0001, rswreset);
					MessageBox.Show("SW reset OK!", "SW reset", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					resetok = true;
					break;
				}
				Thread.Sleep(100);
			}
			if (!resetok){
				MessageBox.Show("Reset error!","Reset error!", MessageBoxButtons.OK);
			}
			// The timer is re-enabled on both the success and failure paths.
			ReadingTimer.Enabled = true;
		}
		
		/// <summary>
		/// Only unchecks the four range check boxes. It writes nothing to the device.
		/// </summary>
		void BtAbortInitialzitation_Click(object sender, EventArgs e)
		{
			Chb1600Ohm.Checked = false;
			Chb5000Ohm.Checked = false;
			Chb10V.Checked = false;
			Chb20mA.Checked = false;
		}

		/// <summary>
		/// Disposes the designer's component container, if one exists, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
