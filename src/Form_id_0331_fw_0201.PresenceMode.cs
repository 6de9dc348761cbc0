using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0331_fw_0201
    {

        private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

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

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
        
            // Remembers the text on entry so an invalid edit can be rolled back.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
        
            if(e.KeyCode == Keys.Enter)
            {
                try
                {

                    // Accepts addresses 1..255 only; out-of-range or non-numeric input (which
                    // makes Convert throw) restores the previous text from lastvalue. For example,
                    // "300" reverts and "12" is written into the low byte (mask 0x00FF) of group
                    // 3.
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

        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while settings are being loaded, so filling the list does not trigger a
            // write.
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

    private void btoutheat_Click(object sender, EventArgs e)
    {
      // Each relay button sends a single bit: heat 0x1, cool 0x2, fan1 0x4, fan2 0x8, fan3 0x10.
      SetRelayValue(0x1);
    }

    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      //temp tab
      if (tabControl1.SelectedIndex == 3) temperature();

      //outpust tab
      if (tabControl1.SelectedIndex == 5)
      {
        // allowwrite is held false while the controls are filled from the controller, and set true
        // only after the load returns.
        allowwrite = false;
        outputs();
        allowwrite = true;
      }

      //special mode tab
      if (tabControl1.SelectedIndex == 0)
      {
        allowwrite = false;
        presencemode();
        // The three loaders run in this order while allowwrite stays false.
        allowedmodes();
        setmodes();
        allowwrite = true;  
      }

      //regulator tab
      if (tabControl1.SelectedIndex == 2)
      {
        allowwrite = false;
        regulatorsett();
        allowwrite = true;
      }

      //HW SETTING TAB //serialport
      if (tabControl1.SelectedIndex == 6)
      {
        allowwrite = false;
        serialport();
        allowwrite = true;
      }

      //CLIENT TAB
      if (tabControl1.SelectedIndex == 4)
      {
        allowwrite = false;
        inputss();
        allowwrite = true;
      }

      //operation mode
      if (tabControl1.SelectedIndex == 1)
      {
        allowwrite = false;
        allowedoperationsmodes();
        allowwrite = true;  
      }
    }

    private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Each sub-tab reloads only its own part, with allowwrite cleared during the load.
      if (tabControl2.SelectedIndex == 0)
      {
        allowwrite = false;
        allowedmodes();
        allowwrite = true;  
      }
      
      if (tabControl2.SelectedIndex == 1)
      {
        allowwrite = false;
        setmodes();
        allowwrite = true;  
      }
      
    }

        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true)
                    SetMaskValue(0x0008, 0x0008, 45);
                else
                    SetMaskValue(0x0008, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true)
                    SetMaskValue(0x0001, 0x0001, 45);
                else
                    SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true)
                    SetMaskValue(0x0001, 0x0001, 45);
                else
                    SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true)
                    SetMaskValue(0x0004, 0x0004, 45);
                else
                    SetMaskValue(0x0004, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true)
                    SetMaskValue(0x0004, 0x0004, 45);
                else
                    SetMaskValue(0x0004, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true)
                    SetMaskValue(0x0002, 0x0002, 45);
                else
                    SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true)
                    SetMaskValue(0x0010, 0x0010, 45);
                else
                    SetMaskValue(0x0010, 0x0000, 45);
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true)
                    SetMaskValue(0x0002, 0x0002, 45);
                else
                    SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                    SetMaskValue(0xFFFF, 0x8008, 22);
            }
        }

        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                    SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                    SetMaskValue(0xFFFF, 0x8001, 22);
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                    SetMaskValue(0xFFFF, 0x8004, 22);
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                    SetMaskValue(0xFFFFF, 0x8004, 22);
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                    SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                    SetMaskValue(0xFFFF, 0x8010, 22);
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                    SetMaskValue(0xFFFF, 0x8002, 22);
            }
        }

        private void writealltoeeprom()
        {
            // Polling is paused so the timer's reads do not interleave with the status checks
            // below; it is re-enabled only on the failure path.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x00000001, 0x00000001, 2);
            
            for(int i=0; i<3; i++)
            {
                // Registers a fresh variable set each attempt so UpdateItem reads the current
                // status word rather than a stale value.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.VendorValue, out attributes, ValueTransformation.Normal);


                if((longvalue&0x00000200) > 0)
                {
                    // Clears mask group 3 after a confirmed write; the new address and baudrate
                    // only take effect after the controller reboots.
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

            string failMessage = "Cannot write to EEPROM!";
            string failCaption = "Writing to EEPROM finished";
                    
            MessageBoxButtons failButtons = MessageBoxButtons.OK;
            DialogResult failResult;

            failResult = MessageBox.Show(failMessage, failCaption, failButtons);

            ReadingTimer.Enabled = true;

            
        }
    }
}
