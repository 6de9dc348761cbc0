/*
 * Polls one device on every timer tick and shows what it reads on the form. A single Register
 * object is pointed at one register number after another with Update, so each value must be
 * decoded before the next Update replaces LongValue. Status bits drive the strip indicators, BCD
 * bytes become the clock and date, signed bytes become percentages, signed hundredths become
 * temperatures, and two words form the uptime. Several decoded values are also passed to op.Update
 * together with a slot number.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F04A_fw_0134
    {
		private void ReadingTimer_Tick(object sender, System.EventArgs e)
		{
			// Register 3 carries the error flag and the commissioning bit, and register 2 carries
			// the init bit. Both are read first, before reg is reused for other registers.
			Register reg = new Register(channel, realadresamoduluUC220, 3);
			Register init = new Register(channel, realadresamoduluUC220, 2);
			Popis op = new Popis();

			if (reg.ErrorValue == 1)
			{
				// Disconnected
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
				toolStripStatusSTATUS.Text = "Disconnected!";
			}
			else
			{
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
				toolStripStatusSTATUS.Text = "Connected...";
			}
			// status
			if ((init.LongValue & 0x100) == 0)
			{
				toolStripStatusINIT.Visible = false;
			}
			else
			{
				toolStripStatusINIT.Visible = true;
			}
			if ((reg.LongValue & 0x8000) > 0)
			{
				toolStripStatusCOMMISSIONING.Visible = true;
			}
			else
			{
				toolStripStatusCOMMISSIONING.Visible = false;
			}

			// From here on, reg holds register 7. Bit 0 drives the DO1 button and bits 8 and 9
			// drive the two input buttons, each lit green while its bit is set.
			reg.Update(channel, realadresamoduluUC220, 7);

			if ((reg.LongValue & 0x0001) > 0)
			{
				BtDO1CO.BackColor = System.Drawing.Color.LightGreen;
				op.Update(channel, realadresamoduluUC220, "1", 0);
			}
			else
			{
				BtDO1CO.BackColor = System.Drawing.Color.Empty;
				op.Update(channel, realadresamoduluUC220, "0", 0);
			}
			if ((reg.LongValue & 0x0100) > 0)
			{
				btdi1.BackColor = System.Drawing.Color.LightGreen;
				op.Update(channel, realadresamoduluUC220, "1", 0);
			}
			else
			{
				btdi1.BackColor = System.Drawing.Color.Empty;
				op.Update(channel, realadresamoduluUC220, "0", 0);
			}
			if ((reg.LongValue & 0x0200) > 0)
			{
				btdi2.BackColor = System.Drawing.Color.LightGreen;
				op.Update(channel, realadresamoduluUC220, "1", 1);
			}
			else
			{
				btdi2.BackColor = System.Drawing.Color.Empty;
				op.Update(channel, realadresamoduluUC220, "0", 1);
			}
			reg.Update(channel, realadresamoduluUC220, 49);
			// Each byte holds two BCD digits: the low nibble is the units and the high nibble the
			// tens. For 0x4537, seconds are 7 + 3*10 = 37 and minutes are 5 + 4*10 = 45, and a
			// value under ten gets a leading zero.
			double casSS1 = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			if (casSS1 < 10) cassec = "0" + Convert.ToString(casSS1); else cassec = Convert.ToString(casSS1);

			double casMM1 = ((reg.LongValue & 0x0f00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);
			if (casMM1 < 10) casmin = "0" + Convert.ToString(casMM1); else casmin = Convert.ToString(casMM1);

			reg.Update(channel, realadresamoduluUC220, 50);
			// Register 50 holds the hour in its low byte and the weekday number in its high byte.
			// Unlike minutes and seconds, the hour is shown without padding.
			double casHH1 = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			Tb_RTC_Time.Text = Convert.ToString(casHH1) + ":" + casmin + ":" + cassec;

			// This local den hides the field of the same name. A weekday outside 1 to 7 matches no
			// branch below, so the previous day text stays.
			double den = ((reg.LongValue & 0x0f00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);
			reg.Update(channel, realadresamoduluUC220, 51);
			double datumDD = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			double datumMM = ((reg.LongValue & 0x0f00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);
			reg.Update(channel, realadresamoduluUC220, 52);
			double datumRR = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			if (den == 1) Tb_RTC_Day.Text = "Monday";
			if (den == 2) Tb_RTC_Day.Text = "Tuesday";
			if (den == 3) Tb_RTC_Day.Text = "Wednesday";
			if (den == 4) Tb_RTC_Day.Text = "Thursday";
			if (den == 5) Tb_RTC_Day.Text = "Friday";
			if (den == 6) Tb_RTC_Day.Text = "Saturday";
			if (den == 7) Tb_RTC_Day.Text = "Sunday";
			// Register 51 supplies the day and month and register 52 the two-digit year. The year
			// is shown with 2000 added, and day and month are not padded.
			Tb_RTC_Date.Text = System.Convert.ToString((datumDD).ToString() + "." + (datumMM).ToString() + ".") + System.Convert.ToString(2000 + datumRR);
			if (Chb_RTC_SynchronizePCTime.Checked == true)
			{
				// While the checkbox is ticked, the synchronize fields are refilled from the PC
				// clock on every tick, which overwrites any manual edits to them.
				TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
				TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
				TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
				TbSynchronizeDaynumber.Text = Convert.ToString(System.DateTime.Now.Day);
				TbSynchronizeMonth.Text = Convert.ToString(System.DateTime.Now.Month);
				TbSynchronizeYear.Text = Convert.ToString(System.DateTime.Now.Year);
				CbSynchronizeDay.Text = Convert.ToString(System.DateTime.Now.DayOfWeek);
			}

			reg.Update(channel, realadresamoduluUC220, 8);
			// Register 8 holds two signed bytes: the low byte is heating and the high byte is
			// cooling. For 0xF614, heating is 0x14 = 20% and cooling is 0xF6, which the SByte cast
			// turns into -10%.
			long BTDITPOMV = ((short)reg.LongValue) & 0x00FF;
			SByte BTDITPOMVS = (SByte)BTDITPOMV;
			TbPIDHeat.Text = Convert.ToString(BTDITPOMVS) + "%";
			op.Update(channel, realadresamoduluUC220, Convert.ToString(BTDITPOMVS), 7);

			reg.Update(channel, realadresamoduluUC220, 8);// 8
			long BTDITPOMIV = ((short)reg.LongValue) & 0xFF00;
			BTDITPOMIV = BTDITPOMIV >> 8;
			SByte BTDITPOMIVS = (SByte)BTDITPOMIV;
			TbPIDCool.Text = Convert.ToString(BTDITPOMIVS) + "%";
			op.Update(channel, realadresamoduluUC220, Convert.ToString(BTDITPOMIVS), 8);

			reg.Update(channel, realadresamoduluUC220, 21); // x15
			long BTDITT15V = ((short)reg.LongValue);
			// The short cast sign-extends the 16-bit raw value, and ~x + 1 equals -x, so dividing
			// by -100 gives x / 100. A raw 0xFF38 is -200 and shows -2.00°C, and a raw 2150 shows
			// 21.50°C.
			double BTDITT15 = Convert.ToDouble(~BTDITT15V + 1) / (-100);
			TbActTemp.Text = String.Format("{0:F2}", BTDITT15) + "°C";
			op.Update(channel, realadresamoduluUC220, String.Format("{0:F2}", BTDITT15), 11);

			reg.Update(channel, realadresamoduluUC220, 22);
			long BTDITT16V = ((short)reg.LongValue);
			double BTDITT16 = Convert.ToDouble(~BTDITT16V + 1) / (-100);
			TbOutsideTemp.Text = String.Format("{0:F2}", BTDITT16) + "°C";
			op.Update(channel, realadresamoduluUC220, String.Format("{0:F2}", BTDITT16), 12);

			reg.Update(channel, realadresamoduluUC220, 25);
			// The lowest set bit wins. If none of bits 0 to 2 is set, the previous mode text
			// stays.
			if ((reg.LongValue & 0x0001) > 0) TbActMode.Text = "Comfort/Day";
			else if ((reg.LongValue & 0x0002) > 0) TbActMode.Text = "Precomfort/Night";
			else if ((reg.LongValue & 0x0004) > 0) TbActMode.Text = "Economy/Depress";

			// The setpoints from registers 13, 14 and 12 use the same signed-hundredths decoding
			// as the measured temperatures.
			reg.Update(channel, realadresamoduluUC220, 13);
			long BTDI_MAINNTT13 = ((short)reg.LongValue);
			double BTDI_MAINNT13 = Convert.ToDouble(~BTDI_MAINNTT13 + 1) / (-100);
			TbSetptHeat.Text = String.Format("{0:F2}", BTDI_MAINNT13) + "°C";

			reg.Update(channel, realadresamoduluUC220, 14);
			long BTDI_MAINNTT14 = ((short)reg.LongValue);
			double BTDI_MAINNT14 = Convert.ToDouble(~BTDI_MAINNTT14 + 1) / (-100);
			TbSetptCool.Text = String.Format("{0:F2}", BTDI_MAINNT14) + "°C";

			reg.Update(channel, realadresamoduluUC220, 12);
			long BTDI_MAINNTT12 = ((short)reg.LongValue);
			double BTDI_MAINNT12 = Convert.ToDouble(~BTDI_MAINNTT12 + 1) / (-100);
			TbSetTempCorr.Text = String.Format("{0:F2}", BTDI_MAINNT12) + "°C";  

			reg.Update(channel, realadresamoduluUC220, 1000);
			long time = (reg.LongValue);
			reg.Update(channel, realadresamoduluUC220, 1001);
			// Register 1000 is the low word and register 1001 the high word. A low word of 5 and a
			// high word of 1 give 5 + 65536 = 65541.
			long time2 = reg.LongValue << 16;
			toolStripStatusUPTIME.Text = Convert.ToString((time + time2));
		}

		private void ChangeFormSize(int width, int height)
		{
			// Equal minimum and maximum sizes fix the window so the user cannot resize it. Only
			// the width gets the border added.
			this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
			this.MaximumSize = this.MinimumSize;
			this.Size = this.MinimumSize;
		}

    }
}
