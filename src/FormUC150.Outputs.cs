/*
 * Handles the form's output and setup controls: the manual over-heat checkbox and value box, the
 * outside-temperature box, and the eeprom initialization and write-all buttons. Each text box
 * follows the same cycle. Enter saves the shown text in the shared lastvalue field. Return or
 * Leave parses and range-checks the text, then writes it through SetMaskValue with a mask and an
 * index. A bad entry shows a message box and puts lastvalue back. Writes run between Monitor.Enter
 * and Monitor.Exit on the form, and the outside-temperature box and the initialization button
 * switch ReadingTimer off while they work.
 */
using System;
using System.Data;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Timer = System.Windows.Forms.Timer;

namespace Caldelio
{
    public partial class FormUC150 : Form
    {
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is sent unless allowwrite is set, so changing Checked while allowwrite is
            // false only changes the box.
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    // Turning the mode on passes mask 02 with value 02 at index 09, and unchecking
                    // passes the same mask with 00. When turned on, the value box is reset to 100
                    // and that value is written at index 10 under mask 0xFF.
                    SetMaskValue(02, 02, 09);
                    Tb_Outputs_ManualOverHeatValue.Text = "100";
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer with ties to even, so 42.5
                    // becomes 42 and 43.5 becomes 44 before the cast to ushort.
                    var valuetoset = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text)));
                    SetMaskValue(0xFF, valuetoset, 10);
                    lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(02, 00, 09);
                }
            }
        }

        private void Tb_Outputs_ManualOverHeatValue_Enter(object sender, EventArgs e)
        {
            // Saves the current text so that a rejected entry can be put back.
            lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
        }

        private void Tb_Outputs_ManualOverHeatValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits here, and other keys just edit the box. Leaving the box
                // commits as well.
                if (e.KeyCode == Keys.Return)
                {
                    // The single & evaluates both comparisons. The lower bound of -0.1 lets an
                    // input like -0.05 through, and it rounds to 0. Text that does not parse in
                    // the current culture throws and reaches the catch, which shows the same
                    // message.
                    if (Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) <= 100 &
                        Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) > -0.1)
                    {
                        Monitor.Enter(this);
                        var valuetoset = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text)));
                        SetMaskValue(0xFF, valuetoset, 10);
                        lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 100)";
                        const string caption = "Only number (0 -> 100)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
            }
        }

        private void Tb_Outputs_ManualOverHeatValue_Leave(object sender, EventArgs e)
        {
            try
            {
                // This is the same check and write as the Return path, so pressing Return and then
                // leaving the box sends the value twice.
                if (Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) <= 100 &
                    Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text) > -0.1)
                {
                    Monitor.Enter(this);
                    var valuetoset = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeatValue.Text)));
                    SetMaskValue(0xFF, valuetoset, 10);
                    lastvalue = Tb_Outputs_ManualOverHeatValue.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Outputs_ManualOverHeatValue.Text = lastvalue;
            }
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Pauses the reading timer so that its ticks do not run during the initialization
            // sequence and the status read below.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Passes mask 16 with value 16 at index 02, then blocks the UI thread for half a
            // second before the status is read back.
            SetMaskValue(16, 16, 02);
            Thread.Sleep(500);
            // Passes 02 and 01 to CreateAndRegisterVariables100, then calls the driver's
            // UpdateItem on mStatusItem before m100Variables[0] is read.
            CreateAndRegisterVariables100(02, 01);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            var status = m100Variables[0].GetInt64((ValueSelection) 0, out attributes, (ValueTransformation) 02);
            // Bit 10 (1024) of the status decides the outcome. A status of 1536 has the bit set,
            // so readsettings runs and OK is logged. A status of 512 does not, so only ERROR is
            // logged.
            if ((status & 1024) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            // The timer is turned back on for both outcomes.
            ReadingTimer.Enabled = true;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // The timer stays off from Enter until Leave, while the user edits the box.
            ReadingTimer.Enabled = false;
            lastvalue = TbOutsideTemp.Text;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 &
                        Convert.ToDouble(TbOutsideTemp.Text) > -200)
                    {
                        Monitor.Enter(this);
                        // The temperature is sent in hundredths as a 16-bit two's-complement word.
                        // For example, 25.5 becomes 2550, and -12.34 becomes -1234, which the
                        // unchecked cast turns into 64302. Convert.ToInt16 rounds, so -199.999
                        // gives -20000, which still fits in Int16.
                        ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text)*100.0));
                        SetMaskValue(0xFFFF, ushortvalue, 21);
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        TbOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave strips a °C suffix before parsing. The Return path does not, so text that
                // still has the unit fails there and goes to the catch.
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 &
                    Convert.ToDouble(TbOutsideTemp.Text) > -200)
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text)*100.0));
                    SetMaskValue(0xFFFF, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
            // Runs after both the accepted and the rejected paths, ending the pause started in
            // TbOutsideTemp_Enter.
            ReadingTimer.Enabled = true;
        }
    }
}
