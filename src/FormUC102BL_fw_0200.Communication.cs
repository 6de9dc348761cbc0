using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200
    {
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable[] m100Variables;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private int channel;
        private int realadresamoduluUC200;
        private int readadresamoduluUC230;
        private long longvalue;
        private short shortvalue;
        public int br;
        public int den;
        public string cassec;
        public string casmin;
        public string lastvalue;
        public string valueminreltempcorr;
        public string valuemaxreltempcorr;
        private ushort ushortvalue;
        private bool allowwrite;
        private long uptime;

        public FormUC102BL_fw_0200(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUC200 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        private void FormUC102BL_fw_0200_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The module's blocks are no longer polled once its window is closed.
            frmTransfer.BlockRemove(realadresamoduluUC200);

            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluUC200);
        }

        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double) FormTransferChannel.timeout);
        }

        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException unless the address is in 0–255.
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // Index 0 gets two variables on the same address object: mStatus, which drives the
                // update, and m100Variables[0].
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC200);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                // Each item's quantity runs to the end of the block, so the first item covers all
                // the registers. Example: startadress 2, length 2 gives item 0 reading registers
                // 2–3 and item 1 reading register 3.
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }
                this.m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            this.mDriver.RegisterData(list);
        }

        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The mask is cleared before the OR. Without it, mask bits already set on the
                // device would stay set.
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        private void SetValue(long setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The short is sign-extended to long, so -1 is written as -1L.
                this.mStatus.SetInt64Value(ValueSelection.RawValue, setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        private void SetRelayValue(long mask)
        {
            // The monitor on this form is held from the read until the write completes.
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long relays = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            // On a transmission error nothing is written and only the message box is shown.
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                if ((relays & mask) > 0L)
                {
                    relays &= ~mask;
                }
                else
                {
                    relays |= mask;
                }
                this.mStatus.SetInt64Value(ValueSelection.RawValue, relays, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }

        private void sortprogram()
        {
            // i is also incremented inside the loop and j at the end of its body, so both step by
            // two. That gives five bubble passes over six (time, value) pairs for each block.
            for (int j = 1; j < 11; j++)
            {
                // One block is indices 54..65: a sort key at even offsets, each followed by its
                // companion value. The last compare reaches indices 62 and 64.
                for (int i = 54; i < 64; i++)
                {
                    // Ordering is by the key at i only. Pairs with equal keys are never swapped.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        // The companion at i+1 and i+3 moves with its key, so each pair stays
                        // together.
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            // The next block is 66..77. The seven blocks of twelve cover indices 54 to 137.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
        }

        private void readsettings()
        {
            allowwrite = false;
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            // The initialization group stays enabled only when the configured address is 0 or 1.
            if (this.realadresamoduluUC200 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

        private void readfirmware()
        {
            this.CreateAndRegisterVariables(1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Values below 0x200 (512 decimal, the firmware of the name) raise the warning and mark the field red. The
            // value is still displayed.
            if (this.longvalue < 0x200L)
            {
                string message = "Old version of firmware! Some functions may not be available.";
                string caption = "Old version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
            }
            this.LbFirmware.Text = "Firmware: ";
            // Shown as decimal followed by hex, e.g. 1001 becomes "1001 (3E9)".
            this.TbFirmwareHex.Text = Convert.ToString(this.longvalue) + " (" + $"{this.longvalue:X}" + ")";
        }

        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long moduleId = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Only 0x324 (804 decimal) is shown on the normal background. Any other id is still
            // displayed, but on red.
            if (moduleId == 0x324L)
            {
                this.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(moduleId) + " (" + $"{moduleId:X}" + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }
        }

        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long status = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Example: register 3 = 0x0D05 gives address 5.
            this.readadresamoduluUC230 = Convert.ToInt32((addressRegister & 0xffL));
            // Bit 0x100 of register 2 switches the display to the "(INIT)" form on yellow. In that
            // state no comparison against the configured address is made.
            if ((status & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC230) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC230);
                this.TbAddress.BackColor = SystemColors.Control;
                // Red marks a device address that differs from the address this form talks to.
                if (this.readadresamoduluUC230 != this.realadresamoduluUC200)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is preset with the address read from the device, whatever its
            // state.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC230);
        }

        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The background is reset before decoding, so red from an earlier unknown code does
            // not persist after a valid read.
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Masking and shifting keep the code in 0–255, so Convert.ToInt16 cannot overflow.
            // Example: 0x0D05 gives 13, which is 9600.
            this.br = Convert.ToInt16(((this.longvalue & 0xff00L) >> 8));
            if (this.br == 10)
            {
                this.CbBaudrate.Text = "1200";
            }
            else if (this.br == 11)
            {
                this.CbBaudrate.Text = "2400";
            }
            else if (this.br == 12)
            {
                this.CbBaudrate.Text = "4800";
            }
            else if (this.br == 13)
            {
                this.CbBaudrate.Text = "9600";
            }
            else if (this.br == 14)
            {
                this.CbBaudrate.Text = "19200";
            }
            else if (this.br == 15)
            {
                this.CbBaudrate.Text = "38400";
            }
            else if (this.br == 0x10)
            {
                this.CbBaudrate.Text = "57600";
            }
            else if (this.br == 0x11)
            {
                this.CbBaudrate.Text = "115200";
            }
            else
            {
                // An unknown code leaves the combo text unchanged and only marks it red.
                this.CbBaudrate.BackColor = Color.Red;
            }
        }

        private void readusermode()
        {
            // Each user level sets its own window size and visibility; a programuser value other
            // than these three leaves the designer defaults untouched.
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }

        }

        private void readnastaveni()
        {
            // allowwrite is held false while controls are filled from device values, so change
            // handlers such as CbNewAdress_SelectedIndexChanged do not send those values back to
            // the controller.
            allowwrite = false;
            presencemode();
            allowedmodes();
            allowwrite = true;
        }

        private void readBacklight()
        {
            // Register 0x8e has bits 0 to 3 for mode, LCD, knob and afterglow; each selects combo
            // index 1 when set and index 0 when clear.
            this.CreateAndRegisterVariables(0x8e);
            this.mDriver.UpdateItem(this.mStatusItem);
            long num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            if ((num & 1L) > 0L)
            {
                this.Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((num & 2L) > 0L)
            {
                this.Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((num & 4L) > 0L)
            {
                this.Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((num & 8L) > 0L)
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 0;
            }
            this.CreateAndRegisterVariables(0x8f);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            // Registers 0x8f to 0x91 each pack two byte-sized values, the low byte first and then
            // the high byte.
            double lcdIntensity = Convert.ToDouble((num & 0xFFL));
            this.Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lcdIntensity);
            lcdIntensity = Convert.ToDouble(((num & 0xFF00L) >> 8));
            this.Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", lcdIntensity);
            this.CreateAndRegisterVariables(0x90);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            double knobIntensity = Convert.ToDouble((num & 0xFFL));
            this.Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", knobIntensity);
            knobIntensity = Convert.ToDouble(((num & 0xFF00L) >> 8));
            this.Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", knobIntensity);
            this.CreateAndRegisterVariables(0x91);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            double afterglow = Convert.ToDouble((num & 0xFFL));
            this.Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", afterglow);
            afterglow = Convert.ToDouble(((num & 0xFF00L) >> 8));
            this.Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", afterglow);
            // This method sets allowwrite to true on exit even though it does not clear it on
            // entry; the caller for this tab does not touch the flag.
            allowwrite = true;
        }
    }
}
