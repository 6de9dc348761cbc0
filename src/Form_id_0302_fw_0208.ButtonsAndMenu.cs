using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0302_fw_0208
    {

        private void BtInitialization_Click(object sender, System.EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Setting bit 0x0010 of register 2 starts the EEPROM initialization. The 500 ms sleep
            // gives the controller time to finish before its status is read.
            SetMaskValue(0x0010, 0x0010, 2);
            System.Threading.Thread.Sleep(500);
            // Reads one register at address 2 and refreshes it, so the status check below sees the
            // value after initialization rather than a stale cached one.
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttribs;
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FreshestOrCached, out valueAttribs, ValueTransformation.InEffect);

            // Bit 0x0400 of the returned status marks success. Only then are the settings reloaded
            // and, if the Pt1000 option is checked, the input check is run.
            if ((result & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");

                if (ChbPt1000.Checked == true)
                {
                    kalibruj();
                }
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            ReadingTimer.Enabled = true;
        }

        private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

    private void btoutheat_Click(object sender, EventArgs e)
    {
      // Each relay button sends a single bit: heat 0x1, cool 0x2, fan1 0x4, fan2 0x8, fan3 0x10.
      SetRelayValue(0x1);
    }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graphform = new graph_demo.FormGraph();        
            graphform.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
    }
}
