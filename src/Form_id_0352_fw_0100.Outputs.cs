/*
 * Turns user edits on the outputs and outside-temperature controls into device writes, and runs
 * the eeprom buttons. Each edit is parsed, range-checked and converted to an integer, then passed
 * to SetMaskValue(mask, value, register). lastvalue keeps the last accepted or entered text so a
 * rejected entry can be put back. KeyDown commits on Return and Leave commits when focus moves, so
 * both paths repeat the same validation. ReadingTimer is switched off during eeprom initialization
 * and while the outside temperature box has focus.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    /// <summary>
    /// Summary description for Form_id_0352_fw_0100.
    /// </summary>
    public partial class Form_id_0352_fw_0100 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only on an explicit Dispose call. On the finalizer path the
			// components are not touched, and base.Dispose always runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            // allowwrite is cleared while outputs() loads this checkbox from the device, so a
            // programmatic change to Checked sends nothing back.
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    // Mask 2 with value 2 sets bit 0x0002 of register 9, the override flag that
                    // outputs() reads back. The override value is then forced to 100 and written
                    // to the low byte of register 10 through mask 255.
                    SetMaskValue(2, 2, 9);
                    Tb_Outputs_ManualOverHeatValue.Text = "100";
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text)));
                    SetMaskValue(255, value, 10);
                    lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only the flag bit, and register 10 keeps its last override
                    // value.
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        private void Tb_Outputs_ManualOverHeatValue_Enter(object sender, EventArgs e)
        {
            // Remembering the text on entry gives KeyDown and Leave a value to restore after bad
            // input.
            lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
        }

        private void Tb_Outputs_ManualOverHeatValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only Return commits, and other keys pass through untouched. The bounds
                    // accept 0 to 100, but > -0.1 also lets a small negative such as -0.05
                    // through, and Convert.ToInt64 rounds that to 0. Text that fails to parse
                    // under the current culture throws, and the catch shows the same message and
                    // restores lastvalue.
                    if (((Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) <= 100) & (Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) > -0.1)))
                    {

                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to nearest with ties to even, so 50.5 is sent as
                        // 50 and 51.5 as 52. Every accepted result fits in a ushort.
                        ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text)));
                        SetMaskValue(255, value, 10);
                        lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
                    }
                    
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult;
                dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
            }
        }

        private void Tb_Outputs_ManualOverHeatValue_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the Return path, so pressing Return and then moving focus sends
                // the same value a second time.
                if (((Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) <= 100) & (Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) > -0.1)))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text)));
                    SetMaskValue(255, value, 10);
                    lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                DialogResult dialogResult;
                dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
            }
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // The periodic read timer is stopped for the whole initialization and restarted after
            // either result branch.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");

            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Mask 16 with value 16 sets bit 0x0010 of register 2 to request the initialization.
            // The 500 ms sleep blocks the UI thread before the status is read.
            SetMaskValue(16, 16, 2);
            System.Threading.Thread.Sleep(500);
            // Binds m100Variables to register 2 alone and refreshes it, so index 0 below holds
            // that register's current physical value.
            CreateAndRegisterVariables100(2, 1);
            // Refresh
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributesm100Variables;
            Int64 getBitvaluem100Variables = m100Variables[0].GetInt64(0, out attributesm100Variables, 0 | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Physical);
            // Bit 1024 (0x0400) of register 2 is the success test. The settings are re-read with
            // readsettings() only on success.
            if ((getBitvaluem100Variables & 1024) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            ReadingTimer.Enabled = true;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // The timer stays off for as long as the box has focus, and only the Leave handler
            // turns it back on.
            ReadingTimer.Enabled = false;
            lastvalue = TbOutsideTemp.Text;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is above -200 up to and including 199.99, which keeps the
                    // hundredths value within Int16.
                    if (((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) & (Convert.ToDouble(TbOutsideTemp.Text) > -200)))
                    {

                        // The lock on the form is held while the value is converted, written and
                        // recorded, which serialises these steps with other code that locks the
                        // same object.
                        Monitor.Enter(this);
                        // The value is sent in hundredths. For example, -12.5 becomes -1250, and
                        // unchecked reinterprets that Int16 as ushort 64286, the two's-complement
                        // form that the (Int16) casts in the display code undo. Mask 65535
                        // replaces all 16 bits of register 21.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                        SetMaskValue(65535, ushortvalue, 21);
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult;
                        dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult;
                dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only Leave strips a °C suffix before parsing, while KeyDown parses the raw text.
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if (((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) & (Convert.ToDouble(TbOutsideTemp.Text) > -200)))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text)*100));
                    SetMaskValue(65535, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbOutsideTemp.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                DialogResult dialogResult;
                dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbOutsideTemp.Text = lastvalue;
            }
            // This runs after both the try and the catch, so the timer restarts whether the input
            // was accepted or rejected.
            ReadingTimer.Enabled = true;
        }
    }
}
