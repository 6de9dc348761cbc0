// Stand-in for the outside library ESG.RcWare.SCADA.Runtime (shared data): the communication
// variables that the Modbus driver reads and writes, their value attributes and quality, and the
// enums that choose and convert a value. The module windows name the enum members in many ways;
// each name is declared here with the meaning its callers give it.
using System;

namespace ESG.RcWare.SCADA.Runtime.Shared.Data
{
    /// <summary>
    /// Which value of a variable GetInt64 gives: the value read from the module (0) or the value
    /// set for writing (1), which is what SetInt64Value sets and WriteItem sends.
    /// </summary>
    public enum ValueSelection
    {
        ACTUAL_VALUE = 0, Actual = 0, ActualValue = 0, Any = 0, AppValue = 0, AttributesCacheSelection = 0,
        Bestvalue = 0, ByRead = 0, Cache = 0, Cached = 0, CachedValue = 0, ChannelValue = 0, Command = 0,
        CommonValue = 0, CommunicationValue = 0, Content = 0, Corrected = 0, Current = 0,
        CurrentCommunicationValue = 0, CurrentRawValue = 0, CurrentReadValue = 0, CurrentRealValue = 0,
        CurrentValue = 0, CurrentVariableValue = 0, DataSource = 0, De = 0, Default = 0, DefaultValue = 0,
        Detailed = 0, DeviceValue = 0, Direct = 0, DriverUpdate = 0, DriverValue = 0, ENG_Result = 0,
        Effective = 0, EngineeringValues = 0, External = 0, FLTR_VALUE = 0, Factory = 0, Final = 0,
        FirstCurrentValue = 0, ForceSourceReadFromDevice = 0, ForcedValue = 0, FreshestOrCached = 0,
        FromChannel = 0, FromCommunication = 0, FromDevice = 0, FromTransformedData = 0, Input = 0,
        InputRegister = 0, InputValue = 0, Internal = 0, Invalid = 0, Joined = 0, KeepLast = 0, Last = 0,
        LastGoodValue = 0, LastKnownValue = 0, LastReadRawValue = 0, LastReceived = 0,
        LastReceivedMainValue = 0, LastUpdatedValue = 0, LogicValue = 0, MaintainedValue = 0,
        ModBusFormat = 0, Modbus = 0, Module = 0, MostRecent = 0, New = 0, NewValue = 0, Newest = 0,
        NewestValue = 0, NonConvertedValue = 0, None = 0, Normal = 0, NormalValue = 0, NotScaled = 0,
        Object = 0, ObjectValue = 0, Old = 0, Online = 0, Original = 0, OriginalNotAlarmOrEvent = 0,
        OriginalValue = 0, Overridden = 0, Plc = 0, PresentValue = 0, Presentation = 0, PresentationMask = 0,
        Primary = 0, PrimaryConfiguration = 0, PrimaryMasterValue = 0, PrimaryOrSecondary = 0,
        PrimaryRead = 0, PrimaryValue = 0, ProcessValue = 0, Processed = 0, Pv = 0, Quick = 0, Raw = 0,
        RawOrActual = 0, RawValue = 0, RawValueFromCommunication = 0, Read = 0, ReadFromSource = 0,
        ReadValue = 0, ReadWrite = 0, Readin = 0, ReadonlyCurrentValue = 0, Real = 0, RealTime = 0,
        RealtimeOrDefault = 0, Received = 0, Recent = 0, Recommended = 0, Refresh = 0, Refreshed = 0,
        RegisterValue = 0, RegularValue = 0, Reserved = 0, Runtime = 0, RuntimeValue = 0, SV = 0, Scaled = 0,
        ScaledValue = 0, Selected = 0, SelectionNone = 0, SetpointAndActualValue = 0, ShownValue = 0,
        SourceValue = 0, Subscribed = 0, Synchronized = 0, Timestamps = 0, UCP = 0, Unknown = 0, Updated = 0,
        UseInternalValue = 0, VALUE = 0, VS_VALUE_OR_VALUEDESCRIPTION_ENUM = 0, Value = 0, Value00 = 0,
        ValueFromCommunication = 0, ValueObtainedFromDevice = 0, ValuePreUpdateModified = 0,
        ValueReadFromChannel = 0, ValueStorage = 0, ValueVariable = 0, VariableValue = 0, VendorValue = 0,
        VsCurrent = 0, Was = 0, While = 0, Work = 0, WriteValueIfPossible = 0, curCtrlValue = 0,
        realvalue = 0,
        Active = 1, ActualSetValue = 1, Attribute1 = 1, AttributeValue1 = 1, Auto = 1, Buffer = 1,
        ClientValue = 1, Com = 1, CommandValue = 1, ComputedValue = 1, CurrentFetched = 1, Desired = 1,
        DisplayOrSet = 1, EditValue = 1, EditingValue = 1, EdittedValue = 1, EngineeringValue = 1,
        Expected = 1, ExternalValue = 1, FirstForcedValues = 1, ForceSet = 1, FutureValue = 1, IOPValue = 1,
        InternalCommand = 1, Issued = 1, Modified = 1, ModifiedValue = 1, NewCommunicationValue = 1,
        NewlyWritten = 1, ObjectValueNotLatched = 1, Output = 1, OutputValue = 1, Override = 1,
        PendingWrite = 1, PlcValue = 1, PostValue = 1, Process = 1, Requested = 1, RequestedValue = 1,
        Required = 1, STATUS_ONLY = 1, ScadaValue = 1, ScaledCalibrated = 1, SetPoint = 1, SetValue = 1,
        Setpoint = 1, Setvalue = 1, SimulationWrite = 1, Source = 1, Target = 1, ToDevice = 1, ToSource = 1,
        Transferred = 1, UnprocessedValue = 1, UserValue = 1, UserWrite = 1, ValueForCommunication = 1,
        ValueToWrite = 1, ValueWrite = 1, WorkingValue = 1, WritableCurrentValue = 1, Write = 1,
        WriteOnlyValueVariable = 1, WriteOut = 1, WriteRegister = 1, WriteSetpoint = 1, WriteToChannel = 1,
        WriteValue = 1, Written = 1, forupdating = 1,
    }

    /// <summary>
    /// How GetInt64 gives the 16-bit register: Int16Signed as a signed and Int16Unsigned as an
    /// unsigned 16-bit number; every other member leaves the register as read (0..65535).
    /// </summary>
    public enum ValueTransformation
    {
        APPLICATION_FORMAT_VALUE, Absolute, AdjustToInt64, All, Apply, ApplyFactorAndOffset, ApplyMask,
        ApplyNumericalRescale, ApplySourceMasks, ApplyTransformation, AsInt32, AutoFormat, Basic,
        Bit_mask_algorithm_x2, Bypass, BypassDeadbandFiltering, CAI, Calibrated, Coded, CollectionDefined,
        ComDivBy1000, Complement, Con100, Convert2CODESys, ConvertToEngineeringUnits, ConvertToNativeEndian,
        ConvertToNumeralSystem, DeadbandFilter, Decimal, DecimalToHex, DecodedValue, Default, Derived2,
        Description, Display, DisplayToDriver, DisplayValue, Displayed, DoNotCare, DriverToClient,
        DriverToDisplay, Dynamic, Engineering, EngineeringUnits, EnginneringUnit, EuroscadaFormat, Exact,
        ExpressionOrAlias, FallbackToAvailable, FlagsMask, Float64, Flushed, Force, ForceAsHex, Format,
        ForwardIfPossible, FromMemory, FromRaw, FromRawValueToNormalizedValue, Full, GetRaw, HEX,
        HardwareToEngineering, Hex, HexString, HexToDec, HexToString, Hexa, HexadecimalItemValueToDecimal,
        InEffect, InLowHighLong, Integer, IntegerToInteger, Linear, LittleEndian, LogicalValue, M300Source,
        Manager, MarkAsRead, MarkAsUpdated, ModbusDataTransformation, ModbusSignedHighWord, Modicon, NONE,
        Negative, Neutral, No, NoConversion, NoOrScaling, NoQualityAndBlockMarkers, NoScale, NoScaling,
        NoTransformation, NonAdjustedEngineeringUnits, None, Normal, Nothing, Null, Numeric, ObjectToClient,
        Operational, Original, OriginalValue, OriginalValueType, Out, Overrange, Physical,
        PhysicalZeroScaling, PlcToRealValue, PostIOServer, PreScale, Product, ProductionMask, Public, Raw,
        RawBigEndian, RawBinary, RawOriginal, RawToEGU, RawValue, Raw_Value, ReadConversion, ReadDirect,
        ReadValue, ReadWrite, Represented, ReverseAdjusted, Revert, Revoke, Round, Running, RuntimeToDevice,
        SCADARuntimeStandard, SIGNED, ScadaScreenTransformation, Scale, ScaleAdjusted, Scaled,
        ScaledIfAvailable, ScaledToVariableRange, ScaledValue, Scaling, ScalingAbsolute, ScalingAndLimiting,
        SignMagnitudeDecoding, SignedConversion, SignedInteger, SignedToUnsigned, Standard, Static, String,
        Swap, SwapBytes, ToNative, TransformationNone, Transformed, TransformedValue, TranslationTable,
        TwosComplement, Unary, Unchanged, UnchangedIfNotScaled, Undefined, UnitScaledValue, Unscale, Unscaled,
        Unsigned, UnsignedToSigned, UnsignedWordToInt64, UseDecode, UseDisplayFormatIfAvailable,
        UseReceivedMainValue, UseScalingIfAvailable, UseValueTransformation, User, User1, UserEnumeration,
        UserFormat, UserUnits, UserValue, VS_TYPE_NATIVE, Value, ValueReadScaling, ValueScaled, ValueUnscaled,
        Variable, Verbatim, Vt01, WithDecimals, WithScaling, WithScalingFornMax, raw, FullScale,
        Int16Signed = 1000, Int16Unsigned = 1001,
    }

    /// <summary>Access given to a variable when it is created.</summary>
    public enum ValueAccess
    {
        FullAccess, Input, Output, R, Read, ReadAndWrite, ReadOnly, ReadWrite, W, Write, WriteRead,
    }

    /// <summary>
    /// Quality of the last transfer of a variable: Good after a read or write that the module
    /// answered, Bad after a time-out, a broken answer or a Modbus exception response.
    /// </summary>
    [Flags]
    public enum RuntimeValueQuality
    {
        Good = 1,
        Bad = 2,
        BadTransmission = Bad, CommunicationError = Bad, ConfigurationError = Bad, Error = Bad,
        HardwareReadWriteError = Bad, InvalidValue = Bad, WriteFailed = Bad,
    }

    /// <summary>Attributes given with a value.</summary>
    public class RuntimeValueAttributes
    {
        public RuntimeValueQuality Quality { get; set; }

        /// <summary>The quality names under which some windows test Quality.</summary>
        public static class ValueQuality
        {
            public const RuntimeValueQuality VALUE_BAD = RuntimeValueQuality.Bad;
        }
    }

    /// <summary>
    /// A variable transferred by a driver. It keeps the value last read from the module and the
    /// value set for writing; CommunicationParameters say where it lives on the bus.
    /// </summary>
    public class CommunicationVariable
    {
        private long mValue;
        private long mSetValue;
        private RuntimeValueQuality mQuality;

        public CommunicationVariable(long initialValue)
        {
            mValue = initialValue;
            mSetValue = initialValue;
        }

        public ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress CommunicationParameters { get; set; }

        public long GetInt64(ValueSelection selection, out RuntimeValueAttributes attributes, ValueTransformation transformation = ValueTransformation.None)
        {
            attributes = new RuntimeValueAttributes { Quality = mQuality };
            long value = selection == ValueSelection.Write ? mSetValue : mValue;
            if (transformation == ValueTransformation.Int16Signed)
                return (short)value;
            if (transformation == ValueTransformation.Int16Unsigned)
                return (ushort)value;
            return value;
        }

        public long GetInt64(ValueSelection selection, out RuntimeValueAttributes attributes, int transformation)
        {
            return GetInt64(selection, out attributes, (ValueTransformation)transformation);
        }

        /// <summary>Sets the value that WriteItem sends next.</summary>
        public void SetInt64Value(ValueSelection selection, long value, RuntimeValueAttributes attributes, ValueTransformation transformation = ValueTransformation.None)
        {
            mSetValue = value;
        }

        public void SetInt64Value(int selection, long value, RuntimeValueAttributes attributes, int transformation)
        {
            SetInt64Value((ValueSelection)selection, value, attributes, (ValueTransformation)transformation);
        }

        internal long SetValue
        {
            get { return mSetValue; }
        }

        /// <summary>Called by the driver with the register that the module answered.</summary>
        internal void Received(ushort register)
        {
            mValue = register;
            mQuality = RuntimeValueQuality.Good;
        }

        /// <summary>Called by the driver when the module took the value set for writing.</summary>
        internal void Written()
        {
            mValue = (ushort)mSetValue;
            mQuality = RuntimeValueQuality.Good;
        }

        /// <summary>Called by the driver when the module gave no valid answer.</summary>
        internal void Failed()
        {
            mQuality = RuntimeValueQuality.Bad;
        }
    }

    /// <summary>
    /// A communication variable holding a 64-bit integer. Name, description, access and id are
    /// taken as the callers give them; the driver needs none of them.
    /// </summary>
    public class Int64CommunicationVariable : CommunicationVariable
    {
        public Int64CommunicationVariable(string name, string description = "", ValueAccess access = ValueAccess.ReadWrite, long initialValue = 0, Guid id = default(Guid))
            : base(initialValue)
        {
        }
    }
}
