/*
 * Polls a module over Modbus using the Register and Popis helpers and the driver's variable list,
 * and turns raw 16-bit words into form controls. timer1_Tick reuses one Register object through
 * Update to read several kinds of values: outputs, inputs, a BCD real-time clock, PID percentages,
 * temperatures, modes, analog values and an uptime counter. It also writes selected states into
 * numbered Popis slots. The tab readers temperature, outputs, serialport and inputss each prepare
 * a block with CreateAndRegisterVariables100, refresh it with mDriver.UpdateItem, then unpack
 * bits, bytes and nibbles from m100Variables. All of them address the module through channel and
 * realadresamoduluFC020.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

#endregion

#pragma warning disable 105

namespace Caldelio
{
    public partial class FormFC020_fw_0012 : System.Windows.Forms.Form
    {

        //Menu tool strips
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a non-modal register list window for the current module and channel. The final
            // false is the only difference from the open-setting-file handler below.
            FormRegisterList nfrmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC020, channel, false);
            nfrmRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same window as the create handler, but with the final argument set to
            // true.
            FormRegisterList nfrmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC020, channel,true);
            nfrmRegisterList.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settings are reloaded first, so the tab handler called next works on fresh values.
            // The tab handler gets the menu item's own sender and event args.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }
       
        //cyclical reading of values from UC and DO
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Register 3 is read only so its ErrorValue can drive the connection indicator. Later
            // in this tick the same object is reused through Update for every other register.
            // Register 2 supplies the INIT bit.
            Register RegisterValue = new Register(channel, realadresamoduluFC020, 3);
            Register init = new Register(channel, realadresamoduluFC020, 2);
            // tPopis takes text values by numbered slot: 0 to 6 for the outputs, 7 to 10 for the
            // inputs, 11 and 12 for the two temperatures, and 13 for the communication state.
            Popis tPopis = new Popis();
            // Only the value 1 counts as a failure; any other ErrorValue shows Connected.
            if (RegisterValue.ErrorValue==1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2 switches the INIT indicator. The value is used even when
            // ErrorValue reports a failed read.
            if ((init.LongValue & 0x100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;

                // Register 7 is a bit field: bits 0 to 6 are the outputs, bits 8 to 11 the digital
                // inputs, and bits 12 and 13 the heat and cool requests. A set bit paints its
                // button light green and writes "1" to the matching slot. A clear bit resets the
                // colour and writes "0".
                RegisterValue.Update(channel, realadresamoduluFC020, 7);
                if ((RegisterValue.LongValue & 0x01) > 0)// output 1 Fan 1, output 2 Fan 2, output 3 Fan 3, output 4, output 5, outputs 6 and 7 are relay outputs(PUMP, Valve) 
                {
                    BtDOFan1.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",0);
                }
                else
                {
                    BtDOFan1.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",0);
                }
                if ((RegisterValue.LongValue & 0x02) > 0)
                {
                    BtDOFan2.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",1);
                }
                else
                {
                    BtDOFan2.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",1);
                }
                if ((RegisterValue.LongValue & 0x04) > 0)
                {
                    BtDOFan3.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",2);
                }
                else
                {
                    BtDOFan3.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",2);
                }
                if ((RegisterValue.LongValue & 0x08) > 0)   //DO4
                {
                    BtDO4.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",3);
                }
                else
                {
                    BtDO4.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",3);
                }
                if ((RegisterValue.LongValue & 0x10) > 0)   //DO5
                {
                    BtDO5.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",4);
                }
                else
                {
                    BtDO5.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",4);
                }
                if ((RegisterValue.LongValue & 0x20) > 0)
                {
                    BtDOHeat.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",5);
                }
                else
                {
                    BtDOHeat.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",5);
                }
                if ((RegisterValue.LongValue & 0x40) > 0)
                {
                    BtDOCool.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",6);
                }
                else
                {
                    BtDOCool.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",6);
                }

                // From bit 8 on, each input lights two buttons, one on the overview and one on the
                // inputs tab, and writes slots 7 to 10.
                if ((RegisterValue.LongValue & 0x100) > 0)
                {
                    BtDI1.BackColor = System.Drawing.Color.LightGreen;
                    BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1",7);
                }
                else 
                {
                    BtDI1.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0",7);
                    BtInputsDI1.BackColor = System.Drawing.Color.Empty;
                }
                if ((RegisterValue.LongValue & 0x200) > 0)
                {
                    BtDI2.BackColor = System.Drawing.Color.LightGreen;
                    BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1", 8);
                }
                else 
                {
                    BtDI2.BackColor = System.Drawing.Color.Empty;
                    BtInputsDI2.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0", 8);
                }
                if ((RegisterValue.LongValue & 0x400) > 0)
                {
                    BtChangeOver.BackColor = System.Drawing.Color.LightGreen;
                    BtInputsDI3.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1", 9);
                }
                else 
                {
                    BtChangeOver.BackColor = System.Drawing.Color.Empty;
                    BtInputsDI3.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0", 9);
                }
                if ((RegisterValue.LongValue & 0x800) > 0)
                {
                    BtParty.BackColor = System.Drawing.Color.LightGreen;
                    BtInputsDI4.BackColor = System.Drawing.Color.LightGreen;
                    tPopis.Update(channel, realadresamoduluFC020, "1", 10);
                }
                else 
                {
                    BtParty.BackColor = System.Drawing.Color.Empty;
                    BtInputsDI4.BackColor = System.Drawing.Color.Empty;
                    tPopis.Update(channel, realadresamoduluFC020, "0", 10);
                }

                // The request bits 0x1000 and 0x2000 only colour buttons; no Popis slot is written
                // for them.
                if ((RegisterValue.LongValue & 0x1000) > 0)
                {
                    BtHeatReq.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtHeatReq.BackColor = System.Drawing.Color.Empty;
                }
                if ((RegisterValue.LongValue & 0x2000) > 0)
                {
                    BtCoolReq.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtCoolReq.BackColor = System.Drawing.Color.Empty;
                }

                // Clock registers 0x31 to 0x34 hold packed BCD, two digits per byte, with the tens
                // digit in the upper nibble. For 0x31 = 0x4527 the low byte gives 2*10+7 = 27
                // seconds and the high byte gives 4*10+5 = 45 minutes.
                RegisterValue.Update(channel, realadresamoduluFC020, 0x31);
                double aktualnisekundy = (RegisterValue.LongValue & 0xF) + ((RegisterValue.LongValue & 0xF0) >> 4) * 10;
                // Seconds and minutes are padded to two digits by hand. The hour is not padded, so
                // the time shows as 9:05:07 rather than 09:05:07.
                if (aktualnisekundy < 10)
                    cassec = "0" + Convert.ToString(aktualnisekundy);
                else
                    cassec = Convert.ToString(aktualnisekundy);
                double aktualnimin = ((RegisterValue.LongValue & 0xF00) >> 8) + ((RegisterValue.LongValue & 0xF000) >> 12) * 10;
                if (aktualnimin < 10)
                    casmin = "0" + Convert.ToString(aktualnimin);
                else
                    casmin = Convert.ToString(aktualnimin);
                RegisterValue.Update(channel, realadresamoduluFC020, 0x32);
                // Register 0x32 carries the hour in its low byte and the weekday number in its
                // high byte, both decoded the same BCD way.
                double aktualnihodiny = (RegisterValue.LongValue & 0xF) + ((RegisterValue.LongValue & 0xF0) >> 4) * 10;
                Tb_RTC_Time.Text = Convert.ToString(aktualnihodiny) + ":" + casmin + ":" + cassec;

                double aktualniden = ((RegisterValue.LongValue & 0xF00) >> 8) + ((RegisterValue.LongValue & 0xF000) >> 12) * 10;

                RegisterValue.Update(channel, realadresamoduluFC020, 0x33);
                // Register 0x33 holds the date in the low byte and the month in the high byte.
                // Neither is padded, so 0x1205 shows as 5.12.
                double aktualnidatum = (RegisterValue.LongValue & 0xF) + ((RegisterValue.LongValue & 0xF0) >> 4) * 10;

                double aktualnimesice = ((RegisterValue.LongValue & 0xF00) >> 8) + ((RegisterValue.LongValue & 0xF000) >> 12) * 10;

                RegisterValue.Update(channel, realadresamoduluFC020, 0x34);
                // Only the low byte of 0x34 is decoded as the year; the displayed year is 2000
                // plus that two-digit value.
                double aktualnirok = (RegisterValue.LongValue & 0xF) + ((RegisterValue.LongValue & 0xF0) >> 4) * 10;
                // Weekday 1 maps to Monday and 7 to Sunday. A 0 or any value above 7 leaves the
                // previous text in place.
                if (aktualniden == 1)
                    Tb_RTC_Day.Text = "Monday";
                else if (aktualniden == 2)
                    Tb_RTC_Day.Text = "Tuesday";
                else if (aktualniden == 3)
                    Tb_RTC_Day.Text = "Wednesday";
                else if (aktualniden == 4)
                    Tb_RTC_Day.Text = "Thursday";
                else if (aktualniden == 5)
                    Tb_RTC_Day.Text = "Friday";
                else if (aktualniden == 6)
                    Tb_RTC_Day.Text = "Saturday";
                else if (aktualniden == 7)
                    Tb_RTC_Day.Text = "Sunday";
                // The result reads date, month and full year separated by dots, for example 5.12.
                // followed by 2000 plus the year byte.
                Tb_RTC_Date.Text = Convert.ToString(aktualnidatum.ToString() + "." + aktualnimesice.ToString() + ".") + Convert.ToString(2000 + aktualnirok);
                // While the box is checked, the synchronisation fields are overwritten from the PC
                // clock on every tick, so manual edits there do not last. The weekday text is the
                // English DayOfWeek name.
                if (ChbSynchronizePCTime.Checked)
                {
                    TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                    TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                    TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                    TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                    TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                    TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                    CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
                }

            // Register 0x08 packs two signed bytes: heating output in the low byte and cooling
            // output in the high byte, both in percent. The byte is masked to 0 to 255 and then
            // cast to SByte, so 0xC8 (200) shows as -56%.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x08);
            Int64 ActTempHeating = (short)RegisterValue.LongValue & 0xFF;
                SByte ActTemp2 = (SByte)ActTempHeating;
                TbPIDHeat.Text = Convert.ToString(ActTemp2) + "%";

            // The same register is read a second time here to take its high byte.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x08);
            Int64 ActTempCoolLong = ((short)RegisterValue.LongValue & 0xFF00) >> 8;
                SByte ActTempCool1 = (SByte)ActTempCoolLong;
                TbPIDCool.Text = Convert.ToString(ActTempCool1) + "%";

            // The low byte of register 0x09 is the fan speed, treated as a signed byte like the
            // PID values. Its high byte is checked below.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x09);
            Int64 Fanspeed = (short)RegisterValue.LongValue & 0xFF;
                SByte Fanspeed1 = (SByte)Fanspeed;
                TbFanspeed.Text = Convert.ToString(Fanspeed1);

                // The high byte of register 0x09 is the communication state with the UC. Values
                // other than 0 to 3 leave the last text unchanged. It goes to Popis slot 13, after
                // the DI4 state in slot 10.
                if (((RegisterValue.LongValue) & 0xFF00) >> 8 == 0x00) {
                    TbUCcommstate.Text = "OK";
                    tPopis.Update(channel, realadresamoduluFC020, "0", 13);}                
                if (((RegisterValue.LongValue) & 0xFF00) >> 8 == 0x01) {
                    TbUCcommstate.Text = "Timeout";
                    tPopis.Update(channel, realadresamoduluFC020, "1", 13);
                }
                if (((RegisterValue.LongValue) & 0xFF00) >> 8 == 0x02) {
                    TbUCcommstate.Text = "MB exception";
                    tPopis.Update(channel, realadresamoduluFC020, "2", 13);
                }
                if (((RegisterValue.LongValue) & 0xFF00) >> 8 == 0x03) {
                    TbUCcommstate.Text = "MB error";
                    tPopis.Update(channel, realadresamoduluFC020, "3", 13);
                }

            // Temperatures are signed hundredths. The short cast sign-extends the word, and ~x + 1
            // equals -x, so dividing by -100 gives x / 100. For example, 0x0915 (2325) shows as
            // 23.25 and 0xFF9C (-100) as -1.00.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x15); // set temperature required by TTW
            Int64 actualTempRaw = (short)RegisterValue.LongValue;
                Double actualTemp = Convert.ToDouble(~actualTempRaw + 1) / -100;
                TbActTempUC010.Text = string.Format("{0:F2}", actualTemp);
            tPopis.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", actualTemp),11);

            // Register 0x16 is decoded the same way, shown in two text boxes (only one with a
            // unit) and sent to slot 12.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x16);
            Int64 outsideTempRaw = (short)RegisterValue.LongValue;
                Double outsideTemp = Convert.ToDouble(~outsideTempRaw + 1) / -100;
                TbOutsideTemp.Text = string.Format("{0:F2}", outsideTemp)+"°C";
                TbActTempFC020.Text = string.Format("{0:F2}", outsideTemp);
            tPopis.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", outsideTemp), 12);

            // Bit 0 of register 0x1A chooses which label set applies to the mode bits in 0x19.
            // Within each set, bit 0 wins over bit 1 and bit 1 over bit 2. If none of the three is
            // set, the text stays as it was.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x1A);
            if ((RegisterValue.LongValue & 0x01) == 0)
            {
                RegisterValue.Update(channel, realadresamoduluFC020, 0x19);
                if ((RegisterValue.LongValue & 0x01) > 0) TbActMode.Text = "Comfort";
                else if ((RegisterValue.LongValue & 0x02) > 0) TbActMode.Text = "Precomfort";
                else if ((RegisterValue.LongValue & 0x04) > 0) TbActMode.Text = "Economy";
            }
            else
            {
                RegisterValue.Update(channel, realadresamoduluFC020, 0x19);
                if ((RegisterValue.LongValue & 0x01) > 0) TbActMode.Text = "Day";
                else if ((RegisterValue.LongValue & 0x02) > 0) TbActMode.Text = "Night";
                else if ((RegisterValue.LongValue & 0x04) > 0) TbActMode.Text = "Depress";
            }

            // Registers 13 and 14 (0x0D and 0x0E) use the same signed-hundredths decoding as 0x15.
            RegisterValue.Update(channel, realadresamoduluFC020, 13);   //value of heating conditions
            Int64 heatSetpointRaw = (short)RegisterValue.LongValue;
                Double heatSetpoint = Convert.ToDouble(~heatSetpointRaw + 1) / -100;
                TbSetptHeat.Text = string.Format("{0:F2}", heatSetpoint);

            RegisterValue.Update(channel, realadresamoduluFC020, 14);
            Int64 coolSetpointRaw = (short)RegisterValue.LongValue;
                Double coolSetpoint = Convert.ToDouble(~coolSetpointRaw + 1) / -100;
                TbSetptCool.Text = string.Format("{0:F2}", coolSetpoint);

            // Analog outputs are signed tenths: a raw 123 shows as 12.3 and 0xFFF6 as -1.0.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x1E);
            Int64 ao1Raw = (short)RegisterValue.LongValue;
                Double ao1 = Convert.ToDouble(ao1Raw) / 10;
                TbAnalogOutput1.Text = string.Format("{0:F1}", ao1);

            RegisterValue.Update(channel, realadresamoduluFC020, 0x1F);
            Int64 ao2Raw = (short)RegisterValue.LongValue;
                Double ao2 = Convert.ToDouble(ao2Raw) / 10;
                TbAnalogOutput2.Text = string.Format("{0:F1}", ao2);
                
            // Analog inputs 0x92 to 0x95 are shown as plain signed integers with no scaling.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x92);
            Int64 ai1Raw = (short)RegisterValue.LongValue;
                Double ai1 = Convert.ToDouble(ai1Raw);
                TbInputsAI1Value.Text = Convert.ToString (ai1);

            RegisterValue.Update(channel, realadresamoduluFC020, 0x93);
            Int64 ai2Raw = (short)RegisterValue.LongValue;
            Double ai2 = Convert.ToDouble(ai2Raw);
            TbInputsAI2Value.Text = Convert.ToString(ai2);

            RegisterValue.Update(channel, realadresamoduluFC020, 0x94);
            Int64 ai3Raw = (short)RegisterValue.LongValue;
            Double ai3 = Convert.ToDouble(ai3Raw);
            TbInputsAI3Value.Text = Convert.ToString(ai3);

            RegisterValue.Update(channel, realadresamoduluFC020, 0x95);
            Int64 ai4Raw = (short)RegisterValue.LongValue;
                Double ai4 = Convert.ToDouble(ai4Raw);
                TbInputsAI4Value.Text = Convert.ToString (ai4);

            // Uptime spans two words, 0x03E8 low and 0x03E9 high, and the high word is shifted 16
            // places before the two are added. A high word of 2 and a low word of 16 give 2 *
            // 65536 + 16 = 131088.
            RegisterValue.Update(channel, realadresamoduluFC020, 0x03E8);  //read uptime
            Int64 lowWord = RegisterValue.LongValue;
            RegisterValue.Update(channel, realadresamoduluFC020, 0x03E9);
            Int64 highWord = RegisterValue.LongValue << 16;
            toolStripStatusUPTIME.Text = Convert.ToString(lowWord+highWord); 
        }

        //readngs from input-output registers
        private void temperature()
        {
            // Each tab reader runs in the same order: CreateAndRegisterVariables100, then
            // mDriver.UpdateItem, then GetInt64 on m100Variables starting at index 0. Here indexes
            // 0 and 3 to 8 are used, and 1 and 2 are not read.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);   //Status_read              

            RuntimeValueAttributes Attributes;
            // Settings are signed hundredths. The short cast keeps the sign, so 0xFF38 becomes
            // -200 and shows as -2.00.
            Int64 tempCorrectionRaw = (short)m100Variables[0].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            var tempCorrection = Convert.ToDouble (tempCorrectionRaw) / 100;
            TbSetTempCorrection.Text  = string.Format("{0:F2}", tempCorrection);

            Int64 dayHeatingRaw = (short)m100Variables[3].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100;
            TbSetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);

            Int64 nightHeatingRaw = (short)m100Variables[4].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100;
            TbSetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);

            Int64 depressionHeatingRaw = (short)m100Variables[5].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100;
            TbSetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);

            Int64 dayCoolingRaw = (short)m100Variables[6].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100;
            SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);

            Int64 nightCoolingRaw = (short)m100Variables[7].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100;
            TbSetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);

            Int64 depressionCoolingRaw = (short)m100Variables[8].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            double depressionCooling =Convert.ToDouble(depressionCoolingRaw)/100;
            TbSetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);            

            // A second block is prepared here, and the reads below start again at index 0.
            CreateAndRegisterVariables100(0x20,2);
            mDriver.UpdateItem(mStatusItem);   //Status_read  

            Int64 minRelativeCorrectionRaw = (short)m100Variables[0].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            // Unlike the other settings, the minimum correction is divided by -100, so a raw 150
            // shows as -1.50 and a raw -150 as 1.50.
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100;
            TbMinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);

            Int64 maxRelativeCorrectionRaw = (short)m100Variables[1].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            double maxRelativeCorrection = Convert.ToDouble(maxRelativeCorrectionRaw) / 100;
            TbMaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeCorrection);

        }

        private void outputs()
        {
            // Two values are read: index 0 holds override flag bits plus a fan stage byte, and
            // index 1 holds two level bytes.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);     //Status_read  
              RuntimeValueAttributes Attributes;
            // There is no short cast here. Only bits 0 to 5 and the high byte are examined.
            Int64 overrideBits = m100Variables[0].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            if ((overrideBits & 0x1) > 0) ChbManualoverfan.Checked = true;
            else ChbManualoverfan.Checked = false;
            if ((overrideBits & 0x2) > 0) ChbManualOverheat.Checked = true;
            else ChbManualOverheat.Checked = false;
            if ((overrideBits & 0x4) > 0) ChbManualOverCool.Checked = true;
            else ChbManualOverCool.Checked = false;
            if ((overrideBits & 0x8) > 0) ChbOutputsManualDO4.Checked = true;
            else ChbOutputsManualDO4.Checked = false;
            if ((overrideBits & 0x10) > 0) ChbOutputsManualDO5.Checked = true;
            else ChbOutputsManualDO5.Checked = false;
            if ((overrideBits & 0x20) > 0) ChbOutputsManualSWCO.Checked = true;
            else ChbOutputsManualSWCO.Checked = false;
            // The high byte selects the fan stage, from 0x000 (Off) to 0x300 (Stage 3); any other
            // value leaves the text unchanged. For example, 0x0205 shows Stage 2 and ticks the fan
            // and cool override boxes.
            if ((overrideBits & 0xFF00) == 0) CbManualoverfan.Text = "Off";
            if ((overrideBits & 0xFF00) == 0x100) CbManualoverfan.Text = "Stage 1";
            if ((overrideBits & 0xFF00) == 0x200) CbManualoverfan.Text = "Stage 2";
            if ((overrideBits & 0xFF00) == 0x300) CbManualoverfan.Text = "Stage 3";

            // The low byte is the heating level and the high byte the cooling level, both shown
            // unsigned from 0 to 255, unlike the signed bytes in the timer. For example, 0x3264
            // gives 100 and 50.
            Int64 manualLevels = m100Variables[1].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            TbManualoverheat.Text = Convert.ToString((manualLevels & 0xFF));
            TbManualovercool.Text = Convert.ToString((manualLevels & 0xFF00)>>8); 
        }

        private void serialport()
        {
            // A single word is read: bits 0 and 4 give the parity, bit 1 gives the stop bits, and
            // the other bits are ignored.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);   //Status_read  
            RuntimeValueAttributes Attributes;
            Int64 portSettings = m100Variables[0].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            // The order of these checks matters. "Mark" overrides "Even" when both bits are set,
            // and a value with neither parity bit forces "None".
            if ((portSettings & 0x1) > 0) CbSerialPortSettingsParity.Text = "Even";
            if ((portSettings & 0x10) > 0) CbSerialPortSettingsParity.Text = "Mark";
            if ((portSettings & 0x11) == 0) CbSerialPortSettingsParity.Text = "None";
            // Bit 1 set means two stop bits and clear means one. The two tests exclude each other,
            // so exactly one assignment runs.
            if ((portSettings & 0x2) > 0) CbSerialPortSettingsStopBits.Text = "Two";
            if ((portSettings & 0x2) == 0) CbSerialPortSettingsStopBits.Text = "One";  
        }

        private void inputss()
        {
            // In this word, bits 8 to 11 pick index 0 when set and index 1 when clear for each
            // input's regulation box. Bits 12 to 15 set the normal-state boxes the other way
            // round, index 1 when set.
            CreateAndRegisterVariables100(0x19, 1);
            mDriver.UpdateItem(mStatusItem);   //Status_read  

            RuntimeValueAttributes Attributes;
            Int64 inputBits = m100Variables[0].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);
            if ((inputBits & 0x100) > 0) CbInputsDI1regulationDI1.SelectedIndex = 0;
            else CbInputsDI1regulationDI1.SelectedIndex = 1;
            if ((inputBits & 0x200) > 0) CbInputsDI2regulationDI2.SelectedIndex = 0;
            else CbInputsDI2regulationDI2.SelectedIndex = 1;
            if ((inputBits & 0x400) > 0) CbInputsDI3regulationDI3.SelectedIndex = 0;
            else CbInputsDI3regulationDI3.SelectedIndex = 1;
            if ((inputBits & 0x800) > 0) CbInputsDI4regulationDI4.SelectedIndex = 0;
            else CbInputsDI4regulationDI4.SelectedIndex = 1;
            if ((inputBits & 0x1000) > 0) CbInputsNormalStateDI1.SelectedIndex = 1;
            else CbInputsNormalStateDI1.SelectedIndex = 0;
            if ((inputBits & 0x2000) > 0) CbInputsNormalStateDI2.SelectedIndex = 1;
            else CbInputsNormalStateDI2.SelectedIndex = 0;
            if ((inputBits & 0x4000) > 0) CbInputsNormalStateDI3.SelectedIndex = 1;
            else CbInputsNormalStateDI3.SelectedIndex = 0;
            if ((inputBits & 0x8000) > 0) CbInputsNormalStateDI4.SelectedIndex = 1;
            else CbInputsNormalStateDI4.SelectedIndex = 0;

            // A second single word holds one range code per analog input, one nibble each,
            // starting from the lowest nibble for AI1.
            CreateAndRegisterVariables100(0x34, 1);
            mDriver.UpdateItem(mStatusItem);   //Status_read 
            
            Int64 aiRanges = m100Variables[0].GetInt64(ValueSelection.Current, out Attributes, ValueTransformation.None);

            // Range codes are one-based, so nibble 1 selects index 0 and 0x4321 gives indexes 0,
            // 1, 2 and 3 for AI1 to AI4. A nibble of 0 gives -1, which clears the selection. A
            // code larger than the item count makes the SelectedIndex setter throw.
            CbAI1Range.SelectedIndex = Convert.ToInt16((aiRanges & 0xF)-1);
            CbAI2Range.SelectedIndex = Convert.ToInt16(((aiRanges & 0xF0)>>4)-1);
            CbAI3Range.SelectedIndex = Convert.ToInt16(((aiRanges & 0xF00)>>8)-1);
            CbAI4Range.SelectedIndex = Convert.ToInt16(((aiRanges & 0xF000)>>12)-1);
        }
 
    }
}
