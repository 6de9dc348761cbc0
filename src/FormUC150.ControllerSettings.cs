using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUC150 : Form
	{
		private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0);
					SetMaskValue(255L, value, 43);
					lastvalue = Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_LongPushTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}

		private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
					{
						Monitor.Enter(this);
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8;
						SetMaskValue(65280L, (ushort)value, 43);
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8;
					SetMaskValue(65280L, (ushort)value, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Pband.Text;
		}

		private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
					{
						Monitor.Enter(this);
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
						SetMaskValue(65535L, ushortvalue, 26);
						lastvalue = Tb_ControllerSettings_Pband.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
						Tb_ControllerSettings_Pband.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_Pband.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
				{
					Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10.0);
					SetMaskValue(65535L, ushortvalue, 26);
					lastvalue = Tb_ControllerSettings_Pband.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
					Tb_ControllerSettings_Pband.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
				Tb_ControllerSettings_Pband.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}

		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 ^ Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= -0.01)
					{
						Monitor.Enter(this);
						ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						SetMaskValue(65535L, ushortvalue, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 ^ Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= -0.01)
				{
					Monitor.Enter(this);
					ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					SetMaskValue(65535L, ushortvalue, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						SetMaskValue(65280L, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
					SetMaskValue(65280L, value, 38);
					lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
		}

		private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
						SetMaskValue(65280L, value, 41);
						lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
						Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255.0 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
					SetMaskValue(65280L, value, 41);
					lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
					Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
				Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TempStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempStep.Text;
		}

		private void Tb_ControllerSettings_TempStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
					{
						Monitor.Enter(this);
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
						SetMaskValue(255L, value, 38);
						lastvalue = Tb_ControllerSettings_TempStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempStep.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TempStep_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100.0);
					SetMaskValue(255L, value, 38);
					lastvalue = Tb_ControllerSettings_TempStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempStep.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempStep.Text = lastvalue;
			}
		}

		private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
				{
					SetMaskValue(1L, 0, 25);
					groupBox9.Enabled = true;
					groupBox10.Enabled = false;
				}
				else
				{
					SetMaskValue(1L, 1, 25);
					groupBox10.Enabled = true;
					groupBox9.Enabled = false;
				}
			}
		}

		private void Rb_ControllerSettings_PresenceMode_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_PresenceMode_TempCorr_Absolute.Checked)
				{
					SetMaskValue(2L, 2, 25);
				}
				else
				{
					SetMaskValue(2L, 0, 25);
				}
			}
		}

		private void Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_SymbolState_MediaState.Checked)
				{
					SetMaskValue(4L, 4, 25);
				}
				else
				{
					SetMaskValue(4L, 0, 25);
				}
			}
		}

		private void Rb_ControllerSettings_ValveExercise_ON_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValveExercise_ON.Checked)
				{
					SetMaskValue(16L, 16, 25);
				}
				else
				{
					SetMaskValue(16L, 0, 25);
				}
			}
		}

		private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
				{
					SetMaskValue(32L, 32, 25);
				}
				else
				{
					SetMaskValue(32L, 0, 25);
				}
			}
		}

		private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
				{
					SetMaskValue(128L, 128, 25);
				}
				else
				{
					SetMaskValue(128L, 0, 25);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Temp.Checked)
				{
					SetMaskValue(1L, 1, 40);
				}
				else
				{
					SetMaskValue(1L, 0, 40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
				{
					SetMaskValue(2L, 2, 40);
				}
				else
				{
					SetMaskValue(2L, 0, 40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Time.Checked)
				{
					SetMaskValue(4L, 4, 40);
				}
				else
				{
					SetMaskValue(4L, 0, 40);
				}
			}
		}

		private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
		}

		private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
					{
						Monitor.Enter(this);
						shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
						SetValue(shortvalue, 36);
						lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
						Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200.0)
				{
					Monitor.Enter(this);
					shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
					SetValue(shortvalue, 36);
					lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
					Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
				Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
		}

		private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
						SetMaskValue(65280L, value, 42);
						lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
						Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
					SetMaskValue(65280L, value, 42);
					lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
					Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
				Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
			}
		}
	}
}
