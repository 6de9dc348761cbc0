/*
 * Handles keyboard shortcuts and the new-address box of a device form, and reads the device's
 * temperature, humidity and digital/relay settings into the form's controls. Each read step picks
 * a register group with CreateAndRegisterVariables or CreateAndRegisterVariables100, calls
 * mDriver.UpdateItem(mStatusItem), and then reads mStatus or m100Variables. So a group's values
 * are valid only after that update, and the next selection replaces them. The read methods take a
 * Monitor lock on the form instance around this sequence and turn raw 16-bit values into text
 * through bit masks or division by 100. It also builds a summary table for FormMain.FormResume.
 */
namespace Caldelio
{
	using ESG.RcWare.SCADA.Runtime.Shared.Data;
	using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

	public partial class FormUIxxxBL_fw_0221 : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// F5 rereads the settings and then reruns the tab-change handler, so the visible tab is
		/// refilled from the fresh values. F8 writes everything to EEPROM. F1 opens modcomtool.chm
		/// in the application folder at topic id "400".
		/// </summary>
		private void FormUI09x_KeyDown(global::System.Object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == global::System.Windows.Forms.Keys.F5)
			{
				readsettings();
				tabControl1_SelectedIndexChanged(sender, e);
			}
			if (e.KeyCode == global::System.Windows.Forms.Keys.F8)
			{
				writealltoeeprom();
			}
			if (e.KeyCode == global::System.Windows.Forms.Keys.F1)
			{
				global::System.Windows.Forms.Help.ShowHelp(this, global::System.Windows.Forms.Application.StartupPath.ToString() + "\\modcomtool.chm", global::System.Windows.Forms.HelpNavigator.TopicId, "400");
			}
		}

		/// <summary>
		/// Keeps the text the box had on entry, so an invalid edit can be put back.
		/// </summary>
		private void CbNewAddress_Enter(global::System.Object sender, global::System.EventArgs e)
		{
			lastvalue = CbNewAddress.Text;
		}

		private void CbNewAddress_KeyDown(global::System.Object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == global::System.Windows.Forms.Keys.Return)
			{
				try
				{
					// The two conditions can never both be true, so the XOR acts as OR and only 1
					// to 255 is accepted. For example, "0" and "300" revert and "17" is kept. Text
					// that is not a number, or is beyond Int16 range, makes Convert.ToInt16 throw,
					// and the catch reverts it.
					if (global::System.Convert.ToInt16(CbNewAddress.Text) > 255 ^ global::System.Convert.ToInt16(CbNewAddress.Text) <= 0)
					{
						CbNewAddress.Text = lastvalue;
					}
					else
					{
						global::System.UInt16 value = (global::System.UInt16)global::System.Convert.ToInt16(CbNewAddress.Text);
						// lastvalue is updated only after SetMaskValue returns, so an exception
						// from that call also reverts the box to the previous accepted text.
						SetMaskValue(255, value, 3);
						lastvalue = CbNewAddress.Text;
					}
				}
				catch (global::System.Exception ex)
				{
					CbNewAddress.Text = lastvalue;
				}
			}
		}

		/// <summary>
		/// Runs the same check and commit as the Return key when focus leaves. Pressing Return and
		/// then leaving calls SetMaskValue twice with the same value.
		/// </summary>
		private void CbNewAddress_Leave(global::System.Object sender, global::System.EventArgs e)
		{
			try
			{
				if (global::System.Convert.ToInt16(CbNewAddress.Text) > 255 ^ global::System.Convert.ToInt16(CbNewAddress.Text) <= 0)
				{
					CbNewAddress.Text = lastvalue;
				}
				else
				{
					global::System.UInt16 value = (global::System.UInt16)global::System.Convert.ToInt16(CbNewAddress.Text);
					SetMaskValue(255, value, 3);
					lastvalue = CbNewAddress.Text;
				}
			}
			catch (global::System.Exception ex)
			{
				CbNewAddress.Text = lastvalue;
			}
		}

		/// <summary>
		/// Runs the same check and commit when an entry is picked from the list.
		/// </summary>
		private void CbNewAddress_SelectedIndexChanged(global::System.Object sender, global::System.EventArgs e)
		{
			try
			{
				if (global::System.Convert.ToInt16(CbNewAddress.Text) > 255 ^ global::System.Convert.ToInt16(CbNewAddress.Text) <= 0)
				{
					CbNewAddress.Text = lastvalue;
				}
				else
				{
					global::System.UInt16 value = (global::System.UInt16)global::System.Convert.ToInt16(CbNewAddress.Text);
					SetMaskValue(255, value, 3);
					lastvalue = CbNewAddress.Text;
				}
			}
			catch (global::System.Exception ex)
			{
				CbNewAddress.Text = lastvalue;
			}
		}

		/// <summary>
		/// The table has 3 rows and 14 columns. Row 0 fills only columns 0–3, and row 1 holds one
		/// label per column. Row 2 and the rest of row 0 stay null.
		/// </summary>
		private void createresumedata()
		{
			global::System.String[,] moduldata = new global::System.String[3, 14];

			moduldata[0, 0] = channel.ToString();
			moduldata[0, 1] = realadresamoduluUI.ToString();
			moduldata[0, 2] = Text;
			moduldata[0, 3] = "13";

			moduldata[1, 0] = "RELAY1";
			moduldata[1, 1] = "RELAY2";
			moduldata[1, 2] = "RELAY3";
			moduldata[1, 3] = "DI1";
			moduldata[1, 4] = "DI2";
			moduldata[1, 5] = "PUSH";
			moduldata[1, 6] = "SET TEMP";
			moduldata[1, 7] = "ACTUAL TEMP";
			moduldata[1, 8] = "SET RH";
			moduldata[1, 9] = "ACTUAL RH";
			moduldata[1, 10] = "ACTUAL CO2 ppm";
			moduldata[1, 11] = "ACTUAL CO2 %";
			moduldata[1, 12] = "ACTUAL EXTERNAL TEMP";
			moduldata[1, 13] = "PIR";

			FormMain.FormResume.Add(moduldata);
		}

		private void readTPTemperature()
		{
			// Monitor.Enter and Exit bracket every register selection and read in this method.
			global::System.Threading.Monitor.Enter((global::System.Object)this);
			// Six consecutive values starting at settemp land in m100Variables[0..5] once
			// UpdateItem has run.
			CreateAndRegisterVariables100(settemp, 6);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;

			// The Int16 cast keeps the low 16 bits with sign extension. ~val + 1 equals -val, so
			// dividing by -100 gives val/100. For example, raw 65336 becomes -200, then 200, then
			// -2.00, and raw 2150 becomes 21.50.
			global::System.Int64 val = (global::System.Int16)m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			global::System.Double num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetTemp.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[1].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetDayTemp.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[2].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetNightTemp.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[3].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetOutsideTemp.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[4].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetDHWTemp.Text = string.Format("{0:F2}", num);

			// The heating curve is neither sign-extended nor scaled and is shown as a whole
			// number.
			val = m100Variables[5].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			Tb_Temperature_SetHeatingCurve.Text = string.Format("{0:F0}", val);

			// This overwrites m100Variables, so indices 0–5 now hold the min/max pairs instead of
			// the setpoints.
			CreateAndRegisterVariables100(mintemp, 6);
			mDriver.UpdateItem(mStatusItem);

			val = (global::System.Int16)m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetTemp_Min.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[1].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetTemp_Max.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[2].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetOutsideTemp_Min.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[3].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetOutsideTemp_Max.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[4].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetDHWTemp_Min.Text = string.Format("{0:F2}", num);

			val = (global::System.Int16)m100Variables[5].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_SetDHWTemp_Max.Text = string.Format("{0:F2}", num);

			CreateAndRegisterVariables(settings);
			mDriver.UpdateItem(mStatusItem);
			global::System.Int64 int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// Only bit 0 is tested: clear shows °C, set shows °F.
			if ((int64 & 1L) == 0L)
			{
				Cb_Temperature_OperationMode.Text = "°C";
			}
			else
			{
				Cb_Temperature_OperationMode.Text = "°F";
			}

			CreateAndRegisterVariables(decplaces1);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// The low nibble gives the displayed decimals and mask 3840 (bits 8–11) gives the
			// setpoint decimals. Only 0, 1 and 2 are recognised, and any other value leaves the
			// previous text. For example, 258 (0x0102) shows "2" and sets "1".
			if ((int64 & 15L) == 0L)
			{
				Tb_Temperature_DecShowPlace.Text = "0";
			}
			if ((int64 & 15L) == 1L)
			{
				Tb_Temperature_DecShowPlace.Text = "1";
			}
			if ((int64 & 15L) == 2L)
			{
				Tb_Temperature_DecShowPlace.Text = "2";
			}
			if ((int64 & 3840L) == 0L)
			{
				Tb_Temperature_DecSetPlace.Text = "0";
			}
			if ((int64 & 3840L) == 256L)
			{
				Tb_Temperature_DecSetPlace.Text = "1";
			}
			if ((int64 & 3840L) == 512L)
			{
				Tb_Temperature_DecSetPlace.Text = "2";
			}

			CreateAndRegisterVariables(corrtemp);
			mDriver.UpdateItem(mStatusItem);
			// Uses the same signed decode as the setpoints: sign-extend, then divide by 100.
			val = (global::System.Int16)mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_Corr.Text = string.Format("{0:F2}", num);

			CreateAndRegisterVariables(step1);
			mDriver.UpdateItem(mStatusItem);
			val = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// Temperature uses the low byte of the step1 register as an unsigned value, so 50
			// becomes 0.50. readTPHumidity takes the high byte of the same register.
			val &= 255L;
			num = global::System.Convert.ToDouble(val) / 100.0;
			Tb_Temperature_Step.Text = string.Format("{0:F2}", num);

			CreateAndRegisterVariables(usercorrtemp);
			mDriver.UpdateItem(mStatusItem);
			val = (global::System.Int16)mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_Temperature_UserCorr.Text = string.Format("{0:F2}", num);

			CreateAndRegisterVariables(usercorrouttemp);
			mDriver.UpdateItem(mStatusItem);
			val = (global::System.Int16)mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num = global::System.Convert.ToDouble(~val + 1L) / -100.0;
			Tb_OutTemperature_UserCorr.Text = string.Format("{0:F2}", num);

			global::System.Threading.Monitor.Exit(this);
		}

		private void readTPHumidity()
		{
			global::System.Threading.Monitor.Enter((global::System.Object)this);
			CreateAndRegisterVariables(setrh);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			global::System.Int64 int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// The humidity setpoint is not cast to Int16, so it is read as unsigned: 5000 becomes
			// 50.00.
			global::System.Double num1 = (global::System.Double)int64 / 100.0;
			Tb_Humidity_SetRH.Text = string.Format("{0:F2}", num1);
			CreateAndRegisterVariables100(minrh, 3);
			mDriver.UpdateItem(mStatusItem);
			// Min and max are sign-extended and divided by 100 directly, which gives the same
			// result as the negate-and-divide form used for the correction.
			global::System.Int64 val = (global::System.Int16)m100Variables[0].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			global::System.Double num2 = (global::System.Double)val / 100.0;
			Tb_Humidity_MinRH.Text = string.Format("{0:F2}", num2);
			global::System.Int64 val0 = (global::System.Int16)m100Variables[1].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			global::System.Double num3 = (global::System.Double)val0 / 100.0;
			Tb_Humidity_MaxRH.Text = string.Format("{0:F2}", num3);
			global::System.Int64 val1 = (global::System.Int16)m100Variables[2].GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			global::System.Double num4 = global::System.Convert.ToDouble(~val1 + 1L) / -100.0;
			Tb_Humidity_CorrRH.Text = string.Format("{0:F2}", num4);
			// Same nibble layout as decplaces1, applied to the humidity fields.
			CreateAndRegisterVariables(decplaces2);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			if ((int64 & 15L) == 0L)
			{
				Tb_Humidity_DecShowPlace.Text = "0";
			}
			if ((int64 & 15L) == 1L)
			{
				Tb_Humidity_DecShowPlace.Text = "1";
			}
			if ((int64 & 15L) == 2L)
			{
				Tb_Humidity_DecShowPlace.Text = "2";
			}
			if ((int64 & 3840L) == 0L)
			{
				Tb_Humidity_DecSetPlaces.Text = "0";
			}
			if ((int64 & 3840L) == 256L)
			{
				Tb_Humidity_DecSetPlaces.Text = "1";
			}
			if ((int64 & 3840L) == 512L)
			{
				Tb_Humidity_DecSetPlaces.Text = "2";
			}
			CreateAndRegisterVariables(step1);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// Mask 65280 with a shift of 8 takes the high byte: 12800 (0x3200) becomes 50, which
			// becomes 0.50.
			global::System.Double num5 = (global::System.Double)((int64 & 65280L) >> 8) / 100.0;
			Tb_Humidity_Step1.Text = string.Format("{0:F2}", num5);
			global::System.Threading.Monitor.Exit(this);
			CreateAndRegisterVariables(usercorrrh);
			mDriver.UpdateItem(mStatusItem);
			// User humidity correction is decoded as signed hundredths, like the temperature
			// corrections.
			global::System.Int64 val2 = (global::System.Int16)mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			num5 = global::System.Convert.ToDouble(~val2 + 1L) / -100.0;
			Tb_Humidity_UsercorrRH.Text = string.Format("{0:F2}", num5);
		}

		private void readTPDigital()
		{
			//读device 的数据 设app的显示内容



			Bt_Digital_LatchDI1Clear.Enabled = true;
			// All three clear buttons start enabled. Further down, each one is disabled when its
			// latch enable bit is clear.
			Bt_Digital_LatchDI2Clear.Enabled = true;
			Bt_Digital_PUSHClear.Enabled = true;
			// allowwrite stays false while the controls are filled and is set back to true only at
			// the end of the method.
			allowwrite = false;
			global::System.Threading.Monitor.Enter((global::System.Object)this);
			CreateAndRegisterVariables(latchstate);
			mDriver.UpdateItem(mStatusItem);
            global::System.Int64 int64 = mStatus.GetInt64((ValueSelection)0, out var attributes, (ValueTransformation)2);
            // Bits 0, 1 and 2 hold the latch state of DI1, DI2 and PUSH.
            if ((int64 & 1) == 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            if ((int64 & 1) > 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            if ((int64 & 2) == 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            if ((int64 & 2) > 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            if ((int64 & 4) == 0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
            if ((int64 & 4) > 0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
			CreateAndRegisterVariables(latchenable);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// Bits 8, 9 and 10 enable the three latches. This runs after the state read, so
			// "Disabled" replaces Log(0)/Log(1) when a latch is off.
			if ((int64 & 256L) == 0L)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
				Bt_Digital_LatchDI1Clear.Enabled = false;
			}
			if ((int64 & 512L) == 0L)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
				Bt_Digital_LatchDI2Clear.Enabled = false;
			}
			if ((int64 & 1024L) == 0L)
			{
				Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
				Bt_Digital_PUSHClear.Enabled = false;
			}
			CreateAndRegisterVariables(relaystartenable);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// Bits 8 and 9 choose On or Off, and bits 0 and 1 clear then override with "None". For
			// example, 257 gives DO1 "Relay On" and 256 gives "None".
			if ((int64 & 256L) > 0)
			{
				Cb_Digital_DO1_StartAction.Text = "Relay On";
			}
			if ((int64 & 256L) == 0L)
			{
				Cb_Digital_DO1_StartAction.Text = "Relay Off";
			}
			if ((int64 & 1L) == 0L)
			{
				Cb_Digital_DO1_StartAction.Text = "None";
			}
			if ((int64 & 512L) > 0)
			{
				Cb_Digital_DO2_StartAction.Text = "Relay On";
			}
			if ((int64 & 512L) == 0L)
			{
				Cb_Digital_DO2_StartAction.Text = "Relay Off";
			}
			if ((int64 & 2L) == 0L)
			{
				Cb_Digital_DO2_StartAction.Text = "None";
			}
			CreateAndRegisterVariables(relaystate);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			if ((int64 & 1) > 0)
				Cb_Digital_DO1_OfflineAction.Text = "Relay On";
			if ((int64 & 1) == 0)
				Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
			if ((int64 & 2) > 0)
				Cb_Digital_DO2_OfflineAction.Text = "Relay On";
			if ((int64 & 2) == 0)
				Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
			// The wait time is everything above the low byte. For example, 2563 (0x0A03) shows 10
			// with both offline actions "Relay On".
			Cb_Digital_WaitTime.Text = global::System.Convert.ToString(int64 >> 8);
			// latchstate is read again here, and its bits 8 and 9, when clear, replace the offline
			// action just set with "None".
			CreateAndRegisterVariables(latchstate);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			if ((int64 & 256L) == 0L)
			{
				Cb_Digital_DO1_OfflineAction.Text = "None";
			}
			if ((int64 & 512L) == 0L)
			{
				Cb_Digital_DO2_OfflineAction.Text = "None";
			}
			CreateAndRegisterVariables(pirsensoractivestatus);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// Only bit 0 of the PIR status drives the checkbox.
			ChBPIRActive.Checked = (int64 & 1L) > 0L;
			CreateAndRegisterVariables(pirsensordelay);
			mDriver.UpdateItem(mStatusItem);
			int64 = mStatus.GetInt64((ValueSelection)0, out attributes, (ValueTransformation)2);
			// The PIR delay is shown as the raw integer, with no scaling.
			CbPIRSensorDelay.Text = global::System.Convert.ToString(int64);
			global::System.Threading.Monitor.Exit(this);
			// Writes are allowed again only after every control has been filled.
			allowwrite = true;
		}
	}
}
