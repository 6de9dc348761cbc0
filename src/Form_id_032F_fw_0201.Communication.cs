using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_032F_fw_0201
    {

        public Form_id_032F_fw_0201(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.realadresamoduluUC200 = FormTransferChannel.adress;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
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

        private void sortprogram()
        {
            // The counter advances by 2 per pass, here and again at the end of the body, so the
            // outer loop runs 5 times (j = 1, 3, 5, 7, 9). That is enough bubble-sort passes to
            // order 6 pairs.
            for (int j = 1; j < 11; j++)
            {
                // The index advances by 2 per step, so only the time slots (54, 56, ... 62) are
                // compared, each with the next pair's time. The last comparison reaches slots 64
                // and 65.
                for (int i = 54; i < 64; i++)
                {
                    // Strictly greater, so pairs with equal times keep their order.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Saves the later pair before it is overwritten, because both of its slots
                        // are replaced by the earlier pair.
                        long first_time = SCHEDULE[i + 2];
                        long second_time = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = first_time;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = second_time;
                    }
                    i++;
                }
                j++;
            }
            // The next six blocks repeat the same pass with base offsets 66, 78, 90, 102, 114 and
            // 126, 12 slots apart.
            for (int j1 = 1; j1 < 11; j1++)
            {
                for (int x = 66; x < 76; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j1++;
            }
            for (int j2 = 1; j2 < 11; j2++)
            {
                for (int x = 78; x < 88; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j2++;
            }

            for (int j3 = 1; j3 < 11; j3++)
            {
                for (int x = 90; x < 100; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j3++;
            }
            for (int j4 = 1; j4 < 11; j4++)
            {
                for (int x = 102; x < 112; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j4++;
            }
            for (int j5 = 1; j5 < 11; j5++)
            {
                for (int x = 114; x < 124; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j5++;
            }
            for (int j6 = 1; j6 < 11; j6++)
            {
                for (int x = 126; x < 136; x++)
                {
                    if (SCHEDULE[x] > SCHEDULE[x + 2])
                    {
                        long first_time = SCHEDULE[x + 2];
                        long second_time = SCHEDULE[x + 3];
                        SCHEDULE[x + 2] = SCHEDULE[x];
                        SCHEDULE[x] = first_time;
                        SCHEDULE[x + 3] = SCHEDULE[x + 1];
                        SCHEDULE[x + 1] = second_time;
                    }
                    x++;
                }
                j6++;
            }
        }

        private void FormUC230_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters this module address from the transfer and overview lists so that closed
            // forms are no longer polled.
            frmTransfer.BlockRemove(realadresamoduluUC200);

            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluUC200);
        }

        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        private int channel;
        private FormTransferChannel frmTransfer;
        private int realadresamoduluUC200;
    }
}
