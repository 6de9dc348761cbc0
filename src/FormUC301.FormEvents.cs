/*
 * Event handlers and helpers of a controller settings form that works through mDriver and
 * ReadingTimer. On load it takes the module address, adapts the visible controls to the user mode,
 * reads settings, adds its variables to FormMain.FormResume and starts ReadingTimer. On closing it
 * removes that address from the transfer block and from Popis. The allowwrite flag stops the
 * address combo box from writing while settings are loaded by code. F5, F8, F9 and F1 refresh the
 * form, write to EEPROM, reset and open help.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Data;
using Display_V2;

namespace Caldelio
{
	public partial class FormUC301 : Form
	{
		/// <summary>
		/// Three modes are handled: lite shrinks the form and hides the baud rate, initialization
		/// and size buttons, service shows everything at the largest size, and user shows all but
		/// initialization; any other value leaves the controls unchanged.
		/// </summary>
		private void readusermode()
		{
			if (FormMain.programuser == "lite")
			{
				ChangeFormSize(310, 515);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }

			if (FormMain.programuser == "service")
			{
				ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }

        }

		private void readnastaveni()
		{
			// Cleared while presencemode and allowedmodes run, so handlers that check allowwrite,
			// such as CbNewAdress_SelectedIndexChanged, do not write.
			allowwrite = false;
			presencemode();
			allowedmodes();
			allowwrite = true;
		}

		private void writealltoeeprom()
		{
			// Polling is stopped so timer reads do not run between the write command and the
			// status checks below.
			ReadingTimer.Enabled = false;
			SetMaskValue(0x00000001, 0x00000001, 2);
			
			// Checks the status up to three times, 100 ms apart, so the controller gets about 300
			// ms before the failure message is shown.
			for(int i=0; i<3; i++)
			{
				CreateAndRegisterVariables100(2, 1);
				mDriver.UpdateItem(mStatusItem);
				longvalue = m100Variables[0].GetInt64(ValueSelection.VendorValue, out attributes, ValueTransformation.Normal);


				// Bit 0x200 of the status value marks the EEPROM write as finished.
				if((longvalue&0x00000200) > 0)
				{
					SetMaskValue(0x0000, 0x0000, 3);
					string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
					string caption = "Writing to EEPROM finished";
					
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
				
					return;
				}
				Thread.Sleep(100);
			}			

			string errorMessage = "Cannot write to EEPROM!";
			string errorCaption = "Writing to EEPROM finished";
					
			MessageBoxButtons errorButtons = MessageBoxButtons.OK;
			DialogResult errorResult;

			errorResult = MessageBox.Show(errorMessage, errorCaption, errorButtons);

			// Restarts polling after the failure message.
			ReadingTimer.Enabled = true;

			
		}


		
	    private void FormUC230_Activated(object sender, EventArgs e)
	    {
	        //when form is minimized, give CPU rest
        	if (this.WindowState == FormWindowState.Minimized)
        	{
        		Application.DoEvents();
        	}
        }
        


		/// <summary>
		/// Unregisters this module's address for the current channel so it is no longer handled
		/// once the form closes.
		/// </summary>
		private void FormUC230_FormClosing(object sender, FormClosingEventArgs e)
		{
			frmTransfer.BlockRemove(realadresamoduluUC230);

			Popis popis = new Popis();
			popis.Remove(channel, realadresamoduluUC230);
		}

		private void FormUC230_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				// Re-reading settings and re-running both tab selection handlers refreshes the
				// values on the visible tab pages.
				readsettings();
				tabControl1_SelectedIndexChanged(sender, e);
				tabControl2_SelectedIndexChanged(sender, e);
			}

			if (e.KeyCode == Keys.F8)
			{
				writealltoeeprom();
			}

			if (e.KeyCode == Keys.F9)
			{
				reset();
			}

			if (e.KeyCode == Keys.F1)
			{									
				Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");									
			}

		}

		private void FormUC230_Load(object sender, EventArgs e)
		{
			// The address must be set first because readsettings and createresumedata use
			// realadresamoduluUC230.
			realadresamoduluUC230 = FormTransferChannel.adress;
			
			readusermode();

			readsettings();
			
			tabControl1_SelectedIndexChanged(sender, e);

			createresumedata();

            serialPort1 = FormMain.calibratorport;

            // The timer starts last, after serialPort1 is assigned.
            ReadingTimer.Enabled = true;


        }

		/* address */
		private void CbNewAdress_Enter(object sender, EventArgs e)
		{
		
			// Kept so that invalid text can be restored.
			lastvalue = CbNewAddress.Text;
		}

		private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
		{
		
			if(e.KeyCode == Keys.Enter)
			{
				try
				{

					// Only addresses 1 to 255 are accepted: "300" is put back to lastvalue, and
					// non-numeric text or a value beyond Int16 makes Convert throw, which is
					// caught and also restores lastvalue. A valid "12" is passed as
					// SetMaskValue(0x00FF, 12, 3).
					if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) < 1))
					{
						CbNewAddress.Text = lastvalue;
					}
					else
					{
						UInt16 temp = Convert.ToUInt16(CbNewAddress.Text);
						SetMaskValue(0x00FF, temp, 3);
						lastvalue = CbNewAddress.Text;
					}
				}
				catch (Exception)
				{
					CbNewAddress.Text = lastvalue;
				}

			}
		}

		/// <summary>
		/// Leaving the box applies the same check and write as pressing Enter.
		/// </summary>
		private void CbNewAddress_Leave(object sender, EventArgs e)
		{
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) < 1))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 temp = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, temp, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch  (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
		}

		private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips writing when the selection was changed by code during loading.
			if(allowwrite == true)
			{
                try
					{
						if( (Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) < 1))
						{
							CbNewAddress.Text = lastvalue;
						}
						else
						{
							UInt16 temp = Convert.ToUInt16(CbNewAddress.Text);
							SetMaskValue(0x00FF, temp, 3);
							lastvalue = CbNewAddress.Text;
						}
					}
					catch(Exception)
					{
						CbNewAddress.Text = lastvalue;
					}
			}
		}

		private void createresumedata()
		{
			// Row 0 holds the channel, module address, window title and the count "8"; row 1 holds
			// the variable names.
			string[,] variablepole = new string[3,8];
			variablepole[0,0] = channel.ToString();
			variablepole[0,1] = realadresamoduluUC230.ToString();
			variablepole[0,2] = this.Text;
			variablepole[0,3] = "8";
	       
            variablepole[1,0] = "DI1";
			variablepole[1,1] = "DI2";
			variablepole[1,2] = "OUTHEAT";
			variablepole[1,3] = "PIDOUTHEAT";
			variablepole[1,4] = "PIDOUTCOOL";
			variablepole[1,5] = "ACTUALTEMP";
			variablepole[1,6] = "ACTUALOUTTEMP";
			

            FormMain.FormResume.Add(variablepole);
		}

		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			writealltoeeprom();
		}

		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void graphToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each click opens a new, separate graph window.
			graph_demo.FormGraph graphform = new graph_demo.FormGraph();		
			graphform.Show();
		}
		
	}	

}
