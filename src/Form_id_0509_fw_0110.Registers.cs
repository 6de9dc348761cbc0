/*
 * Names the register numbers that the settings handlers pass to SetMaskValue. For example,
 * HighLoWByte2 (41) receives the return-time byte and HighLoWByte (28) receives the slave-number
 * byte.
 */
namespace Caldelio
{
    public partial class Form_id_0509_fw_0110
    {
        private enum RegistersToBeWritten
        {
            SerialPortSettings = 4,
            Fan = 23,
            ControllerSettings = 25,
            HighByte3 = 26,
            HighByte4 = 27,
            HighLoWByte = 28,
            TimeSchedBias = 38,
            ControllerSettings2 = 40,
            HighLoWByte2 = 41,
            QuickEditMode = 42,
            HighLoWByte3 = 43,
            EditModes = 44,
            FanMode = 46
        }
    }
}
