/*
 * Drives the settings and live-status form for one module, reached through `channel` and
 * `realadresamoduluUC200`. A timer tick reads single registers through one reused `Register`
 * object and refreshes the status bar, indicator buttons, temperatures, clock and uptime. Each
 * value is also passed to `Popis` with a slot index. The lowercase read methods each register a
 * block with `CreateAndRegisterVariables100`, call `mDriver.UpdateItem(mStatusItem)` and read
 * `m100Variables` by index, so every block must be read right after its own registration. Writes
 * go through `SetMaskValue`, and `allowwrite` gates them while controls are filled from the
 * device.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_F03B_fw_0201 : Form
    {
    /// <summary>
    /// Opens a non-modal register list for this module, passing the transfer object, the module
    /// label text, the module address and the channel. The final `false` is the only difference
    /// from the open-settings handler.
    /// </summary>
    private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        FormRegisterList registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);

            registerList.Show();
    }

    private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        // Same constructor call as the create handler except that the last argument is `true`, so
        // the two menu items share one list form type.
        FormRegisterList registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);

            registerList.Show();
    }

    private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
            // Reloads the settings first, then calls both tab-change handlers directly with the
            // menu's sender and arguments, so whatever they load for the selected tabs runs again
            // against the fresh settings.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);

    }

    private void PbMaxSize_Click(object sender, System.EventArgs e)
    {
          // Every user gets 720×515 first; the service user is then enlarged to 720×630 so the
          // initialization group box, shown only for that user, fits.
          ChangeFormSize(720, 515);
          PbMaxSize.Visible = false;
          PbMinSize.Visible = true;

          if (FormMain.programuser == "service")
        {
            ChangeFormSize(720, 630);
            GbInitialization.Visible = true;
        }
    }

    private void PbMinSize_Click(object sender, System.EventArgs e)
    {
            // The initialization group is hidden here regardless of user, so a later maximize must
            // show it again, which only the service branch does.
            ChangeFormSize(310, 515); //this width and height is needed for minimizing size of user form
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
    }

    /// <summary>
    /// Polls the module: register 3 is read first, and its `ErrorValue` alone decides the Connected
    /// or Disconnected label. Every later read reuses the same object through `Update` and does not
    /// check errors again.
    /// </summary>
    private void ReadingTimer_Tick(object sender, System.EventArgs e)
    {
            //read binary inputs, status of module, outputs and inputs
            Register regstate = new Register(channel, realadresamoduluUC200, 3);
            // Each displayed value is handed to `popisvstupu` as a string together with a slot
            // index, 0 to 8 in the order used below.
            Popis popisvstupu = new Popis();
            // Only an error value of exactly 1 counts as disconnected; any other value shows
            // Connected.
            if (regstate.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 8 (0x0100) of register 3 shows the INIT indicator and bit 15 (0x8000) the
            // commissioning indicator; for example 0x8100 shows both.
            if ((regstate.LongValue & 0x0100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;

            if ((regstate.LongValue & 0x8000) > 0) toolStripStatusCOMMISSIONING.Visible = true;
            else toolStripStatusCOMMISSIONING.Visible = false;


            regstate.Update(channel, realadresamoduluUC200, 4);
            // Register 4 is stored in the `uptime` field as an `Int32` and is not shown here; the
            // status-bar uptime comes from registers 1000 and 1001 below.
            uptime=Convert.ToInt32(regstate.LongValue);

          

            regstate.Update(channel, realadresamoduluUC200, 7);

            // In register 7, bits 8 and 9 drive the two input buttons and bits 0 and 1 the heat
            // and cool output buttons. Lit means light green, otherwise the default color, and
            // slots 0 to 3 receive "1" or "0" to match.
            if ((regstate.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                popisvstupu.Update(channel, realadresamoduluUC200, "1", 0); //nastaví popis pro DI1
            }
            else 
            {
                btdi1.BackColor = System.Drawing.Color.Empty;
                popisvstupu.Update(channel, realadresamoduluUC200, "0", 0);
            }
            if ((regstate.LongValue & 0x0200) > 0)
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                popisvstupu.Update(channel, realadresamoduluUC200, "1", 1);
            }
            else 
            {
                btdi2.BackColor = System.Drawing.Color.Empty;
                popisvstupu.Update(channel, realadresamoduluUC200, "0", 1);
            }
            if ((regstate.LongValue & 0x0001) > 0)
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                popisvstupu.Update(channel, realadresamoduluUC200, "1", 2);
            }
            else
            {
                btoutheat.BackColor = System.Drawing.Color.Empty;
                popisvstupu.Update(channel, realadresamoduluUC200, "0", 2);
            }
            if ((regstate.LongValue & 0x0002) > 0)
            {
                btoutcool.BackColor = System.Drawing.Color.LightGreen;
                popisvstupu.Update(channel, realadresamoduluUC200, "1", 3);
            }
            else
            {
                btoutcool.BackColor = System.Drawing.Color.Empty;
                popisvstupu.Update(channel, realadresamoduluUC200, "0", 3);
            }

          


            regstate.Update(channel, realadresamoduluUC200, 8);
            // The low byte of register 8 is read as a signed percentage, so raw 0x14F6 keeps 0xF6,
            // which becomes -10 as `sbyte` and shows "-10%".
            long pidheat = (short)regstate.LongValue & 0x00ff;
            sbyte pidheatvalue = (sbyte)pidheat;
            TbPIDHeat.Text = Convert.ToString(pidheatvalue) + "%";
            popisvstupu.Update(channel, realadresamoduluUC200, Convert.ToString(pidheatvalue), 4);
            // Register 8 is read a second time, so the cooling byte comes from a new read rather
            // than the value used for heating.
            regstate.Update(channel, realadresamoduluUC200, 8);
            // The high byte is masked and shifted down, then read as signed, so 0x14F6 gives 0x14
            // = 20 and shows "20%", while 0xEC00 gives -20.
            long pidcool = (short)regstate.LongValue & 0xff00;
            pidcool >>= 8;
            sbyte pidcoolvalue = (sbyte)pidcool;
            TbPIDCool.Text = Convert.ToString(pidcoolvalue) + "%";
            popisvstupu.Update(channel, realadresamoduluUC200, Convert.ToString(pidcoolvalue), 5);

           
            //negative numbers comprehension
           
            regstate.Update(channel, realadresamoduluUC200, 12);
            // Casting to `short` sign-extends the 16-bit value, and negating it and then dividing
            // by -100 gives the same result as dividing the signed value by 100. For example, raw
            // 0xFF38 becomes -200, then 200, and shows "-2.00°C".
            long correctedrelorigsetptemp = (short)regstate.LongValue;
            correctedrelorigsetptemp = ((~correctedrelorigsetptemp) + 1);
            double vystupcorrectedrelorigsetptemp = (((Double)Convert.ToDouble(correctedrelorigsetptemp)) / (-100));
            TbSetTempCorr.Text = String.Format("{0:F2}", vystupcorrectedrelorigsetptemp) + "°C";

            regstate.Update(channel, realadresamoduluUC200, 13);
            // Same decoding as the register above: raw 2150 becomes -2150 after negation and shows
            // "21.50°C".
            long correctedsetheatingsetptemp = (short)regstate.LongValue;
            correctedsetheatingsetptemp = ((~correctedsetheatingsetptemp) + 1);
            double vystupcorrectedsetheatingsetptemp = (((Double)Convert.ToDouble(correctedsetheatingsetptemp)) / (-100));
            TbSetptHeat.Text = String.Format("{0:F2}", vystupcorrectedsetheatingsetptemp) + "°C";

            regstate.Update(channel, realadresamoduluUC200, 14);
            // Same signed hundredths decoding, written into the cooling setpoint box.
            long correctedsecsetcoolsetptemp = (short)regstate.LongValue;
            correctedsecsetcoolsetptemp = ((~correctedsecsetcoolsetptemp) + 1);
            double vystupcorrectedsecsetcoolsetptemp = (((Double)Convert.ToDouble(correctedsecsetcoolsetptemp)) / (-100));
            TbSetptCool.Text = String.Format("{0:F2}", vystupcorrectedsecsetcoolsetptemp) + "°C";

            regstate.Update(channel, realadresamoduluUC200, 21);
            // Same decoding for the actual temperature; the two-decimal text is also sent to slot
            // 6.
            long correcteddacttempb = (short)regstate.LongValue;
            correcteddacttempb = ((~correcteddacttempb) + 1);
            double vystupcorrecteddacttempb = (((Double)Convert.ToDouble(correcteddacttempb)) / (-100));
            TbActTemp.Text = String.Format("{0:F2}", vystupcorrecteddacttempb) + "°C";
            popisvstupu.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", vystupcorrecteddacttempb), 6);

            regstate.Update(channel, realadresamoduluUC200, 22);
            // Same decoding for the outside temperature, which is also sent to slot 7.
            long correctedouttemp = (short)regstate.LongValue;
            correctedouttemp = ((~correctedouttemp) + 1);
            double vystupcorrectedouttemp = (((Double)Convert.ToDouble(correctedouttemp)) / (-100));
            TbOutsideTemp.Text = String.Format("{0:F2}", vystupcorrectedouttemp) + "°C";
            popisvstupu.Update(channel, realadresamoduluUC200, String.Format("{0:F2}",vystupcorrectedouttemp), 7);

            // Only the lowest set bit among bits 0 to 2 decides the label. If none is set,
            // `TbActMode` keeps whatever text it had before.
            regstate.Update(channel, realadresamoduluUC200, 25);
            // zjisteni jake je aktualni pritomnostni mode
            if ((regstate.LongValue & 0x01) > 0) { TbActMode.Text = "Comfort/Day";  }
            else if ((regstate.LongValue & 0x02) > 0) { TbActMode.Text = "Precomfort/Night"; }
            else if ((regstate.LongValue & 0x04) > 0) { TbActMode.Text = "Economy/Depress"; }

            regstate.Update(channel, realadresamoduluUC200, 29);
            // Either bit 4 or bit 5 of register 29 shows the info icon and label; both must be
            // clear to hide them.
            if (((regstate.LongValue & 0x10) > 0) | ((regstate.LongValue & 0x20) > 0))
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
                }
            else 
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }      



            regstate.Update(channel, realadresamoduluUC200, 49);
            // Clock registers hold BCD digits, with one nibble per decimal digit. The low byte of
            // register 49 is seconds and the high byte minutes, so 0x3459 gives 59 seconds and 34
            // minutes, and values below 10 get a leading zero.
            double rtc_stavsec = (regstate.LongValue & 0x0f) + ((regstate.LongValue & 0xf0) >> 4) * 10;
            if (rtc_stavsec < 10) { cassec = ("0" + Convert.ToString(rtc_stavsec)); }
            else { cassec = Convert.ToString(rtc_stavsec); }
            double rtc_stavmin = ((regstate.LongValue & 0x0f00) >> 8) + ((regstate.LongValue & 0xf000) >> 12) * 10;
            if (rtc_stavmin < 10) { casmin = ("0" + Convert.ToString(rtc_stavmin)); }
            else { casmin = Convert.ToString(rtc_stavmin); }
            regstate.Update(channel, realadresamoduluUC200, 50);
            // The hour comes from the low byte of register 50 and is not zero-padded, so 0x0709
            // shows "9:mm:ss". The high byte is the weekday used further down.
            double rtc_stavhod = (regstate.LongValue & 0x0f) + ((regstate.LongValue & 0xf0) >> 4) * 10;
            TbRTCTime.Text = Convert.ToString(rtc_stavhod) + ":" + casmin + ":" + cassec;

            double rtc_stavden = ((regstate.LongValue & 0x0f00) >> 8) + ((regstate.LongValue & 0xf000) >> 12) * 10;

            regstate.Update(channel, realadresamoduluUC200, 51);
            // Register 51 holds the day of month in its low byte and the month in its high byte,
            // both BCD.
            double rtc_stavdatden = (regstate.LongValue & 0x0f) + ((regstate.LongValue & 0xf0) >> 4) * 10;
            double rtc_stavdatmes = ((regstate.LongValue & 0x0f00) >> 8) + ((regstate.LongValue & 0xf000) >> 12) * 10;

            regstate.Update(channel, realadresamoduluUC200, 52);
            // The year is a two-digit BCD value in the low byte of register 52 and is shown as
            // 2000 plus that number, so 0x0025 gives 2025.
            double rtc_stavdatrok = (regstate.LongValue & 0x0f) + ((regstate.LongValue & 0xf0) >> 4) * 10;
            // Weekday 1 to 7 maps to Monday to Sunday; any other decoded value leaves `TbRTCDay`
            // unchanged.
            if (rtc_stavden == 1) { TbRTCDay.Text = "Monday"; }
            else if (rtc_stavden == 2) { TbRTCDay.Text = "Tuesday"; }
            else if (rtc_stavden == 3) { TbRTCDay.Text = "Wednesday"; }
            else if (rtc_stavden == 4) { TbRTCDay.Text = "Thursday"; }
            else if (rtc_stavden == 5) { TbRTCDay.Text = "Friday"; }
            else if (rtc_stavden == 6) { TbRTCDay.Text = "Saturday"; }
            else if (rtc_stavden == 7) { TbRTCDay.Text = "Sunday"; }
            TbRTCDate.Text = Convert.ToString(rtc_stavdatden.ToString() + "." + rtc_stavdatmes.ToString() + ".") + Convert.ToString(2000 + rtc_stavdatrok);

            // While the checkbox is ticked, every tick copies the PC clock into the synchronize
            // fields. Time parts are zero-padded to two digits, the date parts are not, and the
            // weekday is the English `DayOfWeek` name.
            if(ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text= DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text= DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();

            }

            regstate.Update(channel, realadresamoduluUC200, 140);
            // Register 140 is read unsigned in hundredths, so 4550 shows "45.50%" and goes to slot
            // 8.
            long aktualrh = regstate.LongValue;
            double vystupaktualrh = Convert.ToDouble(aktualrh) / 100;
            TbActualRH.Text=String.Format("{0:F2}", vystupaktualrh) + "%";
            popisvstupu.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", vystupaktualrh), 8);

            // Register 1000 is the low word and 1001 the high word shifted up 16 bits. For
            // example, 5 and 2 give 2×65536+5 = 131077.
            regstate.Update(channel, realadresamoduluUC200, 1000);
            long uptimeinformation = regstate.LongValue;
            regstate.Update(channel, realadresamoduluUC200, 1001);
            long uptimeinformation16 = regstate.LongValue << 16; //uptime is held in 2 registers (32 bits)
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeinformation + uptimeinformation16);
    }

    /// <summary>
    /// Does nothing while `allowwrite` is false, so code that sets the combo box text during
    /// loading does not trigger a write.
    /// </summary>
    private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (allowwrite == true)
        {
            // Baud rates 1200 to 115200 map to codes 10 to 17. Text matching none of them leaves
            // `br` at its previous value, which is then written.
            if (CbBaudrate.Text == "1200")  { br=10; }
            if (CbBaudrate.Text == "2400")  { br=11; }
            if (CbBaudrate.Text == "4800")  { br=12; }
            if (CbBaudrate.Text == "9600")  { br=13; }
            if (CbBaudrate.Text == "19200") { br=14; }
            if (CbBaudrate.Text == "38400") { br = 15; }
            if (CbBaudrate.Text == "57600") { br = 16; }
            if (CbBaudrate.Text == "115200") { br = 17; }
            // The code moves into the high byte; for example, 9600 gives 13, so 0x0D00. It is
            // passed with mask 0xFF00 and 3 as the last argument.
            ushort baudbits = (ushort)(br << 8);
            SetMaskValue(0xFF00, baudbits, 3);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
        }
    }

    /// <summary>
    /// Setting minimum, maximum and size to the same value locks the form at that size. Only the
    /// width adds `FormMain.BorderWidth`; the height is used as given.
    /// </summary>
    private void ChangeFormSize(int width, int height)
    {
        this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
        this.MaximumSize = this.MinimumSize;
        this.Size = this.MinimumSize;
    }

    private void iniceprom()
    {
        // Passes mask 0x0001 and value 0x0001 with 2 as the last argument, targeting bit 0 only.
        SetMaskValue(0x0001, 0x0001, 2);
    }

    /// <summary>
    /// Reads two blocks that share `m100Variables`: nine values from address 11, then seven from
    /// 0x20. Every value is cast to `Int16` so negative settings keep their sign before division by
    /// 100.
    /// </summary>
    private void temperature()
    {
        CreateAndRegisterVariables100(0x0b, 9); //primo od adresy 11 (100)

            mDriver.UpdateItem(mStatusItem);
        RuntimeValueAttributes mFloat1;
        
            // Index 0 of the first block is the temperature correction; raw 0xFF9C becomes -100
            // and shows "-1.00".
            long correctedsetKorig = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrectedsetkorig = (((Double)Convert.ToDouble(correctedsetKorig)) / 100);

            Tb_Temperature_SetTempCorrection.Text=String.Format("{0:F2}", vystupcorrectedsetkorig);

            // Indexes 3 to 5 are the heating setpoints for day, night and depression, each shown
            // in hundredths, so 2100 shows "21.00".
            long correcteddaysetcorrheatemp = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrecteddaysetcorrheattemp = (((Double)Convert.ToDouble(correcteddaysetcorrheatemp)) / 100);

            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", vystupcorrecteddaysetcorrheattemp);

            long correctednightsetcorrheatemp = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrectednightsetcorrheattemp = (((Double)Convert.ToDouble(correctednightsetcorrheatemp)) / 100);

            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", vystupcorrectednightsetcorrheattemp);

            long correcteddepresssetcorrheatemp = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrecteddepresssetcorrheattemp = (((Double)Convert.ToDouble(correcteddepresssetcorrheatemp)) / 100);

            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", vystupcorrecteddepresssetcorrheattemp);

            // Indexes 6 to 8 are the matching cooling setpoints, decoded the same way.
            long correcteddaysetcorrcooltemp = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrecteddaysetcorrcooltemp = (((Double)Convert.ToDouble(correcteddaysetcorrcooltemp)) / 100);

            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", vystupcorrecteddaysetcorrcooltemp);

            long correctednightsetcorrcooltemp = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrectednightsetcorrcooltemp = (((Double)Convert.ToDouble(correctednightsetcorrcooltemp)) / 100);

            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", vystupcorrectednightsetcorrcooltemp);

            long correcteddepresssetcorrcooltemp = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrecteddepresssetcorrcooltemp = (((Double)Convert.ToDouble(correcteddepresssetcorrcooltemp)) / 100);

            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", vystupcorrecteddepresssetcorrcooltemp);




            // From here, indexes 0 to 3 are read again and refer to the block registered by this
            // call, not the earlier one.
            CreateAndRegisterVariables100(0x20, 7);

            mDriver.UpdateItem(mStatusItem);

            long correctedminsetkorig = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // This value alone is divided by -100, so its sign is flipped: raw 150 shows "-1.50"
            // and raw -150 shows "1.50". The shown text is also kept in `valueminreltempcorr`.
            double vystupcorrectedminsetkorig = (((Double)Convert.ToDouble(correctedminsetkorig)) / (-100));
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", vystupcorrectedminsetkorig);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            // The maximum correction uses a plain division by 100, and its text is kept in
            // `valuemaxreltempcorr`.
            long correctedmaxsetkorig = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrectedmaxsetkorig = (((Double)Convert.ToDouble(correctedmaxsetkorig)) / 100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", vystupcorrectedmaxsetkorig);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            // Indexes 2 and 3 are the minimum and maximum user temperatures, signed hundredths, so
            // 1500 shows "15.00".
            long correctedminnumsettkorig = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrectedminnumsettkorig = (((Double)Convert.ToDouble(correctedminnumsettkorig)) / 100);
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", vystupcorrectedminnumsettkorig);

            long correctedmaxnumsettkorig = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            double vystupcorrectedmaxnumsettkorig = (((Double)Convert.ToDouble(correctedmaxnumsettkorig)) / 100);
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", vystupcorrectedmaxnumsettkorig);
    }
    private void outputs()
    {
        // Reads two values from address 9; the first holds the manual override flags and the
        // second the override values.
        CreateAndRegisterVariables100(0x09, 2);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes mFloat1;

            long manoutchbs = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // Bit 1 ticks manual overheat and bit 2 manual overcool; each box is set on every
            // read, so a cleared bit unticks it.
            if ((manoutchbs & 0x0002) > 0) { ChbManualOverheat.Checked = true; } else { ChbManualOverheat.Checked = false; }
            if ((manoutchbs & 0x0004) > 0) { ChbManualOverCool.Checked = true; } else { ChbManualOverCool.Checked = false; }
          

            long manouttemps = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // The low byte is the heat value and the high byte the cool value. Unlike the timer's
            // PID bytes they are shown unsigned, so 0xF6 shows 246.
            Tb_Outputs_ManualOverHeat_Value.Text=Convert.ToString(manouttemps & 0x00ff);
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((manouttemps & 0xff00)>>8);
           
    }
    private void serialport()
    {
        // Reads the single value at address 4 for the serial parity and stop-bit settings.
        CreateAndRegisterVariables100(4, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes mFloat1;

            long comsetserport = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // The checks run in order, so when bits 0 and 4 are both set Mark wins, and None is
            // chosen when neither parity bit is set.
            if ((comsetserport & 0x0001) > 0) { CbSerialPortSettingsParity.Text = "Even"; }
            if ((comsetserport & 0x0010) > 0) { CbSerialPortSettingsParity.Text = "Mark"; }
            if ((comsetserport & 0x0011) == 0) { CbSerialPortSettingsParity.Text = "None"; }
            // Bit 1 chooses Two stop bits when set and One when clear, so exactly one of the two
            // assignments runs.
            if ((comsetserport & 0x0002) > 0) { CbSerialPortSettingsStopBits.Text = "Two"; }
            if ((comsetserport & 0x0002) == 0) { CbSerialPortSettingsStopBits.Text = "One"; }

    }
    /// <summary>
    /// Bits 0 to 4 of the value at address 45 enable or disable groups of radio buttons and picture
    /// boxes. The value at address 22 then decides which of those radio buttons are checked.
    /// </summary>
    private void setmodes()
    {
        CreateAndRegisterVariables100(45, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes mFloat1;

            long setpressmod = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // Bit 0 enables or disables the Day and Comfort buttons and their pictures together,
            // so both names always share the same state.
            if ((setpressmod & 0x0001) > 0)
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
            // Bit 1 drives the Night and Precomfort buttons with their pictures, and bit 2 drives
            // Depression and Economy.
            if ((setpressmod & 0x0002) > 0) {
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
            if ((setpressmod & 0x0004) > 0) {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;}
            else {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            // Bit 3 covers Auto and bit 4 covers Party, each with their picture boxes.
            if ((setpressmod & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else 
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((setpressmod & 0x0010) > 0)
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


            // Reuses `m100Variables` for the value at address 22, so index 0 now refers to that
            // value.
            CreateAndRegisterVariables100(22, 1);

            mDriver.UpdateItem(mStatusItem);

            long actoperpresmod = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // The same bit layout as the enable mask sets `Checked` on paired buttons: bit 0 for
            // Comfort and Day, bit 1 for Precomfort and Night, bit 2 for Economy and Depression.
            if ((actoperpresmod & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((actoperpresmod & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((actoperpresmod & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            // Bit 3 checks Auto and bit 4 checks Party; a clear bit explicitly unchecks the
            // button.
            if ((actoperpresmod & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((actoperpresmod & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }


    }
    /// <summary>
    /// Reads the same address 45 as `setmodes`, but shows the bits as allowed-mode checkboxes
    /// instead of enabling radio buttons.
    /// </summary>
    private void allowedmodes()
    {
        
        CreateAndRegisterVariables100(45, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes mFloat1;

            long alloperpresmod = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // Each of bits 0 to 2 ticks two boxes at once (Comfort/Day, Night/Precomfort,
            // Depression/Economy), so each pair always matches.
            if ((alloperpresmod & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((alloperpresmod & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((alloperpresmod & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            // Bits 3 and 4 tick Auto and Party; every box is written on each call, so boxes follow
            // the device value exactly.
            if ((alloperpresmod & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((alloperpresmod & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
    }
    /// <summary>
    /// Each bit of the value at address 44 ticks one edit-permission checkbox, with every box
    /// rewritten on each call.
    /// </summary>
    private void allowedoperationsmodes()
    {
        CreateAndRegisterVariables100(44, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes mFloat1;

            long mainisetmodeallowed = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // Bits 0 to 3 cover temperature correction and the day, night and depression heating
            // temperatures.
            if ((mainisetmodeallowed & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((mainisetmodeallowed & 0x0002 ) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((mainisetmodeallowed & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else 
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((mainisetmodeallowed & 0x0008) > 0 )
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            // Bits 4 to 6 cover the cooling day, night and depression temperatures.
            if ((mainisetmodeallowed & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((mainisetmodeallowed & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((mainisetmodeallowed & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            // Bit 7 is time, bit 8 presence mode and bit 10 time program; bit 9 (0x0200) is not
            // read here.
            if ((mainisetmodeallowed & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((mainisetmodeallowed & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((mainisetmodeallowed & 0x0400) > 0)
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
        // Writes stay blocked while the controls are set from the device and the flag is restored
        // only at the end.
        bool previousAllowWrite = allowwrite;
        // `allowwrite` is switched off before the controls change, so handlers that check it do
        // not write back while the form is being filled.
        allowwrite = false;
        
        // Reads the value at address 25 and uses bit 0 to choose which group boxes are active.
        CreateAndRegisterVariables100(25, 1); //priem na state: presencemode

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes mFloat1;

            long mainpresmodselect = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // Bit 0 set enables groups 10 and 13 and disables 9 and 12; clear does the reverse, so
            // exactly one box of each pair is active.
            if ((mainpresmodselect & 0x0001) > 0) { groupBox10.Enabled = true; groupBox9.Enabled = false; groupBox13.Enabled = true; groupBox12.Enabled = false; }
            else { groupBox9.Enabled = true; groupBox10.Enabled = false; groupBox12.Enabled = true; groupBox13.Enabled = false; }
            // Restores the saved flag rather than forcing it to `true`, so a caller that had
            // already turned writes off keeps them off.
            allowwrite = previousAllowWrite;
        

    }
    /// <summary>
    /// Reads the same address 25 as `presencemode`, but uses bits 8 to 11 to set the input combo
    /// boxes.
    /// </summary>
    private void inputss()
    {
        CreateAndRegisterVariables100(25, 1);



            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes mFloat1;

            long di1config = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.SelectionNone, out mFloat1, ValueTransformation.TransformationNone);
            // Bits 8 and 9 choose whether each input enables or disables regulation. Bits 10 and
            // 11 choose normally open when set and normally closed when clear.
            if ((di1config & 0x0100) > 0) { CbInputsDI1regulationDI1.Text = "Regulation enable"; } else { CbInputsDI1regulationDI1.Text = "Regulation disable"; }
            if ((di1config & 0x0200) > 0) { CbInputsDI1regulationDI2.Text = "Regulation enable"; } else { CbInputsDI1regulationDI2.Text = "Regulation disable"; }
            if ((di1config & 0x0400) > 0) { CbInputsNormalStateDI1.Text = "Normally open"; } else { CbInputsNormalStateDI1.Text = "Normally close"; }
            if ((di1config & 0x0800) > 0) { CbInputsNormalStateDI2.Text = "Normally open"; } else { CbInputsNormalStateDI2.Text = "Normally close"; }
    }

    }
}
