/*
 * Code-behind for a Windows Forms module window. Menu handlers open a register-list form, refresh
 * the settings and tab views, and switch between a compact and an expanded window size. A timer
 * handler polls numbered registers of the module at realadresamodulu over channel. It decodes
 * status bits, uptime, BCD clock values, signed PID bytes and hundredths-of-a-degree temperatures
 * into status-bar items and text boxes. Most decoded values are also passed to popis.Update under
 * a fixed index between 0 and 7.
 */
using System;
using System.Drawing;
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
        /// Opens a register list for the module shown in LbModul; the final false is the only
        /// difference from the settings-file handler below, which passes true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
                FormRegisterList regForm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
                regForm.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
                FormRegisterList regForm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
                regForm.Show();
        }

        /// <summary>
        /// Reloads settings first so the two tab handlers, called with this menu's sender and args,
        /// redraw from fresh values.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
             readsettings();
             tabControl1_SelectedIndexChanged(sender, e);
             tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Every user gets 720x515; the service user is then resized again to 720x630 to make room
        /// for the initialization group box.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
                  ChangeFormSize(720, 515);
                  PbMaxSize.Visible = false;
                  PbMinSize.Visible = true;
                  if (FormMain.programuser == "service")
                  {
                      ChangeFormSize(720, 630);
                      GbInitialization.Visible = true;
                  } 

                   
        }

        /// <summary>
        /// Collapses to 310 wide and always hides GbInitialization, so a service user must expand
        /// again to see it.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
                  ChangeFormSize(310, 515);
                  PbMinSize.Visible = false;
                  PbMaxSize.Visible = true;
                  GbInitialization.Visible = false;

        }
        /// <summary>
        /// Register 3 supplies both the connection flag (ErrorValue) and the commissioning bit
        /// 0x8000; register 2 bit 0x100 drives the INIT indicator.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            //---Comm state
            Register regcommstate = new Register(channel, realadresamodulu, 3);
            Register init = new Register(channel, realadresamodulu, 2);
            Popis popis = new Popis();

            if (regcommstate.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            //--initialization
            if ((init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            //--commisioning
             if ((regcommstate.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

             //---Uptime
            regcommstate.Update(channel, realadresamodulu, 0x0004);
            // Uptime is 32 bits split across two registers: register 4 holds the low word and
            // register 5 the high word. For example, 16 and 1 give 16 + 65536 = 65552.
            uptime =  Convert.ToInt32(regcommstate.LongValue);
            regcommstate.Update(channel, realadresamodulu, 0x0005);
            TbUptime.Text = Convert.ToString(uptime + Convert.ToInt32(regcommstate.LongValue << 16));
            popis.Update(channel, realadresamodulu, TbUptime.Text, 5);

            //---Outputs
            regcommstate.Update(channel, realadresamodulu, 0x0007);
            // Register 7 is read once and tested for bits 0x01, 0x0400 and 0x0800, forwarded to
            // popis under indexes 0, 6 and 7.
            if ((regcommstate.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 0);
            }
            else 
            {
                btoutheat.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 0);
            }
            
           if ((regcommstate.LongValue & 0x0400) > 0)
            {
                BtHeatRequest.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 6);
            }
            else 
            {
                BtHeatRequest.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu, "0",6);
            }
           if ((regcommstate.LongValue & 0x0800) > 0)
            {
                BtCoolRequest.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 7);
            }
            else 
            {
                BtCoolRequest.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 7);
            }
           //---RTC
           regcommstate.Update(channel, realadresamodulu, 0x0031);
           // Clock registers are BCD, with one decimal digit per nibble. Register 0x31 = 0x0459
           // gives seconds 5*10+9 = 59 from the low byte and minutes 4, padded to "04", from the
           // high byte.
           double seconds = (regcommstate.LongValue & 0x000F) + ((regcommstate.LongValue & 0x00F0) >> 4)*10;
            if (seconds < 10)
            {
                cassec = "0"+Convert.ToString(seconds);
            }
            else
            cassec = Convert.ToString(seconds);

           double minutes = ((regcommstate.LongValue & 0x0F00) >> 8) + ((regcommstate.LongValue & 0xF000) >> 12) * 10;
           if (minutes < 10)
           {
               casmin = "0" + Convert.ToString(minutes);
           }

           else 
           casmin = Convert.ToString(minutes);
           regcommstate.Update(channel, realadresamodulu,0x0032);
           double hours = (regcommstate.LongValue & 0x000F) + ((regcommstate.LongValue & 0x00F0) >> 4) * 10;
           // Hours are not zero-padded, unlike minutes and seconds, so 9 o'clock shows as
           // "9:04:59".
           Tb_RTC_Time.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;
           double dayOfWeek = ((regcommstate.LongValue & 0x0F00) >> 8) + ((regcommstate.LongValue & 0xF000) >> 12) * 10;

           regcommstate.Update(channel, realadresamodulu, 0x0033);
           double dayOfMonth = (regcommstate.LongValue & 0x000F) + ((regcommstate.LongValue & 0x00F0) >> 4) * 10;
           double month = ((regcommstate.LongValue & 0x0F00) >> 8) + ((regcommstate.LongValue & 0xF000) >> 12) * 10;
           
           regcommstate.Update(channel, realadresamodulu, 0x0034);
           double year = (regcommstate.LongValue & 0x000F) + ((regcommstate.LongValue & 0x00F0) >> 4) * 10;
           // Day-of-week codes 1 to 7 map to Monday through Sunday; any other code leaves the
           // previous Tb_RTC_Day text in place.
           if (dayOfWeek == 1)
           {
               Tb_RTC_Day.Text = "Monday";
           }
           else if (dayOfWeek == 2)
           {
               Tb_RTC_Day.Text = "Tuesday";
           }
           else if (dayOfWeek == 3)
           {
               Tb_RTC_Day.Text = "Wednesday";
           }
           else if (dayOfWeek == 4)
           {
               Tb_RTC_Day.Text = "Thursday";
           }
           else if (dayOfWeek == 5)
           {
               Tb_RTC_Day.Text = "Friday";
           }
           else if (dayOfWeek == 6)
           {
               Tb_RTC_Day.Text = "Saturday";
           }
           else if (dayOfWeek == 7)
           {
               Tb_RTC_Day.Text = "Sunday";
           }
           // Only the two-digit BCD year is read, so 0x0024 becomes 2024. Day and month are
           // unpadded, giving for example "5.3.2024".
           Tb_RTC_Date.Text = Convert.ToString(dayOfMonth.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);

           // While checked, the synchronize fields follow the PC clock on every tick. Hours,
           // minutes and seconds are padded to two digits, but day, month and year are not, and
           // the weekday is the English DayOfWeek name, such as "Monday".
           if (ChbSynchronizePCTime.Checked)
           {
               TbSynchronizeSeconds.Text =  System.DateTime.Now.Second.ToString().PadLeft(2,'0');
               TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
               TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
               TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString() ;
               TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
               TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
               CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();

           }
           regcommstate.Update(channel, realadresamodulu, 0x0008);
           // Register 8 packs two signed percentages: heat in the low byte and cool in the high
           // byte. Masking yields 0 to 255, and the sbyte cast (unchecked) restores the sign, so
           // 0xF6 becomes -10.
           Int64 heatByte =  (Int16)regcommstate.LongValue & 0x00FF;
           sbyte pidHeat = (sbyte)heatByte;
                             
           TbPIDHeat.Text  = Convert.ToString(pidHeat) + "%";
           popis.Update(channel, realadresamodulu, Convert.ToString(pidHeat), 1);

           regcommstate.Update(channel, realadresamodulu, 0x0008);
           // The Int16 cast sign-extends, but the 0xFF00 mask drops the upper bits before the
           // shift. For example, 0x0AF6 gives 0x0A = 10% cool.
           Int64 coolByte =  (Int16)regcommstate.LongValue & 0xff00;
           coolByte >>= 8;
           sbyte pidCool = (sbyte)coolByte;
                            
           TbPIDCool.Text  = Convert.ToString(pidCool) + "%";
           popis.Update(channel, realadresamodulu, Convert.ToString(pidCool), 2);

           regcommstate.Update(channel, realadresamodulu, 0x0015);
           Int64 rawActualTemp = (Int16)regcommstate.LongValue;
           // The Int16 cast makes the reading signed. ~x + 1 equals -x, so dividing by -100 yields
           // x/100. For example, 2200 gives 22.00 and 0xFF38 (-200) gives -2.00.
           double actualTemp = Convert.ToDouble(~rawActualTemp + 1) / -100;
           TbActTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
           popis.Update(channel, realadresamodulu, string.Format("{0:F2}", actualTemp), 3);
                            
           regcommstate.Update(channel, realadresamodulu, 0x0016);
           Int64 rawOutsideTemp = (Int16)regcommstate.LongValue;
           // Outside temperature uses the same hundredths decoding from register 0x16 and goes to
           // popis index 4.
           double outsideTemp = Convert.ToDouble(~rawOutsideTemp + 1) / -100;
           TbOutsideTemp.Text = string.Format("{0:F2}", outsideTemp) + "°C";
           popis.Update(channel, realadresamodulu, string.Format("{0:F2}", outsideTemp), 4);


           regcommstate.Update(channel, realadresamodulu, 0x0019);
           // Mode bits are checked in priority order 0x01, 0x02, 0x04. If none is set, TbActMode
           // keeps its previous text.
           if ((regcommstate.LongValue & 0x0001) > 0)
           {
               TbActMode.Text = "Comfort/Day";
           }
           else if ((regcommstate.LongValue & 0x0002) > 0)
           {
               TbActMode.Text = "Precomfort/Night";
           }
           else if ((regcommstate.LongValue & 0x0004) > 0)
           {
               TbActMode.Text = "Economy/Depress";
           }
            
           regcommstate.Update(channel, realadresamodulu, 0x000C);
           // The correction (0x0C), heat setpoint (0x0D) and cool setpoint (0x0E) use the same
           // signed hundredths decoding but are only displayed and are not passed to popis.
           Int64 temp = (Int16)regcommstate.LongValue;
           double tempcor = Convert.ToDouble(~temp + 1) / -100;
           TbSetTempCorr.Text = string.Format("{0:F2}", tempcor) + "°C";
           regcommstate.Update(channel, realadresamodulu, 0x000D);
           Int64 tempheat = (Int16)regcommstate.LongValue;
           double tempsetheat = Convert.ToDouble(~tempheat + 1) / -100;
           TbSetptHeat.Text = string.Format("{0:F2}", tempsetheat) + "°C";
           regcommstate.Update(channel, realadresamodulu, 0x000E);
           Int64 tempcool = (Int16)regcommstate.LongValue;
           double tempsetcool = Convert.ToDouble(~tempcool + 1) / -100;
           TbSetptCool.Text = string.Format("{0:F2}", tempsetcool) + "°C";

        }
       
    }
}
