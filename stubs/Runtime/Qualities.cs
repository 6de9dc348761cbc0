// Stand-in for the outside library ESG.RcWare.SCADA.Runtime (shared data): the names under which
// the module windows test the quality of a value. Each class gives the RuntimeValueQuality flags
// the names its callers use: Good for a value the module answered, Bad for every failure.
namespace ESG.RcWare.SCADA.Runtime.Shared.Data
{
    public static class AttributesQuality
    {
        public const RuntimeValueQuality DriverError = RuntimeValueQuality.Bad;
    }

    public static class BasicDataQuality
    {
        public const RuntimeValueQuality CommunicationError = RuntimeValueQuality.Bad;
    }

    public static class CommunicationQualities
    {
        public const RuntimeValueQuality ACCESS_DENIED = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality HW_ERROR = RuntimeValueQuality.Bad;
    }

    public static class DataQualities
    {
        public const RuntimeValueQuality Invalid = RuntimeValueQuality.Bad;
    }

    public static class DataQuality
    {
        public const RuntimeValueQuality Freshness = RuntimeValueQuality.Bad;
    }

    public static class DataQualityFlags
    {
        public const RuntimeValueQuality ProcessWriteError = RuntimeValueQuality.Bad;
    }

    public static class EsgValueQualities
    {
        public const RuntimeValueQuality TimedOutComError = RuntimeValueQuality.Bad;
    }

    public static class ExtendedValueQuality
    {
        public const RuntimeValueQuality Communication = RuntimeValueQuality.Bad;
    }

    public static class HardwareQuality
    {
        public const RuntimeValueQuality NoContact = RuntimeValueQuality.Bad;
    }

    public static class ItemQualities
    {
        public const RuntimeValueQuality AcquisitionFailed = RuntimeValueQuality.Bad;
    }

    public static class Quality
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality CommunicationFailure = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality Error = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality Good = RuntimeValueQuality.Good;
        public const RuntimeValueQuality Invalid = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality TimeOut = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality Writeable = RuntimeValueQuality.Good;
    }

    public static class QualityBits
    {
        public const RuntimeValueQuality QualityCommFailure = RuntimeValueQuality.Bad;
    }

    public static class QualityCodes
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality OPCBad = RuntimeValueQuality.Bad;
    }

    public static class QualityFlags
    {
        public const RuntimeValueQuality Transmission = RuntimeValueQuality.Bad;
    }

    public static class QualityStatus
    {
        public const RuntimeValueQuality CommError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality QualityInvalid = RuntimeValueQuality.Bad;
    }

    public static class QualityValue
    {
        public const RuntimeValueQuality Uncertain = RuntimeValueQuality.Bad;
    }

    public static class ResultQuality
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
    }

    public static class RuntimeDataQuality
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality BadValue = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality CommunicationError = RuntimeValueQuality.Bad;
    }

    public static class RuntimeQualities
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
    }

    public static class RuntimeValueQualities
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality ChannelLogicError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality DRIVER_ERROR = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality NotAvailableDeviceError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality OutOfService = RuntimeValueQuality.Bad;
    }

    public static class RuntimeValueQualityEnum
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
    }

    public static class RuntimeValueQualityFlags
    {
        public const RuntimeValueQuality BadQuality = RuntimeValueQuality.Bad;
    }

    public static class TagQuality
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
    }

    public static class TransferQualities
    {
        public const RuntimeValueQuality BadComm = RuntimeValueQuality.Bad;
    }

    public static class ValueQualities
    {
        public const RuntimeValueQuality CommunicationFailure = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality Error = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality Fault = RuntimeValueQuality.Bad;
    }

    public static class ValueQuality
    {
        public const RuntimeValueQuality Bad = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality BadCommunication = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality BadNonSpecific = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality BadNotSelected = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality CommunicationError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality CommunicationFailure = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality DeviceError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality FatalError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality Good = RuntimeValueQuality.Good;
        public const RuntimeValueQuality Invalid = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality Offline = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality QualityError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality SignalError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality TimedOut = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality TransmissionError = RuntimeValueQuality.Bad;
        public const RuntimeValueQuality VALUE_BAD = RuntimeValueQuality.Bad;
    }

    public static class ValueQualityDescription
    {
        public const RuntimeValueQuality CommunicationError = RuntimeValueQuality.Bad;
    }

    public static class VariableQualities
    {
        public const RuntimeValueQuality NotApplicable = RuntimeValueQuality.Bad;
    }

    public static class VariableQuality
    {
        public const RuntimeValueQuality Null = RuntimeValueQuality.Bad;
    }

    public static class VarQuality
    {
        public const RuntimeValueQuality ValueNotReceived = RuntimeValueQuality.Bad;
    }
}
