/*
 * Holds the form's shared state: the Modbus update driver with its status item and variables,
 * scratch long and ushort values, the allowwrite flag that the user-pattern handlers check before
 * every write, and the register numbers used for the CO2 and backlight settings.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI09x_fw_0205
    {
        private ModbusUpdateDriver mDriver;
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable mStatus;
        private RuntimeValueAttributes attributes;
        private long longvalue;
        /// <summary>
        /// While false, the user-pattern checkbox and radio handlers change only the controls and
        /// send nothing to the device.
        /// </summary>
        private bool allowwrite;
        private ushort shortvalue;
        private int channel;
        private int realadresamoduluUI;
        private Int64CommunicationVariable[] m100Variables;
        private long longvalue3;
        private long longvalue2;
        private long longvalue4;
        private long uptime;
        private int br;
        private FormTransferChannel frmTransfer;
        private long longvalue1;
        private int readadresamoduluUI;
        /// <summary>
        /// These are instance fields, not constants, so each keeps its register number only until
        /// some code assigns another.
        /// </summary>
        private int co2set = 69;
        private int co2sensorhigh = 201;
        private int co2sensorlow = 202;
        private int co2sensorbias = 203;
        private int co2settingsw1low = 22;
        private int co2settings = 5;
        private int backlightsettings = 208;
        private int backlightintensity = 209;
        private int backlightknobintensity = 210;
        private int backlightafterglow = 211;
        // Lets the reading methods name the register numbers above as Devices.<name>.
        private FormUI09x_fw_0205 Devices { get { return this; } }
    }
}
