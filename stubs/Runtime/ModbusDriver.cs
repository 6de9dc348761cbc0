// Stand-in for the outside library ESG.RcWare.SCADA.Runtime (Modbus driver): the update driver
// that reads and writes communication variables over a Modbus channel, the hardware address of a
// variable, the driver parameters and the Modbus enums.
using System;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace ESG.RcWare.SCADA.Runtime.Drivers.Modbus
{
    /// <summary>Modbus function codes, as the module windows name them.</summary>
    public enum FunctionCode : byte
    {
        // Read holding registers
        READ_HOLDING_REGISTER = 3, READ_HOLDING_REGISTERS = 3, RdMultRegs = 3, ReadAOHoldingRegistersCode = 3,
        ReadAnalogOutputHoldingRegister = 3, ReadHoldingReg = 3, ReadHoldingRegister = 3,
        ReadHoldingRegisters = 3, ReadHoldingRegistersByte = 3, ReadHoldingRegsiters = 3,
        ReadInputRegistersFC03 = 3, ReadMultibleHoldingRegisters = 3,
        ReadMultipleAnalogOutHoldingRegisters = 3, ReadMultipleHoldingRegisters = 3,
        ReadMultipleRegisters = 3, ReadOutputHoldingRegisters = 3, ReadOutputRegisters = 3, ReadRegisters = 3,
        Read_Holding_Registers = 3, ReadingOfHoldingRegister = 3, _3ReadHoldingRegister = 3,
        // Preset single register
        WritePresetHoldingReg = 6,
        // Preset multiple registers
        MULTIPLE_WRITE_HOLDING_REGISTER = 16, PresetMultipleRegister = 16, PresetMultipleRegisters = 16,
        Preset_Multiple_Regs = 16, PresettingMultipleRegister = 16, WRITE_MULTIPLE_REGISTERS = 16,
        WrMultRegs = 16, WriteHoldingRegisters = 16, WriteMultibleHoldingRegisters = 16,
        WriteMultipleAOHoldingRegistersCode = 16, WriteMultipleAnalogOutHoldingRegisters = 16,
        WriteMultipleHldRegisters = 16, WriteMultipleHoldingReg = 16, WriteMultipleHoldingRegisters = 16,
        WriteMultipleRegister = 16, WriteMultipleRegisters = 16, WriteMultipleRegistersFC16 = 16,
        WritePresetMultipleRegisters = 16, Write_Multiple_Registers = 16, WritemultipleRegisters = 16,
        _16WriteMultipleRegisters = 16,
    }

    /// <summary>Kind of the value at a Modbus address, as the module windows name it.</summary>
    public enum AnalogType
    {
        AdvantechNative, Analog, AnalogInput, AnalogOutput, Basic, Default, ExplicitType, Holding,
        HoldingRegister, HoldingRegister4, HoldingRegisters, Input, InputRegister, Int16,
        IntegerModbusBigEndian, InternalFloat, ModbusInputFloat, ModulIO, None, RHoldingRegister, SIGNED,
        Signed, SignedInteger, SignedValue, Type1, Type16Bit, UInt16, Unknown, Unsigned, Unsigned16,
        UnsignedInput, UnsignedInt, Word, short_int,
    }

    /// <summary>Where a variable lives on the bus and how it is read and written.</summary>
    public class ModbusHWAddress
    {
        public byte StationNumber { get; set; }
        public AnalogType AnalogType { get; set; }
        public FunctionCode ReadFunctionCode { get; set; }
        public int ReadStartingAddress { get; set; }
        public int ReadQuantityInputs { get; set; }
        public FunctionCode WriteFunctionCode { get; set; }
        public int WriteStartingAddress { get; set; }
    }

    /// <summary>Initialisation data of a driver; the Modbus driver is started without any.</summary>
    public interface IDriverInitializationData
    {
    }

    public class ModbusDriverParameters
    {
        /// <summary>How long the driver waits for the whole answer to a telegram.</summary>
        public TimeSpan MaxTelegramDuration { get; set; }
    }

    /// <summary>
    /// Reads and writes communication variables over its AssociatedChannel. A read of an item
    /// fetches the registers that it and every item registered in the same list, on the same
    /// station and read function, ask for (ReadQuantityInputs registers from ReadStartingAddress),
    /// in as few telegrams of at most 125 registers as they fit in, and gives each of these items
    /// the register at its ReadStartingAddress. A time-out, a broken answer or an exception
    /// response leaves the values of the items it leaves unread and gives them Bad quality.
    /// </summary>
    public class ModbusUpdateDriver
    {
        /// <summary>The most registers one read telegram may ask for.</summary>
        private const int MaxReadQuantity = 125;

        public IDataUpdateChannel AssociatedChannel { get; set; }

        public ModbusDriverParameters DriverParameters { get; private set; }

        /// <summary>
        /// Starts the driver with its parameters at their defaults (a second for a telegram); no
        /// initialisation data is used.
        /// </summary>
        public void InitDriver(IDriverInitializationData initializationData = null)
        {
            DriverParameters = new ModbusDriverParameters { MaxTelegramDuration = TimeSpan.FromSeconds(1) };
        }

        public void RegisterData(UpdaterItemsList items)
        {
            foreach (UpdaterItem item in items)
                item.RegisteredList = items;
        }

        public void UpdateItem(UpdaterItem item)
        {
            ModbusHWAddress address = item.Variable.CommunicationParameters;
            UpdaterItemsList reading = new UpdaterItemsList();
            SortedSet<int> needed = new SortedSet<int>();
            foreach (UpdaterItem other in item.RegisteredList ?? new UpdaterItemsList { item })
            {
                ModbusHWAddress otherAddress = other.Variable.CommunicationParameters;
                if (other != item && (otherAddress == null || otherAddress.StationNumber != address.StationNumber
                    || otherAddress.ReadFunctionCode != address.ReadFunctionCode))
                    continue;
                reading.Add(other);
                for (int i = 0; i < Math.Max(1, otherAddress.ReadQuantityInputs); i++)
                    needed.Add(otherAddress.ReadStartingAddress + i);
            }

            // Each telegram starts at the lowest register still needed and ends at the last needed
            // one within the read limit.
            Dictionary<int, ushort> registers = new Dictionary<int, ushort>();
            List<int> left = new List<int>(needed);
            while (left.Count > 0)
            {
                int start = left[0];
                int count = left.FindLastIndex(r => r < start + MaxReadQuantity) + 1;
                int quantity = left[count - 1] - start + 1;
                left.RemoveRange(0, count);

                byte[] request = { (byte)address.ReadFunctionCode, (byte)(start >> 8), (byte)start, (byte)(quantity >> 8), (byte)quantity };
                byte[] answer = Send(address.StationNumber, request);
                if (answer != null && answer.Length == 2 + 2 * quantity && answer[1] == 2 * quantity)
                    for (int i = 0; i < quantity; i++)
                        registers[start + i] = (ushort)(answer[2 + 2 * i] << 8 | answer[3 + 2 * i]);
            }

            foreach (UpdaterItem other in reading)
            {
                ModbusHWAddress otherAddress = other.Variable.CommunicationParameters;
                bool good = true;
                for (int i = 0; i < Math.Max(1, otherAddress.ReadQuantityInputs); i++)
                    good &= registers.ContainsKey(otherAddress.ReadStartingAddress + i);
                if (good)
                    other.Variable.Received(registers[otherAddress.ReadStartingAddress]);
                else
                    other.Variable.Failed();
            }
        }

        /// <summary>
        /// Writes the value set for writing into the register at WriteStartingAddress: with preset
        /// single register (6) or preset multiple registers, one register. True when the module
        /// took it.
        /// </summary>
        public bool WriteItem(UpdaterItem item)
        {
            ModbusHWAddress address = item.Variable.CommunicationParameters;
            int start = address.WriteStartingAddress;
            ushort value = (ushort)item.Variable.SetValue;

            byte code = (byte)address.WriteFunctionCode;
            byte[] request;
            if (code == 6)
                request = new byte[] { code, (byte)(start >> 8), (byte)start, (byte)(value >> 8), (byte)value };
            else
                request = new byte[] { code, (byte)(start >> 8), (byte)start, 0, 1, 2, (byte)(value >> 8), (byte)value };
            byte[] answer = Send(address.StationNumber, request);

            if (answer != null && answer.Length == 5 && answer[1] == request[1] && answer[2] == request[2])
            {
                item.Variable.Written();
                return true;
            }
            item.Variable.Failed();
            return false;
        }

        /// <summary>Gives the answer, or null when there is none or it is an exception response.</summary>
        private byte[] Send(byte station, byte[] request)
        {
            byte[] answer;
            try
            {
                answer = AssociatedChannel.Transact(station, request, DriverParameters.MaxTelegramDuration);
            }
            catch (Exception)
            {
                return null;
            }
            if (answer.Length == 0 || answer[0] != request[0])
                return null;
            return answer;
        }
    }
}
