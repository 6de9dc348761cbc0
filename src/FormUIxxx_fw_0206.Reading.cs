/*
 * Polls one module, addressed by channel and realadresamoduluUI, and mirrors its registers into
 * the form's controls; the handlers also write settings back to it. ReadingTimer_Tick holds a lock
 * on the form while it reads the connection state, uptime, counters, input and relay bits,
 * temperatures, humidity and a BCD clock. It also passes text copies of ten of those values to a
 * Popis object, at positions 0 to 9. SBdata decodes five packed words from m100Variables, and
 * iniceprom and BtInitialization_Click write a status word through mDriver. TimeSynchronize stops
 * ReadingTimer while it writes the clock fields one by one with SetMaskValue, so no tick runs
 * between those writes.
 */
using System;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;


namespace Caldelio
{
	public partial class FormUIxxx_fw_0206 : Form
	{
        /// <summary>
        /// Splits five 16-bit words into byte-sized fields for the SB controls. Some fields show
        /// whole numbers and others tenths.
        /// </summary>
        void SBdata()
        {
            CreateAndRegisterVariables100(199, 5);
            // The driver refreshes mStatusItem before m100Variables is read below.
            mDriver.UpdateItem(mStatusItem);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            // Only the attributes from these reads are kept in attr. The low byte is the actual
            // position, so a word of 0x1234 shows 52.
            Int64 val100 = m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.None);
            #region Column SB_Current position
            //byte mask   cislo je v}sledek maskFF u LSB /vysledek po defaultnim prirazeni i16 do byte/
            this.Tb_SB_ActualPosition.Text = System.Convert.ToString(0xFF & val100);
            #endregion

            val100 = m100Variables[1].GetInt64(ValueSelection.Value, out attr, ValueTransformation.None);
            #region Column SB_Manual
            // Bit 0 of the second word is the manual flag. Its high byte is the commanded
            // position, so 0x1234 gives 18.
            if ((val100 & 0x0001) > 0)
            {
                this.Chb_SB_ManualControl.Checked = true;
            }
            else
            {
                this.Chb_SB_ManualControl.Checked = false;
            }
            #endregion
            #region Column SB_Command Position
            this.Tb_SB_PositionCommand.Text = System.Convert.ToString((0xFF00 & val100) >> 8);
            #endregion

            val100 = m100Variables[2].GetInt64(ValueSelection.Value, out attr, ValueTransformation.None);
            #region Column SB_Up,SB_Down,SB_Rotation
            // Bit 0 clear selects None and bit 0 set selects Up. Bit 1 is tested last, so Down is
            // checked whenever it is set, after either of the others.
            if ((val100 & 0x0001) == 0)
            {
                this.Rb_SB_None.Checked = true;
            }
            if ((val100 & 0x0001) > 0)
            {
                this.Rb_SB_Up.Checked = true;
            }
            if ((val100 & 0x0002) > 0)
            {
                this.Rb_SB_Down.Checked = true;
            }
            // The high byte is in tenths, so 0x25xx gives 37 and shows "3.7".
            double SB_rotationtime = System.Convert.ToDouble((0xFF00 & val100) >> 8) / 10;
            this.Tb_SB_RotationTime.Text = String.Format("{0:F1}", SB_rotationtime);
            #endregion
            val100 = m100Variables[3].GetInt64(ValueSelection.Value, out attr, ValueTransformation.None);
            #region Column SB Whole position time, Switch short time
            // The low byte is a whole number and is shown without decimals. The high byte is in
            // tenths.
            double SB_WholePosition = System.Convert.ToDouble(0xff & val100);
            this.Tb_SB_WholePositionTime.Text = String.Format("{0:F0}", SB_WholePosition);
            double SB_SwitchShortTime = System.Convert.ToDouble((0xFF00 & val100) >> 8) / 10;
            this.Tb_SB_SwitchShortTime.Text = String.Format("{0:F1}", SB_SwitchShortTime);
            #endregion
            val100 = m100Variables[4].GetInt64(ValueSelection.Value, out attr, ValueTransformation.None);
            #region Column SB_MoveShortTime, SB WaitingTime UpDown
            // Both bytes of the fifth word are in tenths. For example, 0x0A14 shows 2.0 for the
            // move time and 1.0 for the waiting time.
            double SB_MoveShootTime = System.Convert.ToDouble(0xff & val100) / 10;
            this.Tb_SB_MoveShortTime.Text = String.Format("{0:F1}", SB_MoveShootTime);
            double SB_WaitingTimeUpDown = System.Convert.ToDouble((0xFF00 & val100) >> 8) / 10;
            this.Tb_SB_WaitingTimeUpDown.Text = String.Format("{0:F1}", SB_WaitingTimeUpDown);
            #endregion
        }
        /// <summary>
        /// Writes the value 1 as the desired value of the status variable for statusLSB. The
        /// current value is read only to get its attributes for the write.
        /// </summary>
        void iniceprom()
        {
            // longvalue is a shared field, and ReadingTimer_Tick overwrites it with the low word
            // of the uptime on every tick.
            longvalue = 1;
            CreateAndRegisterVariables(statusLSB);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            Int64 val = mStatus.GetInt64(ValueSelection.Value, out attr, ValueTransformation.None);
            val = longvalue;
            mStatus.SetInt64Value(ValueSelection.Desired, val, attr, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
        }
		 void ReadingTimer_Tick(object sender, EventArgs e)
		 {
			// One Register object is reused: each Update call below replaces LongValue before the
			// next field is decoded.
			Register Registr;
			Registr = new Register(channel, realadresamoduluUI, 1);
            
			Popis Comm;
			Comm = new Popis();
            
			// The same lock on the form is taken by the Remote Leave handlers, so a write from
			// them cannot run in the middle of a poll.
			System.Threading.Monitor.Enter(this);
   

			// rychly dotaz

			Registr.Update(channel, realadresamoduluUI, 3);
			Register init = new Register(channel, realadresamoduluUI, 2);

			// Only the read with index 3 decides the connection state shown. If ErrorValue is 1 it
			// shows Disconnected, and any other value shows Connected.
			if (Registr.ErrorValue == 1)
			{
				toolStripStatusSTATUS.BackColor = Color.Red;
				toolStripStatusSTATUS.Text = "Disconnected!";
			}
			else
			{
				toolStripStatusSTATUS.BackColor = Color.Transparent;
				toolStripStatusSTATUS.Text = "Connected...";
			}

			// Bit 0x0100 of the word read with index 2 shows the init picture.
			if ((init.LongValue & 0x0100) == 0)
			{
				PictureInit.Visible = false;
			}
			else
			{
				PictureInit.Visible = true;
			}

			// The write-lock picture is shown when either bit 0x0800 or bit 0x1000 of the index-3
			// word is set.
			if( ((Registr.LongValue & 0x0800) == 0) & ((Registr.LongValue & 0x1000) == 0)) 
			{
				PictureWriteLock.Visible=false;
			}
			else
			{
				PictureWriteLock.Visible = true;
			}


			// Serial channels read the uptime at indexes 1000 and 1001, and other channels at 4
			// and 5.
			if(FormMain.COMCHANNEL[channel,0]=="Serial")
			{
				Registr.Update(channel, realadresamoduluUI, 1000);

				longvalue = Convert.ToInt64(Registr.LongValue) ;


				Registr.Update(channel, realadresamoduluUI, 1001);
				
				// Uptime = low word + (high word << 16). For example, a low word of 5 and a high
				// word of 2 gives 131077.
				toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(Registr.LongValue << 16));
			}
			else
			{
				Registr.Update(channel, realadresamoduluUI, 4);
			 
				longvalue = Convert.ToInt64(Registr.LongValue)  ;
			 
			 
				Registr.Update(channel, realadresamoduluUI, 5);
				
				toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(Registr.LongValue<<16));
			}
			Registr.Update(channel, realadresamoduluUI, 8);
 			TbTPO.Text=Registr.LongValue.ToString();
 			
 			Registr.Update(channel, realadresamoduluUI, 9);
 			PictureEepromWrite.Text=Registr.LongValue.ToString();
 			
 			Registr.Update(channel, realadresamoduluUI, 205);
 			// Index 205 packs two counts: the low byte for DI1 and the high byte for DI2. Index
 			// 206 holds the push count in its low byte.
 			Int64 di1count = Registr.LongValue&0xFF;
 			LbDI1Count.Text=di1count.ToString();
 			Int64 di2count = (Registr.LongValue&0xFF00)>>8;
 			LbDI2Count.Text=di2count.ToString();
 			
 			Registr.Update(channel, realadresamoduluUI, 206);
 			Int64 pushcount = Registr.LongValue&0xFF;
 			LbPushCount.Text=pushcount.ToString();
			  
			#region registry remote
			// Bits 0, 1 and 2 of index 10 colour the DI1, DI2 and Push buttons, and store "1" or
			// "0" at Comm positions 3, 4 and 5.
			Registr.Update(channel, realadresamoduluUI, 10);
			if ((Registr.LongValue & 0x0001) > 0)
			{
				BtDI1.BackColor = Color.LightGreen;
				Comm.Update(channel, realadresamoduluUI, "1", 3);
			}
			else
			{
				BtDI1.BackColor = Color.Empty;
				Comm.Update(channel, realadresamoduluUI, "0", 3);
			}

			if ((Registr.LongValue & 0x0002) > 0)
			{
				BtDI2.BackColor = Color.LightGreen;
				Comm.Update(channel, realadresamoduluUI, "1", 4);
			}
			else
			{
				BtDI2.BackColor = Color.Empty;
				Comm.Update(channel, realadresamoduluUI, "0", 4);
			}
			if ((Registr.LongValue & 0x0004) > 0)
			{
				BtPush.BackColor = Color.LightGreen;
				Comm.Update(channel, realadresamoduluUI, "1", 5);
			}
			else
			{
				BtPush.BackColor = Color.Empty;
				Comm.Update(channel, realadresamoduluUI, "0", 5);
			}
			
			
			// The latch bits 0x0100, 0x0200 and 0x0400 are shown only while tab 2 is selected.
			// Otherwise the latch buttons keep their last colours.
			if(tabControl1.SelectedIndex==2)
			{
				if ((Registr.LongValue & 0x0100) > 0)
				{
					BtLatchDI1.BackColor = Color.LightGreen;
				}
				else
				{
					BtLatchDI1.BackColor = Color.Empty;
				}
				if ((Registr.LongValue & 0x0200) > 0)
				{
					BtLatchDI2.BackColor = Color.LightGreen;
				}
				else
				{
					BtLatchDI2.BackColor = Color.Empty;
				}
				if ((Registr.LongValue & 0x0400) > 0)
				{
					BtLatchPush.BackColor = Color.LightGreen;
				}
				else
				{
					BtLatchPush.BackColor = Color.Empty;
				}
			}
			#endregion
	
			#region registry remote4
			// Bits 0 to 2 of index 7 drive the three relay buttons and Comm positions 0 to 2.
			Registr.Update(channel, realadresamoduluUI, 7);
			if ((Registr.LongValue & 0x0001) > 0)
			{
				BTRelay1.BackColor = Color.LightGreen;
				Comm.Update(channel, realadresamoduluUI, "1", 0);
			}
			else
			{
				BTRelay1.BackColor = Color.Empty;
				Comm.Update(channel, realadresamoduluUI, "0", 0);
			}
			if ((Registr.LongValue & 0x0002) > 0)
			{
				BtRelay2.BackColor = Color.LightGreen;
				Comm.Update(channel, realadresamoduluUI, "1", 1);
			}
			else
			{
				BtRelay2.BackColor = Color.Empty;
				Comm.Update(channel, realadresamoduluUI, "0", 1);
			}
			if ((Registr.LongValue & 0x0004) > 0)
			{
				BtRelay3.BackColor = Color.LightGreen;
				Comm.Update(channel, realadresamoduluUI, "1", 2);
			}
			else
			{
				BtRelay3.BackColor = Color.Empty;
				Comm.Update(channel, realadresamoduluUI, "0", 2);
			}
			#endregion
			#region TIME SET Temp
			Registr.Update(channel, realadresamoduluUI, 11);
			//převod hodnoty z int16 na int64, aby se mohlo odečíst v dalším kroku
			Int64 tempj = (Int16)(Registr.LongValue);
			// The Int16 cast sign-extends the word, and ~x + 1 is -x, so dividing by -100 gives x
			// / 100. For example, 0xFF38 is -200 and shows -2.00°C, and 2400 shows 24.00°C.
			Double TimeSetTemp = System.Convert.ToDouble(~tempj + 1) / -100;
			TbTimeSetTemp.Text = string.Format("{0:F2}", TimeSetTemp) + "°C";
			Comm.Update(channel, realadresamoduluUI,string.Format("{0:F2}", TimeSetTemp), 6);
			#endregion
			#region TIME ACTUAL Temp
			Registr.Update(channel, realadresamoduluUI, 17);
			//převod hodnoty z int16 na int64, aby se mohlo odečíst v dalším kroku
			Int64 tempjk = (Int16)(Registr.LongValue);
			Double TimeActualTemp = System.Convert.ToDouble(~tempjk + 1) / -100;
			TbTimeActualTemp.Text = string.Format("{0:F2}", TimeActualTemp) + "°C";
			Comm.Update(channel, realadresamoduluUI,string.Format("{0:F2}", TimeActualTemp), 7);
			#endregion



			#region TIME SET RH
			Registr.Update(channel, realadresamoduluUI, 18);
			// Humidity is read without a sign cast and is in hundredths, so 4550 shows 45.50%.
			Int64 TimeSetRH = Registr.LongValue;
			Double row6 = System.Convert.ToDouble( TimeSetRH ) / 100;
			TbTimeSetRH.Text = string.Format("{0:F2}", row6) + "%";
			Comm.Update(channel, realadresamoduluUI,string.Format("{0:F2}", row6),8);
			#endregion
			#region TIME ACTUAL RH
			Registr.Update(channel, realadresamoduluUI, 19);
			Int64 TimeActualRH = Registr.LongValue;
			Double row7 = System.Convert.ToDouble(TimeActualRH) / 100;
			TbTimeActualRH.Text = string.Format("{0:F2}", row7) + "%";
			Comm.Update(channel, realadresamoduluUI,string.Format("{0:F2}", row7),9);
			#endregion
			
			#region TIME sekundy
			Registr.Update(channel, realadresamoduluUI, rtcsekundy + 1);
			// BCD decode on integers before they are converted to Double. For example, 0x1235
			// gives 35 seconds from the low byte and 12 minutes from the high byte. Values below
			// 10 are padded to two digits, so 7 becomes "07".
			Double SeKuNdy = ((Registr.LongValue & 0x000F)/1)+((Registr.LongValue & 0x00F0)/16)*10;
			if (SeKuNdy < 10)
			{
				cassec = "0" + System.Convert.ToString(SeKuNdy);
			}
			else { cassec = System.Convert.ToString(SeKuNdy); }
			Double MiNuTy = ((Registr.LongValue & 0x0F00)/256)+((Registr.LongValue & 0xF000)/4096)*10;
			if (MiNuTy < 10)
			{
				casmin = "0" + System.Convert.ToString(MiNuTy);
			}
			else { casmin = System.Convert.ToString(MiNuTy); }
			#endregion
			#region TIME Hodiny
			Registr.Update(channel, realadresamoduluUI, rtchodiny + 1);
			Double HoDiNy = ((Registr.LongValue & 0x000F) / 1) + ((Registr.LongValue & 0x00F0) / 16) * 10;
			// Hours come from the low byte of the word at rtchodiny + 1 and are not padded.
			TbTime.Text = Convert.ToString(HoDiNy) + ":" + casmin + ":" + cassec;
			#endregion
			#region TIME Day
			Registr.Update(channel, realadresamoduluUI, rtcden + 1);
			// The weekday is the BCD high byte of its word, the date is the low byte, the month is
			// the high byte and the year is the low byte.
			Double DeN = ((Registr.LongValue & 0x0F00) / 256) + ((Registr.LongValue & 0xF000) / 4096) * 10;
			#endregion
			#region TIME Datum
			Registr.Update(channel, realadresamoduluUI, rtcdatum + 1);
			Double DaTuM = ((Registr.LongValue & 0x000F) / 1) + ((Registr.LongValue & 0x00F0) / 16) * 10;
			#endregion
			#region TIME Mesic
			Registr.Update(channel, realadresamoduluUI, rtcmesic + 1);
			Double MeSiC = ((Registr.LongValue & 0x0F00) / 256) + ((Registr.LongValue & 0xF000) / 4096) * 10;
			#endregion
			#region TIME Rok
			Registr.Update(channel, realadresamoduluUI, rtcrok + 1);
			Double RoK = ((Registr.LongValue & 0x000F) / 1) + ((Registr.LongValue & 0x00F0) / 16) * 10 ;
			#endregion
			#region TIME Den
			// Values 1 to 7 map Monday to Sunday. Any other value leaves TbDay unchanged.
			if (DeN == 1) { TbDay.Text = "Monday" ; }
			if (DeN == 2) { TbDay.Text = "Tuesday"; }
			if (DeN == 3) { TbDay.Text = "Wednesday"; }
			if (DeN == 4) { TbDay.Text = "Thursday"; }
			if (DeN == 5) { TbDay.Text = "Friday"; }
			if (DeN == 6) { TbDay.Text = "Saturday"; }
			if (DeN == 7) { TbDay.Text = "Sunday"; }
			// Day 15, month 9 and year 0x24 show "15.9.2024". The day and month are not padded.
			TbDate.Text = Convert.ToString(DaTuM.ToString() + "." + MeSiC.ToString() + ".") + Convert.ToString(2000 + RoK);
			#region Checkbox Synchronize
			// While PC sync is ticked, the synchronize boxes follow the PC clock on every tick.
			if (ChbSynchronizePCTime.Checked == true)
			{
				TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2,'0');
				TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');;
				TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2,'0');
				TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString();
				TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
				TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
				TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
				CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
			}
			#endregion
			#endregion
			System.Threading.Monitor.Exit(this);
		 }
		
		/// <summary>
		/// Fixes the window at one size by making the minimum, maximum and current sizes equal.
		/// Only the width gets FormMain.BorderWidth added.
		/// </summary>
		void ChangeFormSize(int width, int height)
		    {
                this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
                this.MaximumSize = this.MinimumSize;
                this.Size = this.MinimumSize;
            }	 
		void TimeSynchronize()
		{
			// Stopping the timer keeps ticks from reading while the clock words are written.
			// Refresh repaints the disabled button before the blocking sleeps below.
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;
			this.Refresh();
			try
			{

			#region TIME PC synchronize
			if (ChbSynchronizePCTime.Checked == true) // Check synchronize time from PC
			{
				#region check DAY
				// den holds the weekday number that goes in the high byte of the hour word.
				if (System.DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
				else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }
				#endregion
             // Minutes and seconds are packed as four BCD nibbles into one word, one second
             // ahead. For example, 12:34 gives 0x1235.
             System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
             Int64 value = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                    SetMaskValue(0x0001, 0x0001, 2);
                    SetMaskValue(0xffff, value, rtcsekundy);
                System.Threading.Thread.Sleep(300);
             // The hour word is den << 8 plus the BCD hour, so Wednesday at 14h gives 0x0314. Each
             // field is preceded by the same write to 2, followed by a pause.
             value = (den << 8) + ((System.DateTime.Now.Hour / 10) << 4) + (System.DateTime.Now.Hour % 10);
                    SetMaskValue(0x0001, 0x0001, 2);
                    SetMaskValue(0xffff, value, 77);
                System.Threading.Thread.Sleep(300);
             // The month is in the high byte and the day in the low byte, both BCD, so 15
             // September gives 0x0915.
             value = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10));
                    SetMaskValue(0x0001, 0x0001, 2);
                    SetMaskValue(0xffff, value, 78);
                System.Threading.Thread.Sleep(300);
             // In PC mode the year is taken from the PC clock, as the other fields are. For
             // example, 2024 gives 0x24.
             value = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000)% 10);
                    SetMaskValue(0x0001, 0x0001, 2);
                    SetMaskValue(0xffff, value, rtcrok);
                System.Threading.Thread.Sleep(300);
			}
			#endregion
			#region DATE & TIME synchronize
			
			else //synchronize by Date and Time
			{
				#region check DAY
				// If the combo text matches no day name, den keeps its previous value.
				if (CbSynchronizeDay.Text == "Monday") { den = 1 ; }
				else if (CbSynchronizeDay .Text == "Tuesday" ){ den = 2;	}
				else if (CbSynchronizeDay .Text == "Wednesday" ){  den = 3; }
				else if (CbSynchronizeDay .Text == "Thursday" ){den = 4; }
				else if (CbSynchronizeDay .Text== "Friday" ){ den = 5; }
				else if (CbSynchronizeDay .Text== "Saturday" ){ den = 6; }
				else if (CbSynchronizeDay .Text== "Sunday" ){den = 7; }
				#endregion
                // TimeSpan carries the extra second into the minutes, so 12:59 becomes 13:00 and
                // gives 0x1300. Its Minutes property excludes whole hours, so 59:59 gives 0x0000.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 value = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                    SetMaskValue(0x0001, 0x0001, 2);
                    SetMaskValue(0xffff, value, rtcsekundy);
                System.Threading.Thread.Sleep(300);
             // Convert.ToInt16 throws FormatException for non-numeric text or OverflowException
             // outside the Int16 range. Both are caught below, and any fields written before the
             // throw stay written.
             value = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                    SetMaskValue(0x0001, 0x0001, 2); //zapise do ram a se odemkne zapis
                    SetMaskValue(0xffff, value, 77);
                System.Threading.Thread.Sleep(500);
             value = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                    SetMaskValue(0x0001, 0x0001, 2); //zapise do ram a se odemkne zapis
                    SetMaskValue(0xffff, value, 78);
                System.Threading.Thread.Sleep(500);
             value = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                    SetMaskValue(0x0001, 0x0001, 2); //zapise do ram a se odemkne zapis
                    SetMaskValue(0xffff, value, rtcrok);
                System.Threading.Thread.Sleep(500);
			}
			#endregion

			}
			catch (FormatException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
				// This runs after success or a caught error, so the button and the polling always
				// come back.
				BtSynchronize.Enabled = true;
				ReadingTimer.Enabled = true;
			}

		}

		#region dalsi //prekresleni barvy vstupu
		void pictureBox2_Click(object sender, EventArgs e)
		{
			// Writes 0xFFFF under mask 0xFFFF to remote1symbols0. The handler below writes 0x0000
			// to the same address.
			SetMaskValue(0xFFFF, 0xFFFF, remote1symbols0);
		}
		void pictureBox1_Click(object sender, EventArgs e)
		{
			SetMaskValue(0xFFFF, 0x0000, remote1symbols0);
		}
			#endregion
		#region EEPROM INICIALIZATION
		void BtInitialization_Click(object sender, EventArgs e)
		{
		TbInitialization.AppendText("" );
		TbInitialization.AppendText("Initializating eeprom...\r\n" );
		// Writes 0x0010 to the status variable for statusMSB, waits one second, and reads the same
		// variable back.
		Int64 value = 0x0010;
        CreateAndRegisterVariables(statusMSB);
        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
        Int64 val = mStatus.GetInt64(ValueSelection.Value, out attr, ValueTransformation.None);
        val = value;
        mStatus.SetInt64Value(ValueSelection.Desired, val, attr, ValueTransformation.None);
        mDriver.WriteItem(mStatusItem);
		System.Threading.Thread.Sleep(1000);
        CreateAndRegisterVariables(statusMSB);
        mDriver.UpdateItem(mStatusItem);
        string dfa = ((Int64CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attr, ValueTransformation.AsInt32).ToString();
             
        // Bit 0x0400 of the read-back word marks success. For example, 0x0410 passes, and then
        // readsettings reloads the controls.
        if ((Convert.ToInt32(dfa)&0x0400) >0)
        {                        
        	readsettings();
        	TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
        }
        else
        {
        	TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
        }
		}


		#endregion
		#region BAUDRATE CHANGE
		void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing is written while allowwrite is false.
			if(allowwrite)
			{
				// Baud texts map to codes 10 to 17. Unlisted text leaves br unchanged.
				if(CbBaudrate.Text=="1200") { br=10;}
				if(CbBaudrate.Text=="2400") { br=11;}
				if(CbBaudrate.Text=="4800") { br=12;}
				if(CbBaudrate.Text=="9600") { br=13;}
				if(CbBaudrate.Text=="19200") { br=14;}
				if(CbBaudrate.Text=="38400") { br=15;}
				if(CbBaudrate.Text=="57600") { br=16;}
				if(CbBaudrate.Text=="115200") { br=17;}
				// The code goes in the high byte, so 9600 gives 13 << 8 = 0x0D00, written under
				// mask 0xFF00 to 3.
				ushort baudrate = (ushort) (br<<8);
				SetMaskValue(0xff00, baudrate,3);
				CbBaudrate.BackColor= SystemColors.Window;
			}
		}
		#endregion
		#region Remote 2-max value
		void TbRemote2Max_Leave(object sender, EventArgs e)
			{
				try
				{
					if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00))
					{
						System.Threading.Monitor.Enter(this);
						// The value is stored in hundredths and rounded to the nearest whole
						// number, so 12.34 becomes 1234.
						Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text)*100);
						SetValue(value, maxremote2);
						// lastvalue holds the last accepted text and is restored into the box when
						// input is rejected.
						lastvalue = Tb_Rem2_Max.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						
						Tb_Rem2_Max.Text = lastvalue;
					}
				}
				catch (Exception)
				{
					// Parse failures end here and restore the last accepted text.
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Rem2_Max.Text = lastvalue;
				}
			}
		#endregion
		#region Remote 4-min value
		void TbRemote4Min_Leave(object sender, EventArgs e)
			{
				try
				{
					// Same range and scaling as the max handler, written to minremote4. On
					// rejection the text is left as typed, and lastvalue is not changed.
					if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.00))
						{
							System.Threading.Monitor.Enter(this);
							Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
							SetValue(value, minremote4);
							System.Threading.Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
						}
				}
				catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
				}
			}
		#endregion
		
	}
}
