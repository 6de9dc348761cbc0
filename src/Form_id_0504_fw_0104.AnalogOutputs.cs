/*
 * Builds the analog-output settings part of the form by turning check-box and text-box edits into
 * SetMaskValue calls, each with a bit mask, a value and a register number. Check boxes for AO1 and
 * AO2 pass single bits with register 153, and those for AO3 pass bits with 154; text boxes parse,
 * range-check and scale a number into a low byte, a high byte or a whole 16-bit word. Every text
 * box shares the lastvalue field: Enter saves the text, and a rejected or unparsable entry on
 * Return or Leave shows a message box and restores it. The two button handlers read a status value
 * through mDriver and mStatus, then set or clear a bit with register 9.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_0504_fw_0104 : Form
	{
		/// <summary>
		/// Status variable read by the button handlers; its raw Int64 value decides which way a
		/// register-9 bit is driven.
		/// </summary>
		private Int64CommunicationVariable mStatus;

		/// <summary>
		/// Updater item passed to mDriver.UpdateItem just before mStatus is read.
		/// </summary>
		private UpdaterItem mStatusItem;

		private ModbusUpdateDriver mDriver;

		/// <summary>
		/// Out parameter of mStatus.GetInt64; it is filled on each read but not otherwise used
		/// here.
		/// </summary>
		private RuntimeValueAttributes attributes;

		/// <summary>
		/// Gate for every check-box handler: while false, a change to Checked, whether by the user
		/// or by code, sends no SetMaskValue call.
		/// </summary>
		private bool allowwrite;

		/// <summary>
		/// Last raw status read by a button handler; shared, so each click overwrites it.
		/// </summary>
		private long value;

		/// <summary>
		/// Text saved by the Enter handler of whichever text box was entered most recently, and put
		/// back when input is rejected; all boxes share this one slot.
		/// </summary>
		private string lastvalue;

		/// <summary>
		/// Scaled byte or word built by SetValueFromControl before it is passed on.
		/// </summary>
		private ushort shortvalue;

		private TextBox TbCO2sensorcorr;

		private TextBox TbTimedelayswitch;

		private CheckBox CbAO3Manual;

		private CheckBox CbAO3CO2;

		private CheckBox CbAO3DIDCooling;

		private CheckBox CbAO3DIDHeating;

		private CheckBox CbAO3Cooling;

		private CheckBox CbAO3Heating;

		private CheckBox CbAO2Manual;

		private CheckBox CbAO2CO2;

		private CheckBox CbAO2Heating;

		private CheckBox CbAO2DIDCooling;

		private CheckBox CbAO2Cooling;

		private CheckBox CbAO2DIDHeating;

		private CheckBox CbAO1Manual;

		private CheckBox CbAO1CO2;

		private CheckBox CbAO1DIDCooling;

		private CheckBox CbAO1DIDHeating;

		private CheckBox CbAO1Cooling;

		private CheckBox CbAO1Heating;

		private TextBox Cb_Outputs_DIDVolumeSetpoint;

		private TextBox TbAO3OutputsMax;

		private TextBox TbAO3OutputsMin;

		private TextBox TbAO2OutputsMax;

		private TextBox TbAO2OutputsMin;

		private TextBox TbAO1OutputsMax;

		private TextBox TbAO1OutputsMin;

		/// <summary>
		/// Designer component container; released in Dispose only when it is non-null.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// The AO1 and AO2 handlers all use register 153, with bits 1, 2, 4, 8, 16 and 128 for AO1
		/// and the same bits shifted left by 8 (256 to 32768) for AO2. Checking passes the bit as
		/// both mask and value, and unchecking passes 0 as the value.
		/// </summary>
		private void CbAO1Heating_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO1Heating.Checked)
				{
					SetMaskValue(1L, 1L, 153);
				}
				else
				{
					SetMaskValue(1L, 0L, 153);
				}
			}
		}

		private void CbAO1Cooling_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO1Cooling.Checked)
				{
					SetMaskValue(2L, 2L, 153);
				}
				else
				{
					SetMaskValue(2L, 0L, 153);
				}
			}
		}

		private void CbAO1DIDHeating_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO1DIDHeating.Checked)
				{
					SetMaskValue(4L, 4L, 153);
				}
				else
				{
					SetMaskValue(4L, 0L, 153);
				}
			}
		}

		private void CbAO1DIDCooling_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO1DIDCooling.Checked)
				{
					SetMaskValue(8L, 8L, 153);
				}
				else
				{
					SetMaskValue(8L, 0L, 153);
				}
			}
		}

		private void CbAO1CO2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO1CO2.Checked)
				{
					SetMaskValue(16L, 16L, 153);
				}
				else
				{
					SetMaskValue(16L, 0L, 153);
				}
			}
		}

		private void CbAO1Manual_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO1Manual.Checked)
				{
					SetMaskValue(128L, 128L, 153);
				}
				else
				{
					SetMaskValue(128L, 0L, 153);
				}
			}
		}

		private void CbAO2Heating_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO2Heating.Checked)
				{
					SetMaskValue(256L, 256L, 153);
				}
				else
				{
					SetMaskValue(256L, 0L, 153);
				}
			}
		}

		private void CbAO2Cooling_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO2Cooling.Checked)
				{
					SetMaskValue(512L, 512L, 153);
				}
				else
				{
					SetMaskValue(512L, 0L, 153);
				}
			}
		}

		private void CbAO2DIDHeating_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO2DIDHeating.Checked)
				{
					SetMaskValue(1024L, 1024L, 153);
				}
				else
				{
					SetMaskValue(1024L, 0L, 153);
				}
			}
		}

		private void CbAO2DIDCooling_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO2DIDCooling.Checked)
				{
					SetMaskValue(2048L, 2048L, 153);
				}
				else
				{
					SetMaskValue(2048L, 0L, 153);
				}
			}
		}

		private void CbAO2CO2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO2CO2.Checked)
				{
					SetMaskValue(4096L, 4096L, 153);
				}
				else
				{
					SetMaskValue(4096L, 0L, 153);
				}
			}
		}

		private void CbAO2Manual_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO2Manual.Checked)
				{
					SetMaskValue(32768L, 32768L, 153);
				}
				else
				{
					SetMaskValue(32768L, 0L, 153);
				}
			}
		}

		/// <summary>
		/// The AO3 bits reuse the low-byte pattern of AO1 (1, 2, 4, 8, 16, 128) but with register
		/// 154, whose high byte is written by the DID volume setpoint box.
		/// </summary>
		private void CbAO3Heating_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO3Heating.Checked)
				{
					SetMaskValue(1L, 1L, 154);
				}
				else
				{
					SetMaskValue(1L, 0L, 154);
				}
			}
		}

		private void CbAO3Cooling_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO3Cooling.Checked)
				{
					SetMaskValue(2L, 2L, 154);
				}
				else
				{
					SetMaskValue(2L, 0L, 154);
				}
			}
		}

		private void CbAO3DIDHeating_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO3DIDHeating.Checked)
				{
					SetMaskValue(4L, 4L, 154);
				}
				else
				{
					SetMaskValue(4L, 0L, 154);
				}
			}
		}

		private void CbAO3DIDCooling_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO3DIDCooling.Checked)
				{
					SetMaskValue(8L, 8L, 154);
				}
				else
				{
					SetMaskValue(8L, 0L, 154);
				}
			}
		}

		private void CbAO3CO2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO3CO2.Checked)
				{
					SetMaskValue(16L, 16L, 154);
				}
				else
				{
					SetMaskValue(16L, 0L, 154);
				}
			}
		}

		private void CbAO3Manual_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (CbAO3Manual.Checked)
				{
					SetMaskValue(128L, 128L, 154);
				}
				else
				{
					SetMaskValue(128L, 0L, 154);
				}
			}
		}

		/// <summary>
		/// Saves the current text so the KeyDown and Leave handlers can restore it when a new entry
		/// is rejected.
		/// </summary>
		private void Cb_Outputs_DIDVolumeSetpoint_Enter(object sender, EventArgs e)
		{
			lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
		}

		private void Cb_Outputs_DIDVolumeSetpoint_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts only values above -0.1 and up to 100: 150 makes both tests
					// false, -5 makes both true, and 50 makes only the first true. A value such as
					// -0.05 passes and rounds to 0.
					if (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)
					{
						Monitor.Enter(this);
						// Convert.ToInt64 rounds the double to the nearest whole number, then the
						// shift moves it into the high byte; 50 becomes 50 << 8 = 12800 (0x3200),
						// which is passed with mask 0xFF00 so the AO3 bits in the low byte of 154
						// are kept out of the mask.
						ushort reg_value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
						SetMaskValue(65280L, reg_value, 154);
						// The accepted text becomes the new restore point, so a later bad entry
						// falls back to this value.
						lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
						Monitor.Exit(this);
						return;
					}
					// Reached for values outside the range; the same text is used for message and
					// caption, and the box is reset to the saved text.
					string userMessage = "Only number (0 -> 100)";
					string otherMessage = "Only number (0 -> 100)";
					MessageBoxButtons warningButtons = MessageBoxButtons.OK;
					DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
					Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
			}
		}

		/// <summary>
		/// Repeats the KeyDown check and write when focus leaves, so pressing Return and then
		/// leaving the box passes the same value a second time.
		/// </summary>
		private void Cb_Outputs_DIDVolumeSetpoint_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)
				{
					Monitor.Enter(this);
					ushort reg_value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
					SetMaskValue(65280L, reg_value, 154);
					lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
					Monitor.Exit(this);
					return;
				}
				string userMessage = "Only number (0 -> 100)";
				string otherMessage = "Only number (0 -> 100)";
				MessageBoxButtons warningButtons = MessageBoxButtons.OK;
				DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
				Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
			}
		}

		private void TbAO1OutputsMin_Enter(object sender, EventArgs e)
		{
			lastvalue = TbAO1OutputsMin.Text;
		}

		private void TbAO1OutputsMax_Enter(object sender, EventArgs e)
		{
			lastvalue = TbAO1OutputsMax.Text;
		}

		private void TbAO2OutputsMin_Enter(object sender, EventArgs e)
		{
			lastvalue = TbAO2OutputsMin.Text;
		}

		private void TbAO2OutputsMax_Enter(object sender, EventArgs e)
		{
			lastvalue = TbAO2OutputsMax.Text;
		}

		private void TbAO3OutputsMin_Enter(object sender, EventArgs e)
		{
			lastvalue = TbAO3OutputsMin.Text;
		}

		private void TbAO3OutputsMax_Enter(object sender, EventArgs e)
		{
			lastvalue = TbAO3OutputsMax.Text;
		}

		/// <summary>
		/// Min and max boxes for one output share one register: min goes to the low byte and max to
		/// the high byte, using 158, 159 and 160 for AO1, AO2 and AO3.
		/// </summary>
		private void TbAO1OutputsMin_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(TbAO1OutputsMin, 158, "LSB", 0, 10, 0.1);
			}
		}

		private void TbAO1OutputsMax_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(TbAO1OutputsMax, 158, "MSB", 0, 10, 0.1);
			}
		}

		private void TbAO2OutputsMin_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(TbAO2OutputsMin, 159, "LSB", 0, 10, 0.1);
			}
		}

		private void TbAO2OutputsMax_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(TbAO2OutputsMax, 159, "MSB", 0, 10, 0.1);
			}
		}

		private void TbAO3OutputsMin_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(TbAO3OutputsMin, 160, "LSB", 0, 10, 0.1);
			}
		}

		private void TbAO3OutputsMax_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetValueFromControl(TbAO3OutputsMax, 160, "MSB", 0, 10, 0.1);
			}
		}

		/// <summary>
		/// The Leave handlers run the same conversion as Return, so a value is sent whether or not
		/// Return was pressed.
		/// </summary>
		private void TbAO1OutputsMin_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbAO1OutputsMin, 158, "LSB", 0, 10, 0.1);
		}

		private void TbAO1OutputsMax_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbAO1OutputsMax, 158, "MSB", 0, 10, 0.1);
		}

		private void TbAO2OutputsMin_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbAO2OutputsMin, 159, "LSB", 0, 10, 0.1);
		}

		private void TbAO2OutputsMax_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbAO2OutputsMax, 159, "MSB", 0, 10, 0.1);
		}

		private void TbAO3OutputsMin_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbAO3OutputsMin, 160, "LSB", 0, 10, 0.1);
		}

		private void TbAO3OutputsMax_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbAO3OutputsMax, 160, "MSB", 0, 10, 0.1);
		}

		private void TbTimedelayswitch_Enter(object sender, EventArgs e)
		{
			lastvalue = TbTimedelayswitch.Text;
		}

		private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 to 255 inclusive; the non-short-circuit & evaluates both parses,
					// and either one can throw into the catch below.
					if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255.0 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// The whole number goes into the high byte of register 42; 255 becomes
						// 65280 (0xFF00), matching the mask exactly.
						ushort reg_value = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
						SetMaskValue(65280L, reg_value, 42);
						lastvalue = TbTimedelayswitch.Text;
						Monitor.Exit(this);
						return;
					}
					string userMessage = "Only number (0 -> 255)";
					string otherMessage = "Only number (0 -> 255)";
					MessageBoxButtons warningButtons = MessageBoxButtons.OK;
					DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
					TbTimedelayswitch.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				TbTimedelayswitch.Text = lastvalue;
			}
		}

		private void TbTimedelayswitch_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255.0 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort reg_value = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
					SetMaskValue(65280L, reg_value, 42);
					lastvalue = TbTimedelayswitch.Text;
					Monitor.Exit(this);
					return;
				}
				string userMessage = "Only number (0 -> 255)";
				string otherMessage = "Only number (0 -> 255)";
				MessageBoxButtons warningButtons = MessageBoxButtons.OK;
				DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
				TbTimedelayswitch.Text = lastvalue;
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				TbTimedelayswitch.Text = lastvalue;
			}
		}

		private void TbCO2sensorcorr_Enter(object sender, EventArgs e)
		{
			lastvalue = TbCO2sensorcorr.Text;
		}

		private void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// As with the volume setpoint, the XOR accepts values above -5000 and up to
					// 5000: 5000 passes, but -5000 makes both tests true and is rejected.
					if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000.0 ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000.0)
					{
						Monitor.Enter(this);
						// The rounded value is passed with the full 16-bit mask and is not
						// shifted; a negative entry such as -100 is passed as the long -100.
						long reg_value = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
						SetMaskValue(65535L, reg_value, 39);
						lastvalue = TbCO2sensorcorr.Text;
						Monitor.Exit(this);
						return;
					}
					string userMessage = "Only number (-5000 -> +5000)";
					string otherMessage = "Only number (-5000 -> +5000)";
					MessageBoxButtons warningButtons = MessageBoxButtons.OK;
					DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
					TbCO2sensorcorr.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-5000 -> +5000)";
				string caption = "Only number (-5000 -> +5000)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				TbCO2sensorcorr.Text = lastvalue;
			}
		}

		private void TbCO2sensorcorr_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000.0 ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000.0)
				{
					Monitor.Enter(this);
					long reg_value = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
					SetMaskValue(65535L, reg_value, 39);
					lastvalue = TbCO2sensorcorr.Text;
					Monitor.Exit(this);
					return;
				}
				string userMessage = "Only number (-5000 -> +5000)";
				string otherMessage = "Only number (-5000 -> +5000)";
				MessageBoxButtons warningButtons = MessageBoxButtons.OK;
				DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
				TbCO2sensorcorr.Text = lastvalue;
			}
			catch (Exception)
			{
				string message = "Only number (-5000 -> +5000)";
				string caption = "Only number (-5000 -> +5000)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				TbCO2sensorcorr.Text = lastvalue;
			}
		}

		/// <summary>
		/// The refresh and read come before the choice of bit. If status bit 0 (value 1) is set,
		/// bit 8 is cleared with register 9; otherwise it is set, so each click drives the bit
		/// opposite to the status.
		/// </summary>
		private void btoutheat_Click(object sender, EventArgs e)
		{
			// The argument 6 is passed unchanged to CreateAndRegisterVariables before each status
			// read.
			CreateAndRegisterVariables(6);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
			if ((value & 1) > 0)
			{
				SetMaskValue(8L, 0L, 9);
			}
			else
			{
				SetMaskValue(8L, 8L, 9);
			}
		}

		/// <summary>
		/// Same pattern as btoutheat_Click, using status bit 1 (value 2) to choose between clearing
		/// and setting bit 16 with register 9.
		/// </summary>
		private void btoutcool_Click(object sender, EventArgs e)
		{
			CreateAndRegisterVariables(6);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
			if ((value & 2) > 0)
			{
				SetMaskValue(16L, 0L, 9);
			}
			else
			{
				SetMaskValue(16L, 16L, 9);
			}
		}

		/// <summary>
		/// Shared range check and scaling for the AO min and max boxes. The number must lie between
		/// min and max inclusive, and it is divided by koef and rounded; with koef 0.1, 2.5 becomes
		/// 25. The register passed on is reg - 1, so 158 arrives as 157, unlike the direct
		/// SetMaskValue calls in this file.
		/// </summary>
		private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
		{
			try
			{
				double val_ = Convert.ToDouble(control.Text);
				if (val_ >= min && val_ <= max)
				{
					// pos selects the byte: "MSB" shifts into the high byte with mask 0xFF00 (25
					// becomes 6400), "LSB" uses mask 0x00FF, and any other string writes the whole
					// word with 0xFFFF.
					if (pos == "MSB")
					{
						shortvalue = (ushort)(Convert.ToInt64(val_ / koef) << 8);
						SetMaskValue(65280L, shortvalue, reg - 1);
					}
					else if (pos == "LSB")
					{
						shortvalue = (ushort)Convert.ToInt64(val_ / koef);
						SetMaskValue(255L, shortvalue, reg - 1);
					}
					else
					{
						shortvalue = (ushort)Convert.ToInt64(val_ / koef);
						SetMaskValue(65535L, shortvalue, reg - 1);
					}
					// The restore point is updated only after the value has been passed on, so a
					// rejected entry reverts to the last accepted or entered text.
					lastvalue = control.Text;
				}
				else
				{
					// The message is built from min and max so it matches the range that was
					// actually checked, for example "Only number (0 -> 10)".
					string userMessage = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					string otherMessage = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
					MessageBoxButtons warningButtons = MessageBoxButtons.OK;
					DialogResult msgdialog = MessageBox.Show(userMessage, otherMessage, warningButtons);
					control.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				control.Text = lastvalue;
			}
		}

		/// <summary>
		/// Standard form disposal: components is released only on an explicit dispose, and the base
		/// Form always runs its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
