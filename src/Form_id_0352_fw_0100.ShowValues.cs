/*
 * Reads device registers and shows them on the form's tabs. Each reader calls
 * CreateAndRegisterVariables100(first, count) to bind m100Variables to a run of consecutive
 * registers, refreshes them with mDriver.UpdateItem(mStatusItem), then decodes entries by index:
 * signed hundredths for temperatures and bit flags for modes and options. Every call rebinds the
 * list, so index 0 means a different register after each registration. The tab handlers pick the
 * reader for the page shown and clear allowwrite around it, so control changes made during a load
 * are not written back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

namespace Caldelio
{
    public partial class Form_id_0352_fw_0100 : Form
    {
        /// <summary>
        /// Setting MinimumSize, MaximumSize and Size to the same value locks the form at that size.
        /// The width adds FormMain.BorderWidth to the requested client width; the height is used as
        /// given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        private void iniceprom()
        {
            // Mask 1 with value 1 sets bit 0x0001 of register 2, whereas BtInitialization_Click
            // uses bit 0x0010 of the same register.
            SetMaskValue(1L, 1, 2);
        }
        //--------------------------------------------------------------------------------------------
        //function to get selected settings value
        //--------------------------------------------------------------------------------------------
        private void temperature()

        {            
            
            //---- Read main usersettings Temperature
        
            CreateAndRegisterVariables100(11, 9);

            // Registration is always followed by UpdateItem before any entry is read, and every
            // reader below repeats this order.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            // Every value in this block is read from variables 11 to 19 that were just registered.
            // The (Int16) cast restores the sign of the 16-bit register, and the value is in
            // hundredths, so 2150 becomes 21.50.
            Int64 rawTempCorrection = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Index 0 is register 11, and indexes 3 to 8 below are registers 14 to 19. Registers
            // 12 and 13 are registered but not shown. Division is by the double 100, so -50 shows
            // as -0.50, and {0:F2} writes two decimals with the current culture's separator.
            double tempCorrection = Convert.ToDouble(rawTempCorrection) / 100;
           
            // Temperature correction
          
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);

            // Day Heating Temp;
            Int64 rawDayHeating = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
           double dayHeating = Convert.ToDouble(rawDayHeating) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);

            // Night Heating Temp
            Int64 rawNightHeating = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Index 4 is register 15.
            double nightHeating = Convert.ToDouble(rawNightHeating) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);
            // Depression Heating Temp
            Int64 rawDepressionHeating = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Index 5 is register 16.
            double depressionHeating = Convert.ToDouble(rawDepressionHeating) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);
            // Day Cooling Temp
            Int64 rawDayCooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Indexes 6 to 8 are registers 17 to 19, decoded the same way as the heating values.
            double dayCooling = Convert.ToDouble(rawDayCooling) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling); 
            // Night Cooling Temp
            Int64 rawNightCooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            double nightCooling = Convert.ToDouble(rawNightCooling) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);
            // Depression Cooling Temp
            Int64 rawDepressionCooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            double depressionCooling = Convert.ToDouble(rawDepressionCooling) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);
            

            //----------Read value settings---------------------------
            CreateAndRegisterVariables100(32, 7);

            // This second registration replaces the first. From here, index 0 is register 32 and
            // index 6 is register 38, and only indexes 0 to 3 are read.
            mDriver.UpdateItem(mStatusItem);

            Int64 rawMinRelativeCorrection = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Only the minimum correction is divided by -100, so a stored positive magnitude is
            // shown as a negative limit. For example, 300 is displayed as -3.00.
            double minRelativeCorrection = Convert.ToDouble(rawMinRelativeCorrection) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            // The displayed limit strings are kept in fields so other code can compare against
            // them later.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            // Index 1 is register 33 and keeps its own sign, so 250 shows as 2.50, unlike the
            // minimum above.
            Int64 rawMaxRelativeCorrection = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            double maxRelativeCorrection = Convert.ToDouble(rawMaxRelativeCorrection) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            // Min usersettings Temp
            Int64 rawMinUserSetting = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Indexes 2 and 3 are registers 34 and 35, shown as signed hundredths like the first
            // block.
            double minUserSetting = Convert.ToDouble(rawMinUserSetting) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserSetting);
            // Max uersettings Temp
            Int64 rawMaxUserSetting = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            double maxUserSetting = Convert.ToDouble(rawMaxUserSetting) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserSetting);
         
        }
       
        //----------------------------------------------
        //--- function to calculate from value
        //--------------------------------------------
        private void outputs()
        {

                // Registers 9 and 10 are bound here: index 0 holds the flag word and index 1 holds
                // the override value.
                CreateAndRegisterVariables100(9, 2);

                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;

                // The result goes into the class-level value, which the second read overwrites.
                value = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                // Bit 0x0002 of register 9 is the manual heat override flag. The override value is
                // the low byte of register 10, so 0x0132 is shown as 50.
                if ((value & 0x0002) > 0)
                {
                    // The caller clears allowwrite first, so the CheckedChanged handler that fires
                    // here skips its write to the device.
                    Chb_Outputs_ManualOverHeat.Checked = true;
                }
                else
                {
                    Chb_Outputs_ManualOverHeat.Checked = false;
                }

                                    
                value = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                // Setting Text does not raise KeyDown or Leave, and those handlers alone write
                // this value, so loading it sends nothing.
                Tb_Outputs_ManualOverHeatValue.Text = Convert.ToString(value & 0xff);


        }
        //----------------------------------------------
        //--- function to set widow
        //--------------------------------------------
        private void setmodes()

        {
            //-----allowed functional modes------
            CreateAndRegisterVariables100(45, 1);

            // Register 45 holds one enable bit per mode group, and each bit enables or disables
            // its radio buttons together with their picture boxes. For example, flags 0x0005
            // enables the Day/Comfort and Depression/Economy groups and disables Night/Precomfort,
            // Auto and Party.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            Int64 flags = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            if ((flags & 0x0001) > 0)
            {
               
                Rb_PresenceMode_SET_Day.Enabled = true;   
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }

            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;    
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            
            
            // Bit 0x0002 covers Night, Precomfort and their pictures, and each following bit works
            // the same way on its own group.
            if ((flags & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((flags & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }

            // Bits 0x0008 and 0x0010 each drive a single radio button with its pictures rather
            // than a pair.
            if ((flags & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }

            else 
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((flags & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }
            // Register 22 holds the currently set modes, using the same bit layout as register 45.
            // Each bit checks both radio buttons of its pair.
            CreateAndRegisterVariables100(22, 1);

            mDriver.UpdateItem(mStatusItem);

            // flags is reused for register 22, so index 0 now refers to that register.
            flags = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            if ((flags & 0x0001) > 0)
            {
                // If the radio buttons keep the default AutoCheck, checking one clears the others
                // in the same container. When several bits are set, the later checks therefore win
                // within a container.
                Rb_PresenceMode_SET_Comfort.Checked = true;

                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked =false;

                Rb_PresenceMode_SET_Day.Checked = false;

            }
            if ((flags & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked =false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            // Bit 0x0004 checks both Economy and Depression, matching the enable layout above.
            if ((flags & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;

                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            // Auto and Party each follow a single bit.
            if ((flags & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((flags & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
          
      
        }
       
        //--------------------------------------------------------------------------------------------
        //function to read 
        //--------------------------------------------------------------------------------------------
        private void allowedmodes()

        {
            //-----allowed functional modes------
            CreateAndRegisterVariables100(45, 1);

            // This reads the same register 45 as setmodes but shows it as check boxes. Check boxes
            // are independent, so every set bit stays visible at once.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            Int64 flags = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The bit layout matches setmodes: 0x0001 Comfort/Day, 0x0002 Night/Precomfort, 0x0004
            // Depression/Economy, 0x0008 Auto and 0x0010 Party.
            if ((flags & 0x0001) > 0)
            {
                 Chb_PresenceMode_Allowed_Comfort.Checked = true;
                
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;

            }
            if ((flags & 0x0002) > 0)
            {
              
                Chb_PresenceMode_Allowed_Night.Checked = true;  
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked  = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
         
            if ((flags & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;

                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
               
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((flags & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((flags & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                 Chb_PresenceMode_Allowed_Party.Checked = false;
            }
          
      
        }
        //--------------------------------------------------------------------------------------------
        //function to read 
        //--------------------------------------------------------------------------------------------
        private void allowedoperationsmodes()

        {
            //-----allowed operations modes------
            CreateAndRegisterVariables100(44, 1);

            // Register 44 is a bit field of editable options, with one check box for each bit from
            // 0x0001 to 0x0100 plus 0x0400. Bit 0x0200 is not read. For example, 0x0083 checks
            // TempCorrection, DayTemp and Time and clears the rest.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            Int64 flags = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            if ((flags & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;

            }
            if ((flags & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((flags & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((flags & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((flags & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((flags & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }


            
            if ((flags & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
                        
            
            if ((flags & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;

            }
            else
            {
                Chb_EditModes_Time.Checked = false;

            }
            
            if ((flags & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;

            }
            if ((flags & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;

            }
        }
        private void presencemode()

        {
            // While allowwrite is false, the form is being loaded from the device. Change handlers
            // that check this flag can tell a load apart from a user edit and skip writing back.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            
            // Register 25 is read alone, and only its bit 0x0001 is used.
            CreateAndRegisterVariables100(25, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            Int64 flags = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Bit 0x0001 of register 25 decides which of two group-box pairs is editable.
            // groupBox10 and groupBox13 are enabled when the bit is set, and groupBox9 and
            // groupBox12 otherwise.
            if ((flags & 0x0001) > 0)
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;

            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            // The saved flag is restored rather than set to true. This keeps allowwrite false when
            // tabControl1 has already cleared it, so the allowedmodes call that follows still
            // loads with writes blocked.
            allowwrite = previousAllowWrite;
        }
        /// <summary>
        /// Loads only the selected tab page from the device, and keeps allowwrite false for the
        /// whole load. The temperature tab does not clear allowwrite, so its text changes happen
        /// with allowwrite in whatever state it already had.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex holds one value, so at most one of these separate ifs runs, and
            // indexes above 4 load nothing. Index 0 runs presencemode and then allowedmodes with
            // allowwrite false throughout.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                 allowwrite = false;
                 allowedoperationsmodes();
                 allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                readnastaveni();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 4)
            {
                // With allowwrite false, the override checkbox that outputs() sets does not write
                // registers 9 and 10 back.
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
        }

        /// <summary>
        /// The inner tab shows either the allowed modes from register 45 or the selectable and
        /// current modes from registers 45 and 22.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both branches set allowwrite back to true after loading, even if it was false before
            // the tab changed.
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

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

    }
}
