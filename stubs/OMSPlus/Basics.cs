// Stand-in for the OMS client library, which cannot be had here: its small value types, error codes and enums, with
// only the members that parts AX.Simatic.Monitor, AX.Welrator.OMS.Utils and EVRARO.Welrator.Loader.MappingTreeOMS
// call. The simulated PLC behind it is in SimulatedPlc.cs.
using System;

namespace Siemens.Automation.OMSPlus.Managed
{
    public enum ErrorCode
    {
        OMSPlusErrorOK = 0,
        OMSPlusErrorFail = -1,
        /// <summary>The addressed object is not (or no longer) on the PLC.</summary>
        FC2Moving = -12,
        OMSPlusErrorAccessDenied = -300,
        OMSPlusErrorTLSVerificationFailed = -352,
        OMSPlusErrorInvalidAccessLevel = -520,
        OMSPlusErrorNotReachable = 148
    }

    /// <summary>Result of every library call; callers pass it to the project's OmsExtensions.Check.</summary>
    public sealed class Error
    {
        internal static readonly Error Ok = new Error(ErrorCode.OMSPlusErrorOK);
        internal static readonly Error Fail = new Error(ErrorCode.OMSPlusErrorFail);

        public Error(ErrorCode code)
        {
            Code = code;
        }

        public ErrorCode Code { get; }
        public int CodeNumber => (int)Code;
        public bool Succeeded => Code == ErrorCode.OMSPlusErrorOK;
        public bool Failed => !Succeeded;

        internal static Error Of(bool ok) => ok ? Ok : Fail;
    }

    public enum EClassID : uint
    {
        /// <summary>Class of the reference objects inside a subscription.</summary>
        CID_REF = 0xA98
    }

    public struct Rid
    {
        public Rid(uint rid)
        {
            RID = rid;
        }

        public Rid(EClassID classId) : this((uint)classId)
        {
        }

        public uint RID { get; }
    }

    public struct Aid
    {
        public Aid(uint aid)
        {
            AID = aid;
        }

        internal uint AID { get; }
    }

    public struct Timestamp
    {
        public Timestamp(long value)
        {
            Int64Value = value;
        }

        public long Int64Value { get; }
    }

    public struct Timespan
    {
        public Timespan(long value)
        {
            Int64Value = value;
        }

        internal long Int64Value { get; }
    }

    public struct Bitset8
    {
        public Bitset8(byte value)
        {
            ByteValue = value;
        }

        internal byte ByteValue { get; }
    }

    public struct Bitset16
    {
        public ushort UInt16Value { get; set; }
    }

    public sealed class Blob
    {
        internal byte[] Data { get; private set; } = Array.Empty<byte>();

        public void SetData(byte[] data)
        {
            Data = (byte[])data.Clone();
        }
    }

    public enum ScalarValueType
    {
        ScalarValueTypeNull,
        ScalarValueTypeBool,
        ScalarValueTypeUINT8,
        ScalarValueTypeUINT16,
        ScalarValueTypeUINT32,
        ScalarValueTypeUINT64,
        ScalarValueTypeINT32,
        ScalarValueTypeRID,
        ScalarValueTypeBitset8,
        ScalarValueTypeTimespan,
        ScalarValueTypeTimestamp,
        ScalarValueTypeString,
        ScalarValueTypeOctetString,
        Blob
    }

    public enum ArrayValueType
    {
        ArrayValueTypeScalar,
        ArrayValueTypeArrayOfAnyObject,
        Sparse
    }

    public sealed class ValueType
    {
        public ValueType(ScalarValueType scalarType, ArrayValueType arrayType)
        {
            ScalarVT = scalarType;
            ArrayVT = arrayType;
        }

        public ScalarValueType ScalarVT { get; }
        internal ArrayValueType ArrayVT { get; }
    }

    public enum PlacementHint
    {
        PLACEMENT_DEFAULT,
        Auto = PLACEMENT_DEFAULT,
        PLACEMENT_ATTACH,
        Next
    }

    public enum ECommunicationType : byte
    {
        Out = 1
    }

    public enum SubscriptionRouteMode
    {
        Default
    }

    public enum FilterOperation
    {
        Equals
    }

    public enum SessionRole : uint
    {
        OmsSessionRoleEngineering = 1
    }

    /// <summary>A higher level grants less: Maintenance is full access.</summary>
    public enum ServiceLegitimationLevel : uint
    {
        ServiceLegitimationLevelMaintenance = 1,
        ServiceLegitimationLevelReadOnly = 2,
        ServiceLegitimationLevelAnonymous = 3
    }

    public enum StorageFormat
    {
        STORAGE_ABSOLUTE
    }

    public enum StorageWriteFlags
    {
        STORAGE_WRITE_SKIPTARGETONLYVARS
    }

    public sealed class Composition
    {
    }

    public sealed class ObjectPlacement
    {
        public PlacementHint NewPosition { get; set; }
    }

    public sealed class Filter
    {
        public FilterOperation Operation { get; set; }
        public Value OperationValue { get; set; }
    }

    public sealed class AnyVariableValue
    {
        public Rid ObjectRID { get; set; }
        public uint[] AddressList { get; set; }
        public Value VariableValue { get; set; }
    }
}
