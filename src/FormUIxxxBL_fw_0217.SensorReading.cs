/*
 * Handles keyboard shortcuts and entry of a new module address for this form. Builds the summary
 * array for the resume form, and reads the temperature, humidity and digital/relay/PIR settings
 * from the device into the form's controls. Each read method locks the form, then repeats three
 * steps per register: register the field with CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, refresh with mDriver.UpdateItem(mStatusItem), and decode the raw
 * value from the shared mStatus or m100Variables. Signed values are taken as 16-bit and scaled by
 * 1/100, while flag fields are tested bit by bit. The address box reverts to lastvalue on any
 * rejected entry.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Data;
using System.Data.SqlClient;
namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Volba klaves
        /// </summary>
        void FormUI09x_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key is tested on its own; only F5, F8 and F1 do anything here.
            if(e.KeyCode==Keys.F5)
            {
                readsettings();
                // After rereading the settings, the tab-change handler is rerun so the tab now
                // shown is filled with the fresh values.
                tabControl1_SelectedIndexChanged(sender, e);
            }
            if(e.KeyCode==Keys.F8){
            	writealltoeeprom();
            }
            if(e.KeyCode==Keys.F1)
            {
            	// F1 opens help topic 400 in modcomtool.chm from the application's startup folder.
            	Help.ShowHelp(this, Application.StartupPath.ToString()+"\\modcomtool.chm", HelpNavigator.TopicId,"400");
            }
        }
        /// <summary>
        /// Remembers the text on entering the box so the three validation handlers below can revert
        /// to it.
        /// </summary>
        void CbNewAddress_Enter(object sender, EventArgs e)
        {
        	lastvalue = this.CbNewAddress.Text;
        }
        void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
        	if(e.KeyCode==Keys.Return){
        		try{
	        		// Convert.ToInt16 throws on text that is not a number or lies outside
	        		// -32768..32767, and the catch then restores lastvalue. Of the numbers that
	        		// parse, only 1..255 is accepted, so 0 or 300 also revert.
	        		if(Convert.ToInt16(CbNewAddress.Text)>255 || Convert.ToInt16(CbNewAddress.Text)<=0){
	        			CbNewAddress.Text =lastvalue;
	        		}else{
	        			ushort value=(ushort)Convert.ToInt16(CbNewAddress.Text);
						// The accepted address goes to SetMaskValue with mask 0xff and index 3.
						// Only then does it become the new lastvalue to fall back on.
						this.SetMaskValue(0xff, value, 3);
						lastvalue = this.CbNewAddress.Text;
	        		}
				}catch(Exception){
					CbNewAddress.Text =lastvalue;
				}
        	}
        }
        /// <summary>
        /// Runs the same check and write as pressing Return, so typed text is either committed or
        /// reverted when focus leaves, even without Return.
        /// </summary>
        void CbNewAddress_Leave(object sender, EventArgs e)
        {
        	try{
	        	if(Convert.ToInt16(CbNewAddress.Text)>255 || Convert.ToInt16(CbNewAddress.Text)<=0){
	        		CbNewAddress.Text =lastvalue;
	        	}else{
	        		ushort value=(ushort)Convert.ToInt16(CbNewAddress.Text);
					this.SetMaskValue(0xff, value, 3);
					lastvalue = this.CbNewAddress.Text;
	        	}
        	}catch(Exception){
					CbNewAddress.Text =lastvalue;
			}
        }
        /// <summary>
        /// Runs the same check and write when an item is picked from the list.
        /// </summary>
        void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
        	try{
	        	if(Convert.ToInt16(CbNewAddress.Text)>255 || Convert.ToInt16(CbNewAddress.Text)<=0){
	        		CbNewAddress.Text =lastvalue;
	        	}else{
	        		ushort value=(ushort)Convert.ToInt16(CbNewAddress.Text);
					this.SetMaskValue(0xff, value, 3);
					lastvalue = this.CbNewAddress.Text;
	        	}
        	}catch(Exception){
					CbNewAddress.Text =lastvalue;
			}
        }
        private void createresumedata()
        {
            // Row 0 holds the module identity and row 1 the 14 labels; row 2 is not filled here.
            string[,] data = new string[3,14 ];
            //vlastni array
            //nazev modulu a mereny udaj
            data[0,0]=channel.ToString();
            data[0,1]=this.realadresamoduluUI.ToString();
            data[0,2]=this.Text;
            // The fourth identity cell is the literal text "13".
            data[0,3]=13.ToString();

            data[1,0]="RELAY1";
            data[1,1]="RELAY2";
            data[1,2]="RELAY3";
            data[1,3]="DI1";
            data[1,4]="DI2";
            data[1,5]="PUSH";
            data[1,6]="SET TEMP";
            data[1,7]="ACTUAL TEMP";
            data[1,8]="SET RH";
            data[1,9]="ACTUAL RH";
            data[1,10]="ACTUAL CO2 ppm";
            data[1,11]="ACTUAL CO2 %";
            data[1,12]="ACTUAL EXTERNAL TEMP";
            data[1,13]= "PIR";
            // The array is handed to FormMain.FormResume only after all its cells are set.
            FormMain.FormResume.Add(data);
        }
        private void readTPTemperature()
        {
            // All three read methods lock on the form instance. While one holds the lock, another
            // thread's call to any of them waits, so their register-update-read sequences cannot
            // interleave.
            System.Threading.Monitor.Enter(this);
            // Registers the settemp block with a count of 6; after UpdateItem the six values are
            // read from m100Variables indexes 0 to 5.
            this.CreateAndRegisterVariables100(this.settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rva;
            Int64 value1;
            value1 = m100Variables[0].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // Narrowing to Int16 makes a raw register above 0x7FFF negative.
            value1 = (((Int16)(value1)));
            // ~v+1 equals -v in two's complement, so dividing by -100 yields v/100. For example,
            // raw 2150 shows 21.50, and raw 0xFF9C becomes -100 and shows -1.00.
            double result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[1].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[2].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[3].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[4].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", result);
            // The heating-curve value is not narrowed to Int16 and is shown unscaled as a whole
            // number.
            value1 = m100Variables[5].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(value1);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", result);

            // The same pattern is repeated for the mintemp block, whose six values fill the min
            // and max boxes.
            this.CreateAndRegisterVariables100(this.mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            value1 = (Int16)m100Variables[0].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[1].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[2].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[3].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[4].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[5].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", result);

            this.CreateAndRegisterVariables(this.settings);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // Only bit 0 of the settings register matters: clear shows °C, set shows °F.
            if ((value1 & 0x0001)==0)
                Cb_Temperature_OperationMode.Text = "°C";
            else
                Cb_Temperature_OperationMode.Text = "°F";

            this.CreateAndRegisterVariables(this.decplaces1);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // The low nibble gives the shown decimal places and bits 8–11 the set-point places.
            // Only codes 0, 1 and 2 are recognised; any other code leaves the text box as it was.
            // For example, 0x0102 shows 2 and sets 1.
            if ((value1 & 0x000F)==0x0000)
                this.Tb_Temperature_DecShowPlace.Text = "0";
            if ((value1 & 0x000F)==0x0001)
                this.Tb_Temperature_DecShowPlace.Text = "1";
            if ((value1 & 0x000F)==0x0002)
                this.Tb_Temperature_DecShowPlace.Text = "2";
            if ((value1 & 0x0F00)==0x0000)
                this.Tb_Temperature_DecSetPlace.Text = "0";
            if ((value1 & 0x0F00)==0x0100)
                this.Tb_Temperature_DecSetPlace.Text = "1";
            if ((value1 & 0x0F00)==0x0200)
                this.Tb_Temperature_DecSetPlace.Text = "2";

            this.CreateAndRegisterVariables(this.corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // The correction is signed and uses the same negate-and-divide form, so raw 0xFFCE
            // shows -0.50.
            value1 =(Int16)mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            this.Tb_Temperature_Corr.Text = String.Format("{0:F2}", result);

            this.CreateAndRegisterVariables(this.step1);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // The temperature step is the low byte of step1: 0x3205 keeps 0x05 and shows 0.05. The
            // humidity reader takes the high byte of the same register.
            value1 = value1 & 0x00FF;
            result =1.0d*(value1)/(100.0d);
            this.Tb_Temperature_Step.Text = String.Format("{0:F2}", result);
            System.Threading.Monitor.Exit(this);
        }

        private void readTPHumidity()
        {
        	System.Threading.Monitor.Enter(this);
            this.CreateAndRegisterVariables(this.setrh);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rva;
            Int64 value1;
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // Set RH is not narrowed to Int16, unlike the min, max and correction values below;
            // raw 4550 shows 45.50.
            double result = 1.0d*(value1)/100.0d;
            Tb_Humidity_SetRH.Text = String.Format("{0:F2}", result);

            this.CreateAndRegisterVariables100(this.minrh, 3);
            mDriver.UpdateItem(mStatusItem);
            value1 = m100Variables[0].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // Min and max RH are narrowed to Int16 and divided directly by 100. The correction on
            // the third value uses the temperature form, which also gives raw/100.
            value1 = (Int16)value1;
            result =1.0d*(value1)/(100.0d);
            Tb_Humidity_MinRH.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[1].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(value1)/(100.0d);
            Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", result);
            value1 = (Int16)m100Variables[2].GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            result =1.0d*(~(value1)+1)/(-100.0d);
            Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", result);

            // Decimal places use the same nibble layout as decplaces1: the low nibble for shown
            // places and bits 8–11 for set places.
            this.CreateAndRegisterVariables(this.decplaces2);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            if ((value1 & 0x000F)==0x0000)
                this.Tb_Humidity_DecShowPlace.Text = "0";
            if ((value1 & 0x000F)==0x0001)
                this.Tb_Humidity_DecShowPlace.Text = "1";
            if ((value1 & 0x000F)==0x0002)
                this.Tb_Humidity_DecShowPlace.Text = "2";
            if ((value1 & 0x0F00)==0x0000)
                this.Tb_Humidity_DecSetPlaces.Text = "0";
            if ((value1 & 0x0F00)==0x0100)
                this.Tb_Humidity_DecSetPlaces.Text = "1";
            if ((value1 & 0x0F00)==0x0200)
                this.Tb_Humidity_DecSetPlaces.Text = "2";
			this.CreateAndRegisterVariables(this.step1);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // This takes the high byte of step1: 0x3205 gives 0x32 = 50, shown as 0.50.
            value1 = (value1 & 0xFF00)>>8;
            result =1.0d*(value1)/(100.0d);
            this.Tb_Humidity_Step1.Text = String.Format("{0:F2}", result);

            System.Threading.Monitor.Exit(this);
        }
        private void readTPDigital()
        {
            // The clear buttons are enabled first; the latch-enable bits below disable those whose
            // latch is off.
            Bt_Digital_LatchDI1Clear.Enabled=true;
            Bt_Digital_LatchDI2Clear.Enabled=true;
            Bt_Digital_PUSHClear.Enabled = true;
            // allowwrite stays false for the whole read and is set back to true only after the
            // lock is released.
            allowwrite=false;
            System.Threading.Monitor.Enter(this);
            this.CreateAndRegisterVariables(this.latchstate);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rva;
            long value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // Bits 0, 1 and 2 of latchstate give the latch level of DI1, DI2 and PUSH.
            if ((value1 & 0x0001)==0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            if ((value1 & 0x0001)>0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            if ((value1 & 0x0002)==0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            if ((value1 & 0x0002)>0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            // For PUSH the cleared bit shows Log(0) and a set bit shows Log(1).
            if ((value1 & 0x0004)==0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
            if ((value1 & 0x0004)>0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
            this.CreateAndRegisterVariables(this.latchenable);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // These checks run after the level text is set. A cleared enable bit (8, 9 or 10)
            // replaces Log(0)/Log(1) with Disabled and greys out the matching clear button.
            if((value1 & 0x0100)==0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled=false;
            }
            if((value1 & 0x0200)==0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled=false;
            }
            if((value1 & 0x0400)==0)
            {
                this.Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
                Bt_Digital_PUSHClear.Enabled=false;
            }

            this.CreateAndRegisterVariables(this.relaystartenable);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // Bits 8 and 9 give the start state of DO1 and DO2. Bits 0 and 1 are tested
            // afterwards, so a cleared bit there overrides the text with None whatever bits 8 and
            // 9 hold.
            if ((value1 & 0x0100)>0)
                this.Cb_Digital_DO1_StartAction.Text = "Relay On";
            if ((value1 & 0x0100)==0)
                this.Cb_Digital_DO1_StartAction.Text = "Relay Off";
            if	((value1 & 0x0001)==0)
            	this.Cb_Digital_DO1_StartAction.Text = "None";
            if ((value1 & 0x0200)>0)
                this.Cb_Digital_DO2_StartAction.Text = "Relay On";
            if ((value1 & 0x0200)==0)
                this.Cb_Digital_DO2_StartAction.Text = "Relay Off";
            if	((value1 & 0x0002)==0)
            	this.Cb_Digital_DO2_StartAction.Text = "None";
            this.CreateAndRegisterVariables(this.relaystate);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            // Bits 0 and 1 give the offline state of DO1 and DO2.
            if ((value1 & 0x0001)>0)
                this.Cb_Digital_DO1_OfflineAction.Text = "Relay On";
            if ((value1 & 0x0001)==0)
                this.Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
            if ((value1 & 0x0002)>0)
                this.Cb_Digital_DO2_OfflineAction.Text = "Relay On";
            if ((value1 & 0x0002)==0)
                this.Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
            // Everything above the low byte is the wait time: 0x0A01 gives DO1 Relay On, DO2 Relay
            // Off and wait time 10.
            this.Cb_Digital_WaitTime.Text=Convert.ToString(value1 >>8);
            // latchstate is read a second time, here for bits 8 and 9. Because this follows the
            // relaystate read, a cleared bit replaces the offline action with None.
            this.CreateAndRegisterVariables(this.latchstate);
            mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            if ((value1 & 0x0100)==0)
                this.Cb_Digital_DO1_OfflineAction.Text = "None";
            if ((value1 & 0x0200)==0)
                this.Cb_Digital_DO2_OfflineAction.Text = "None";
            // PIR SENSOR SETTINGS
			this.CreateAndRegisterVariables(pirsensoractivestatus);
    		mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
            ChBPIRActive.Checked = (value1 & 0x0001)>0;
            this.CreateAndRegisterVariables(pirsensordelay);
        	mDriver.UpdateItem(mStatusItem);
            value1 = mStatus.GetInt64(ValueSelection.RawValue, out rva, ValueTransformation.Undefined);
        	this.CbPIRSensorDelay.Text = Convert.ToString(value1);
            System.Threading.Monitor.Exit(this);
            allowwrite=true;
        }
    }
}
