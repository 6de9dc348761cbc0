/*
 * Reads a block of Modbus-backed runtime variables for a sunblind device and fills the form's text
 * boxes and combo boxes with decoded settings, commands, push counters and positions. It also
 * releases the form's components on disposal. readsunblind sets allowwrite to false at the start
 * and back to true only after the last control is filled. It registers variables through
 * CreateAndRegisterVariables100 and calls mDriver.UpdateItem on mStatusItem before reading
 * m100Variables. Most registers pack two byte-wide fields, which are split with masks and shifts,
 * and some are scaled by ten.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
namespace Caldelio
{
    public partial class Form_id_050A_fw_0107 : Form
    {
        private void readsunblind()
        {
            allowwrite = false;
            CreateAndRegisterVariables100(44, 1);

            // The driver update runs before the GetInt64 reads, so the reads that follow come
            // after it.
            mDriver.UpdateItem(mStatusItem);
            // The attributes returned through xxx are received but never inspected.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes xxx;
            Int64 u4_universal;
            u4_universal = m100Variables[0].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);

            // The reads below use m100Variables indices 0 to 9, which matches the count of ten
            // requested here.
            CreateAndRegisterVariables100(163, 10);
            mDriver.UpdateItem(mStatusItem);
            u4_universal = m100Variables[0].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            // Bits 0 and 1 select the start action: 0 is None, 1 is Up and 2 is Down. The value 3
            // matches no branch and leaves the text unchanged.
            if ((u4_universal & 0x3) == 0)
                CbStartAction.Text = "None";
            else
                if ((u4_universal & 0x3) == 1)
                    CbStartAction.Text = "Up";
                else
                    if ((u4_universal & 0x3) == 2)
                        CbStartAction.Text = "Down";

            // The mapping is inverted: when bit 2 is clear, index 1 is selected, and when it is
            // set, index 0 is selected.
            if ((u4_universal & 0x4) == 0)
                CbPostrotation.SelectedIndex = 1;
            else
                CbPostrotation.SelectedIndex = 0;

            u4_universal = m100Variables[0].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            double t2_new_universal32;

            // The high byte is in tenths. For example, 0x2300 gives 0x23 = 35, which becomes 3.5
            // and is shown as "3.5".
            t2_new_universal32 = Convert.ToDouble((u4_universal & 0xff00) >> 8);
            t2_new_universal32 = t2_new_universal32 / 10;
            // The inner Format produces the text, and the outer Format has no arguments, so it
            // returns that brace-free numeric text unchanged.
            TbRotationTime.Text = String.Format(String.Format("{0:F1}", t2_new_universal32), new object[0]);
            u4_universal = m100Variables[1].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            // Register 1 holds unscaled whole seconds-style counts: the low byte is the down time
            // and the high byte is the up time. For example, 0x1E14 shows down 20 and up 30.
            t2_new_universal32 = Convert.ToDouble(u4_universal & 0xff);
            t2_new_universal32 = t2_new_universal32 / 1;
            TbWholePositionTimeDown.Text = String.Format(String.Format("{0:F0}", t2_new_universal32), new object[0]);
            t2_new_universal32 = Convert.ToDouble((u4_universal & 0xff00) >> 8);
            t2_new_universal32 = t2_new_universal32 / 1;
            TbWholePositionTimeUP.Text = String.Format(String.Format("{0:F0}", t2_new_universal32), new object[0]);

            // Both bytes of register 2 are in tenths and are shown with one decimal.
            u4_universal = m100Variables[2].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            t2_new_universal32 = Convert.ToDouble(u4_universal & 0xff);
            t2_new_universal32 = t2_new_universal32 / 10;
            TbSwitchShortTime.Text = String.Format(String.Format("{0:F1}", t2_new_universal32), new object[0]);
            t2_new_universal32 = Convert.ToDouble((u4_universal & 0xff00) >> 8);
            t2_new_universal32 = t2_new_universal32 / 10;
            MoveShortTime.Text = String.Format(String.Format("{0:F1}", t2_new_universal32), new object[0]);

            // Only the low byte of register 3 is used.
            u4_universal = m100Variables[3].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            t2_new_universal32 = Convert.ToDouble(u4_universal & 0xff);
            t2_new_universal32 = t2_new_universal32 / 10;
            TbWaitTimeUpDown.Text = String.Format(String.Format("{0:F1}", t2_new_universal32), new object[0]);

            u4_universal = m100Variables[4].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            // Only bit 0 of register 4 decides between Remote and User.
            if ((u4_universal & 0x1) > 0)
                CbManualControl.Text = "Remote";
            else
                CbManualControl.Text = "User";

            u4_universal = m100Variables[5].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            TbPositionCommand.Text = Convert.ToString(u4_universal);
            u4_universal = m100Variables[6].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            TbSlatPositionCommand.Text = Convert.ToString(u4_universal);

            // In register 7, the low byte counts short pushes and the high byte counts long
            // pushes. Register 8 below uses the same layout for the down direction.
            u4_universal = m100Variables[7].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            TbUpShortPushes.Text = Convert.ToString(u4_universal & 0xFF);
            TbUpLongPushes.Text = Convert.ToString((u4_universal & 0xFF00) >> 8);


            u4_universal = m100Variables[8].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            TbDownShortPushes.Text = Convert.ToString(u4_universal & 0xFF);
            TbDownLongPushes.Text = Convert.ToString((u4_universal & 0xFF00) >> 8);


            // In register 9, the low byte is the actual position and the high byte is the actual
            // slat position.
            u4_universal = m100Variables[9].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            TbActualPosition.Text = Convert.ToString(u4_universal & 0xFF);
            TbActualSlatPosition.Text = Convert.ToString((u4_universal & 0xFF00) >> 8);

            // Registers 5 and 6 are read again and masked to their low byte, so these texts end up
            // showing bits 0 to 7 only. For example, 0x0164 is shown as 100.
            u4_universal = m100Variables[5].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            TbPositionCommand.Text = Convert.ToString(u4_universal & 0xFF);

            u4_universal = m100Variables[6].GetInt64(ValueSelection.RegularValue, out xxx, ValueTransformation.User1);
            TbSlatPositionCommand.Text = Convert.ToString(u4_universal & 0xFF);
            allowwrite = true;
        }
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only when it
            // exists. The base form's disposal runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
