/*
 * Reads a controller module's registers over the Modbus channel and shows them in this form's
 * status, diagnostics and settings controls. timer1_Tick polls live values through two Register
 * objects. It moves statusR from one register to the next with Update, so each value must be taken
 * from LongValue before the next read, and it copies many values as text into numbered slots of a
 * Popis object. temperature, outputs, serialport and inputss each load a settings block by calling
 * CreateAndRegisterVariables100 and then mDriver.UpdateItem(mStatusItem), and only after that read
 * m100Variables by index, so that call order must be kept. Most 16-bit readings are cast to short
 * to get signed values, and packed registers are split into bytes, nibbles or single bits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Channels;

namespace Caldelio
{
    public partial class FormFC020_fw_0100 : Form
    {
      /// <summary>
      /// Opens a non-modal FormRegisterList for the current module label, address and channel. The
      /// final false is the only argument that differs from the settings-file item below, which
      /// passes true.
      /// </summary>
      private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          FormRegisterList RL = new FormRegisterList(this.frmTransfer, LbModul.Text, realadresamoduluFC020, channel,false);
          RL.Show();
      }

      private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          FormRegisterList RL = new FormRegisterList(this.frmTransfer, LbModul.Text, realadresamoduluFC020, channel,true);
          RL.Show();
      }

      /// <summary>
      /// Reruns readsettings, then calls the tab-change handler directly with this click's sender
      /// and args, so whatever it does for the selected tab runs again without the tab changing.
      /// </summary>
      private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
          readsettings();
          tabControl1_SelectedIndexChanged(sender, e);
      }

      /// <summary>
      /// Runs once per timer interval on the UI thread. Each Update call reads one more register,
      /// so a slow or absent module delays the whole tick.
      /// </summary>
      private void timer1_Tick(object sender, System.EventArgs e)
      {
          // Register 3 is read here only for its ErrorValue, which decides the connection text.
          // Register 2 supplies the init bit.
          Register statusR = new Register(channel, realadresamoduluFC020, 0x0003);
          Register initRegister = new Register(channel, realadresamoduluFC020, 2);
          // popisR receives text values by slot number, 0 to 13 in this method. Slots 11 and 12
          // get formatted temperatures; the others get "0" to "3" flags.
          Popis popisR = new Popis();

          // Only ErrorValue 1 counts as disconnected; any other value shows Connected.
          if(statusR.ErrorValue == 1)
          {
            toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
            toolStripStatusSTATUS.Text = "Disconnected!";
          }
          else
          {
            toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
            toolStripStatusSTATUS.Text = "Connected...";
          }
          // Bit 8 of register 2 drives the init indicator. ErrorValue is checked on the first read
          // only, so later reads in this tick are not checked for errors.
          if((initRegister.LongValue & 256) == 0)
          {
              toolStripStatusINIT.Visible = false;
          }
          else
          {
              toolStripStatusINIT.Visible = true;
          }
          // Register 7 is a bit field. Bits 0 to 6 are the seven outputs and bits 8 to 13 the
          // inputs and requests, and each set bit turns its button light green. For example,
          // 0x0105 lights Fan1, Fan3 and DI1, and clears all the others.
          statusR.Update(channel, realadresamoduluFC020, 7);
          if ((statusR.LongValue & 1) > 0)
          {
              this.BtDOFan1.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 0);
          }
          else
          {
              this.BtDOFan1.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 0);
          }
          if ((statusR.LongValue & 2) > 0)
          {
              this.BtDOFan2.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 1);
          }
          else
          {
              this.BtDOFan2.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 1);
          }
          if ((statusR.LongValue & 4) > 0)
          {
              this.BtDOFan3.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 2);
          }
          else
          {
              this.BtDOFan3.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 2);
          }
          if ((statusR.LongValue & 8) > 0)
          {
              this.BtDO4.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 3);
          }
          else
          {
              this.BtDO4.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 3);
          }
          if ((statusR.LongValue & 16) > 0)
          {
              this.BtDO5.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 4);
          }
          else
          {
              this.BtDO5.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 4);
          }
          if ((statusR.LongValue & 32) > 0)
          {
              this.BtDOHeat.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 5);
          }
          else
          {
              this.BtDOHeat.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 5);
          }
          if ((statusR.LongValue & 64) > 0)
          {
              this.BtDOCool.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 6);
          }
          else
          {
              this.BtDOCool.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 6);
          }

          // From here the popisR slot no longer equals the bit number: bit 8 goes to slot 7 and
          // bit 11 to slot 10. Bits 8 to 11 each also light a second button on the inputs page.
          if ((statusR.LongValue & 256) > 0)
          {
              this.BtDI1.BackColor = System.Drawing.Color.LightGreen;
              this.BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 7);
          }
          else
          {
              this.BtDI1.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 7);
              this.BtInputsDI1.BackColor = System.Drawing.Color.Empty;
          }
          if ((statusR.LongValue & 512) > 0)
          {
              this.BtDI2.BackColor = System.Drawing.Color.LightGreen;
              this.BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 8);
          }
          else
          {
              this.BtDI2.BackColor = System.Drawing.Color.Empty;
              this.BtInputsDI2.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 8);
          }
          if ((statusR.LongValue & 1024) > 0)
          {
              this.BtChangeOver.BackColor = System.Drawing.Color.LightGreen;
              this.BtInputsDI3.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 9);
          }
          else
          {
              this.BtChangeOver.BackColor = System.Drawing.Color.Empty;
              this.BtInputsDI3.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 9);
          }
          if ((statusR.LongValue & 2048) > 0)
          {
              this.BtParty.BackColor = System.Drawing.Color.LightGreen;
              this.BtInputsDI4.BackColor = System.Drawing.Color.LightGreen;
              popisR.Update(channel, realadresamoduluFC020, "1", 10);
          }
          else
          {
              this.BtParty.BackColor = System.Drawing.Color.Empty;
              this.BtInputsDI4.BackColor = System.Drawing.Color.Empty;
              popisR.Update(channel, realadresamoduluFC020, "0", 10);
          }
          // Bits 12 and 13 only colour buttons and write nothing to popisR.
          if ((statusR.LongValue & 4096) > 0)
          {
              this.BtHeatReq.BackColor = System.Drawing.Color.LightGreen;
          }
          else
          {
              this.BtHeatReq.BackColor = System.Drawing.Color.Empty;
          }
          if ((statusR.LongValue & 8192) > 0)
          {
              this.BtCoolReq.BackColor = System.Drawing.Color.LightGreen;
          }
          else
          {
              this.BtCoolReq.BackColor = System.Drawing.Color.Empty;
          }

          // Registers 49 to 52 hold the module clock in BCD, one decimal digit per nibble.
          // Register 49 has seconds in its low byte and minutes in its high byte, so 0x3742 gives
          // minutes 37 and seconds 42.
          statusR.Update(channel, realadresamoduluFC020, 49);

          double sekundy = (statusR.LongValue & 0xF) + ((statusR.LongValue & 0xF0) >> 4) * 10;
          // Seconds and minutes are padded to two digits by hand. They are kept in the cassec and
          // casmin fields for the time string built after register 50 is read.
          if(sekundy < 10)
          {
            cassec = "0" + Convert.ToString(sekundy);
          }
          else
          cassec = Convert.ToString(sekundy);

          double minuty = ((statusR.LongValue & 0xF00) >> 8) + ((statusR.LongValue & 0xF000) >> 12) * 10;
          if(minuty < 10)
          {
              casmin = "0" + Convert.ToString(minuty);
          }
          else
          {
              casmin = Convert.ToString(minuty);
          }

          // Register 50 holds hours in its low byte and the day of week, expected as 1 to 7, in
          // its high byte.
          statusR.Update(channel, realadresamoduluFC020, 50);

          double hodiny = (statusR.LongValue & 0xF) + ((statusR.LongValue & 0xF0) >> 4) * 10;
          // Hours are not padded, so 0x09 with minutes 5 and seconds 3 shows as 9:05:03.
          Tb_RTC_Time.Text = Convert.ToString(hodiny)  + ":" + casmin + ":" + cassec;
          double den = ((statusR.LongValue & 0xF00) >> 8) +  ((statusR.LongValue & 0xF000) >> 12) * 10;

          // Register 51 holds day of month in its low byte and month in its high byte, both BCD.
          statusR.Update(channel, realadresamoduluFC020, 51);

          double dat = (statusR.LongValue & 0xF) + ((statusR.LongValue & 0xF0) >> 4) * 10;
          double mesiac = ((statusR.LongValue & 0xF00) >> 8) + ((statusR.LongValue & 0xF000) >> 12) * 10;

          // Register 52's low byte is a two-digit BCD year, which is shown as 2000 plus its value.
          statusR.Update(channel, realadresamoduluFC020, 52);
          double rok = (statusR.LongValue & 0xF) + ((statusR.LongValue & 0xF0) >> 4) * 10;
          // A day value outside 1 to 7 matches no branch, so Tb_RTC_Day keeps the text from the
          // previous tick.
          if (den == 1)
          {
              this.Tb_RTC_Day.Text = "Monday";
          }
          if (den == 2)
          {
              this.Tb_RTC_Day.Text = "Tuesday";
          }
          if (den == 3)
          {
              this.Tb_RTC_Day.Text = "Wednesday";
          }
          if (den == 4)
          {
              this.Tb_RTC_Day.Text = "Thursday";
          }
          if (den == 5)
          {
              this.Tb_RTC_Day.Text = "Friday";
          }
          if (den == 6)
          {
              this.Tb_RTC_Day.Text = "Saturday";
          }
          if(den == 7)
          {
              this.Tb_RTC_Day.Text = "Sunday";
          }
          // Day and month are not zero-padded, so day 5 and month 3 show as "5.3." followed by the
          // year.
          Tb_RTC_Date.Text = Convert.ToString(dat.ToString() + "." + mesiac.ToString() + ".") + Convert.ToString(2000 + rok );
          // While the box is checked, every tick overwrites the synchronize fields with the PC
          // clock, so anything typed into them is replaced. Only time parts are padded, and the
          // weekday is the English DayOfWeek name.
          if(ChbSynchronizePCTime.Checked)
          {
              TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
              TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
              TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
              TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
              TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
              TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
              CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
          }
          // Register 8 packs two signed bytes: heating PID output in the low byte and cooling in
          // the high byte. Casting a byte to sbyte makes values 0x80 to 0xFF negative.
          statusR.Update(channel, realadresamoduluFC020, 8);
          long tmp = ((short)statusR.LongValue & 0xFF);
          sbyte pidh = (sbyte)tmp;
          TbPIDHeat.Text = Convert.ToString(pidh) + "%";
          statusR.Update(channel, realadresamoduluFC020, 8);
          // Taking the high byte works on a second read of register 8. For example, 0xF614 gives
          // heat 0x14 = 20% and cool 0xF6 = -10%.
          tmp = ((short)statusR.LongValue & 0xFF00);
          tmp = (tmp >> 8);
          sbyte pidc = (sbyte)tmp;
          TbPIDCool.Text = Convert.ToString(pidc) + "%";
          // Register 9's low byte is the fan speed, read as a signed byte. Its high byte is the
          // communication state checked next.
          statusR.Update(channel, realadresamoduluFC020, 9);
          tmp = ((short)statusR.LongValue & 0xFF);
          sbyte cpspeed = (sbyte)tmp;
          TbFanspeed.Text = Convert.ToString(cpspeed);

          // The comm state goes to slot 13 of popisR; slot 10 keeps DI4. A high byte other than
          // 0 to 3 leaves slot 13 and TbUCcommstate holding the text from the previous tick,
          // before ",OK" or ",ERR" is appended.
          if ((((statusR.LongValue & 0xFF00) >> 8) == 0x00))
          {
              TbUCcommstate.Text = "OK";
              popisR.Update(channel, realadresamoduluFC020, "0", 13);
          }
          if ((((statusR.LongValue & 0xFF00) >> 8) == 0x01))
          {
              TbUCcommstate.Text = "Timeout";
              popisR.Update(channel, realadresamoduluFC020, "1", 13);
          }
          if ((((statusR.LongValue & 0xFF00) >> 8) == 0x02))
          {
              TbUCcommstate.Text = "MB exception";
              popisR.Update(channel, realadresamoduluFC020, "2", 13);
          }
          if ((((statusR.LongValue & 0xFF00) >> 8) == 0x03))
          {
              TbUCcommstate.Text = "MB error";
              popisR.Update(channel, realadresamoduluFC020, "3", 13);
          }

          statusR.Update(channel, realadresamoduluFC020, 21);
          // The short cast sign-extends the 16-bit value. ~x + 1 equals -x, and dividing by -100
          // gives x / 100 in hundredths of a degree. For example, raw 0xFF38 is -200, becomes 200,
          // and then shows as -2.00; raw 2150 shows as 21.50.
          long actualTempRaw = (short)statusR.LongValue;
          double tempfc010 = Convert.ToDouble(~actualTempRaw + 1) / -100.0;
          TbActTempUC010.Text = string.Format("{0:F2}", tempfc010);
          popisR.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", tempfc010), 11);
          statusR.Update(channel, realadresamoduluFC020, 22);
          long outsideTempRaw = (short)statusR.LongValue;
          double outtemp = Convert.ToDouble(~outsideTempRaw + 1) / -100.0;
          TbOutsideTemp.Text = string.Format("{0:F2}", outtemp) + "°C";
          // The register 22 temperature is shown twice, once with a °C suffix and once without,
          // and goes to popisR slot 12.
          TbActTempFC020.Text = string.Format("{0:F2}", outtemp);
          popisR.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", outtemp), 12);
          // Bit 0 of register 26 picks which names describe the mode bits of register 25. Clear
          // gives Comfort, Precomfort or Economy, and set gives Day, Night or Depress. The lowest
          // set bit of register 25 wins. If none of bits 0 to 2 is set, TbActMode keeps its
          // previous text.
          statusR.Update(channel, realadresamoduluFC020, 26);
          if((statusR.LongValue & 0x1) == 0)
          {
            statusR.Update(channel, realadresamoduluFC020, 25);
            if((statusR.LongValue & 0x1)>0)
            {
              TbActMode.Text = "Comfort";
            }
            else if((statusR.LongValue & 0x2)>0)
            {
              TbActMode.Text = "Precomfort";
            }
            else if ((statusR.LongValue & 0x4)>0)
            {
              TbActMode.Text = "Economy";
            }
          }
          else if((statusR.LongValue & 0x1) > 0)
          {
             statusR.Update(channel, realadresamoduluFC020, 25);
             if ((statusR.LongValue & 0x1) > 0)
             {
                 TbActMode.Text = "Day";
             }
             else if ((statusR.LongValue & 0x2) > 0)
             {
                 TbActMode.Text = "Night";
             }
             else if ((statusR.LongValue & 0x4) > 0)
             {
                 TbActMode.Text = "Depress";
             }
          }

          // Both mode branches end by reading register 25, so this high byte comes from register
          // 25, not from register 9. The result is appended to the text set earlier; for example,
          // a high byte of 4 adds ",ERR4".
          if ((((statusR.LongValue & 0xFF00) >> 8) == 0x00))
          {
              TbUCcommstate.Text += ",OK";
          }
          else
          {
              TbUCcommstate.Text += ",ERR" + Convert.ToString(((statusR.LongValue & 0xFF00) >> 8));
          }

          // Heating and cooling setpoints in registers 13 and 14 use the same signed hundredths
          // conversion as the temperatures above.
          statusR.Update(channel, realadresamoduluFC020, 13);
          long heatSetpointRaw = (short)statusR.LongValue;
          double setph = Convert.ToDouble(~heatSetpointRaw + 1) / -100.0;
          TbSetptHeat.Text = string.Format("{0:F2}", setph);
          statusR.Update(channel, realadresamoduluFC020, 14);
          long coolSetpointRaw = (short)statusR.LongValue;
          double setpc = Convert.ToDouble(~coolSetpointRaw + 1) / -100.0;
          TbSetptCool.Text = string.Format("{0:F2}", setpc);
          
          // Analog outputs in registers 30 and 31 are signed tenths, so raw 105 shows as 10.5 and
          // raw -20 as -2.0.
          statusR.Update(channel, realadresamoduluFC020, 30);
          long ao1Raw = (short)statusR.LongValue;
          double AO1 = Convert.ToDouble(ao1Raw) / 10.0;
          TbAnalogOutput1.Text = string.Format("{0:F1}", AO1);
          statusR.Update(channel, realadresamoduluFC020, 31);
          long ao2Raw = (short)statusR.LongValue;
          double AO2 = Convert.ToDouble(ao2Raw) / 10.0;
          TbAnalogOutput2.Text = string.Format("{0:F1}", AO2);
          // Analog inputs in registers 146 to 149 are shown as signed raw values with no scaling.
          statusR.Update(channel, realadresamoduluFC020, 146);
          long ai1Raw = (short)statusR.LongValue;
          double AI1 = Convert.ToDouble(ai1Raw);
          TbInputsAI1Value.Text = Convert.ToString(AI1);
          statusR.Update(channel, realadresamoduluFC020, 147);
          long ai2Raw = (short)statusR.LongValue;
          double AI2 = Convert.ToDouble(ai2Raw);
          TbInputsAI2Value.Text = Convert.ToString(AI2);
          statusR.Update(channel, realadresamoduluFC020, 148);
          long ai3Raw = (short)statusR.LongValue;
          double AI3 = Convert.ToDouble(ai3Raw);
          TbInputsAI3Value.Text = Convert.ToString(AI3);
          statusR.Update(channel, realadresamoduluFC020, 149);
          long ai4Raw = (short)statusR.LongValue;
          double AI4 = Convert.ToDouble(ai4Raw);
          TbInputsAI4Value.Text = Convert.ToString(AI4);

          // Unlike the readings above, neither word is cast to short, so both are used as
          // LongValue returns them.
          statusR.Update(channel, realadresamoduluFC020, 1000);
          long lowWord = statusR.LongValue;
          statusR.Update(channel, realadresamoduluFC020, 1001);
          // Uptime is a 32-bit count split across two registers: low word at 1000, high word at
          // 1001. For example, 1001 = 1 and 1000 = 5 give 65536 + 5 = 65541. Register 1000 must be
          // stored in lowWord before the second Update overwrites LongValue.
          long highWord = statusR.LongValue << 16;
          toolStripStatusUPTIME.Text = Convert.ToString(lowWord + highWord);
    }

      /// <summary>
      /// Reads the first block of nine values from 0x000B and uses entries 0 and 3 to 8; entries 1
      /// and 2 are not read. Each value is a signed short in hundredths of a degree, so raw -50
      /// shows as -0.50.
      /// </summary>
      private void temperature()
      {
          CreateAndRegisterVariables100(0x000B, 9);
          mDriver.UpdateItem(mStatusItem);
          RuntimeValueAttributes attributes;
          long tempCorrectionRaw = (short)m100Variables[0].GetInt64(ValueSelection.Any,
                               out attributes, ValueTransformation.Raw);
          double tset = Convert.ToDouble(tempCorrectionRaw) / 100.0;
          TbSetTempCorrection.Text = string.Format("{0:F2}", tset);

          long dayHeatingRaw = (short)m100Variables[3].GetInt64(ValueSelection.Any,
                  out attributes, ValueTransformation.Raw);
          double dayheat = Convert.ToDouble(dayHeatingRaw) / 100.0;
          TbSetDayHeatingTemp.Text = string.Format("{0:F2}", dayheat);
          
          long nightHeatingRaw = (short)m100Variables[4].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);
          double nightheat = Convert.ToDouble(nightHeatingRaw) / 100.0;
          TbSetNightHeatingTemp.Text = string.Format("{0:F2}", nightheat);

          long depressionHeatingRaw = (short)m100Variables[5].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);
          double depressheat = Convert.ToDouble(depressionHeatingRaw) / 100.0;
          TbSetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressheat);

          long dayCoolingRaw = (short)m100Variables[6].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);
          double daycool = Convert.ToDouble(dayCoolingRaw) / 100.0;
          SetDayCoolingTemp.Text = string.Format("{0:F2}", daycool);

          long nightCoolingRaw = (short)m100Variables[7].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);
          double nightcool = Convert.ToDouble(nightCoolingRaw) / 100.0;
          TbSetNightCoolingTemp.Text = string.Format("{0:F2}", nightcool);

          long depressionCoolingRaw = (short)m100Variables[8].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);
          double depresscool = Convert.ToDouble(depressionCoolingRaw) / 100.0;
          TbSetDepressionCoolingTemp.Text = string.Format("{0:F2}", depresscool);

          // The second block of two values from 0x20 is read through indices 0 and 1 again. It
          // must be registered and updated before those indices are read, or the values from the
          // first block would be displayed instead.
          CreateAndRegisterVariables100(0x20, 2);
          mDriver.UpdateItem(mStatusItem);

          long minRelativeCorrectionRaw = (short)m100Variables[0].GetInt64(ValueSelection.Any,
                 out attributes, ValueTransformation.Raw);
          // The minimum correction is divided by -100, so the sign shown is the opposite of the
          // stored one: raw 150 shows as -1.50. The maximum correction, by contrast, keeps its
          // sign.
          double relmin = Convert.ToDouble(minRelativeCorrectionRaw) / -100.0;
          TbMinRelativeTempCorrection.Text = string.Format("{0:F2}", relmin);

          long maxRelativeCorrectionRaw = (short)m100Variables[1].GetInt64(ValueSelection.Any,
                 out attributes, ValueTransformation.Raw);
          double relmax = Convert.ToDouble(maxRelativeCorrectionRaw) / 100.0;
          TbMaxRelativeTempCorrection.Text = string.Format("{0:F2}", relmax);
      }

      /// <summary>
      /// Loads two words from 0x0009. Bits 0 to 5 of the first word set the six manual override
      /// checkboxes. Its high byte, 0 to 3, picks the fan stage text; any other value leaves
      /// CbManualoverfan unchanged. No short cast is applied here.
      /// </summary>
      private void outputs()
      {
          CreateAndRegisterVariables100(0x0009, 0x0002);
          mDriver.UpdateItem(mStatusItem);
          RuntimeValueAttributes attributes;
          long output = m100Variables[0].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);
          if ((output & 0x1) > 0)
          {
              this.ChbManualoverfan.Checked = true;
          }
          else
          {
              this.ChbManualoverfan.Checked = false;
          }
          if ((output & 0x2) > 0)
          {
              this.ChbManualOverheat.Checked = true;
          }
          else
          {
              this.ChbManualOverheat.Checked = false;
          }
          if ((output & 0x4) > 0)
          {
              this.ChbManualOverCool.Checked = true;
          }
          else
          {
              this.ChbManualOverCool.Checked = false;
          }
          if ((output & 0x8) > 0)
          {
              this.ChbOutputsManualDO4.Checked = true;
          }
          else
          {
              ChbOutputsManualDO4.Checked = false;
          }
          if ((output & 0x10) > 0)
          {
              this.ChbOutputsManualDO5.Checked = true;
          }
          else
          {
              this.ChbOutputsManualDO5.Checked = false;
          }
          if ((output & 0x20) > 0)
          {
              this.ChbOutputsManualSWCO.Checked = true;
          }
          else
          {
              this.ChbOutputsManualSWCO.Checked = false;
          }


          if ((output & 0xFF00) == 0x0)
          {
              CbManualoverfan.Text = "Off";
          }
          if ((output & 0xFF00) == 0x100)
          {
              CbManualoverfan.Text = "Stage 1";
          }
          if ((output & 0xFF00) == 0x200)
          {
              CbManualoverfan.Text = "Stage 2";
          }
          if ((output & 0xFF00) == 0x300)
          {
              CbManualoverfan.Text = "Stage 3";
          }

          // The second word packs two unsigned bytes, the manual heating value low and the manual
          // cooling value high. For example, 0x3214 shows 20 and 50.
          output = m100Variables[1].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);

          TbManualoverheat.Text = Convert.ToString(output & 0x00FF);
          TbManualovercool.Text = Convert.ToString((output & 0xFF00) >> 8);
      }

      /// <summary>
      /// Loads one word from 0x0004. Bits 0 and 4 encode parity and bit 1 encodes stop bits.
      /// </summary>
      private void serialport()
      {
          CreateAndRegisterVariables100(0x0004, 1);
          mDriver.UpdateItem(mStatusItem);
          RuntimeValueAttributes attributes;
          long serialport = m100Variables[0].GetInt64(ValueSelection.Any,
              out attributes, ValueTransformation.Raw);
          // These checks run in order, so Mark wins when both 0x1 and 0x10 are set. "None" is
          // shown when neither parity bit is set.
          if ((serialport & 0x1) > 0)
          {
              CbSerialPortSettingsParity.Text = "Even";
          }
          if ((serialport & 0x10) > 0)
          {
              CbSerialPortSettingsParity.Text = "Mark";
          }
          if ((serialport & 0x11) == 0x0)
          {
              CbSerialPortSettingsParity.Text = "None";
          }
          // The two stop-bit checks cover every value: bit 1 set shows Two, clear shows One.
          if ((serialport & 0x2) > 0)
          {
              CbSerialPortSettingsStopBits.Text = "Two";
          }
          if ((serialport & 0x2) == 0)
          {
              CbSerialPortSettingsStopBits.Text = "One";
          }

      }
      /// <summary>
      /// Bits 8 to 11 of the word at 0x0019 pick each input's regulation entry, with set meaning
      /// index 0. Bits 12 to 15 pick its normal state with the opposite mapping, where set means
      /// index 1. The low byte is not used here.
      /// </summary>
      private void inputss()
      {
          CreateAndRegisterVariables100(0x0019, 0x0001);
          mDriver.UpdateItem(mStatusItem);
          RuntimeValueAttributes attributes;
          long inputs = m100Variables[0].GetInt64(ValueSelection.Any,
                out attributes, ValueTransformation.Raw);
          if ((inputs & 0x100) > 0)
          {
              CbInputsDI1regulationDI1.SelectedIndex = 0;
          }
          else
          {
              CbInputsDI1regulationDI1.SelectedIndex = 1;
          }
          if ((inputs & 0x200) > 0)
          {
              CbInputsDI2regulationDI2.SelectedIndex = 0;
          }
          else
          {
              CbInputsDI2regulationDI2.SelectedIndex = 1;
          }
          if ((inputs & 0x400) > 0)
          {
              CbInputsDI3regulationDI3.SelectedIndex = 0;
          }
          else
          {
              CbInputsDI3regulationDI3.SelectedIndex = 1;
          }
          if ((inputs & 0x800) > 0)
          {
              CbInputsDI4regulationDI4.SelectedIndex = 0;
          }
          else
          {
              CbInputsDI4regulationDI4.SelectedIndex = 1;
          }
          if ((inputs & 0x1000) > 0)
          {
              CbInputsNormalStateDI1.SelectedIndex = 1;
          }
          else
          {
              CbInputsNormalStateDI1.SelectedIndex = 0;
          }
          if ((inputs & 0x2000) > 0)
          {
              CbInputsNormalStateDI2.SelectedIndex = 1;
          }
          else
          {
              CbInputsNormalStateDI2.SelectedIndex = 0;
          }
          if ((inputs & 0x4000) > 0)
          {
              CbInputsNormalStateDI3.SelectedIndex = 1;
          }
          else
          {
              CbInputsNormalStateDI3.SelectedIndex = 0;
          }
          if ((inputs & 0x8000) > 0)
          {
              CbInputsNormalStateDI4.SelectedIndex = 1;
          }
          else
          {
              CbInputsNormalStateDI4.SelectedIndex = 0;
          }

          // A separate single-word read from 0x0034 follows; it replaces the input word read above
          // in m100Variables[0].
          CreateAndRegisterVariables100(0x0034, 0x0001);
          mDriver.UpdateItem(mStatusItem);
          inputs = m100Variables[0].GetInt64(ValueSelection.Any,
              out attributes, ValueTransformation.Raw);

          // Each nibble is a 1-based range code, converted to a 0-based index. For example, 0x2131
          // gives AI1 0, AI2 2, AI3 0 and AI4 1. A nibble of 0 gives -1, which clears the
          // selection, and a code beyond the list's item count makes the SelectedIndex setter
          // throw.
          CbAI1Range.SelectedIndex = Convert.ToInt16((inputs & 0xF) - 1);
          CbAI2Range.SelectedIndex = Convert.ToInt16(((inputs & 0xF0) >> 4) - 1);
          CbAI3Range.SelectedIndex = Convert.ToInt16(((inputs & 0xF00) >> 8) - 1);
          CbAI4Range.SelectedIndex = Convert.ToInt16(((inputs & 0xF000) >> 12) - 1);
      }
    }
}
