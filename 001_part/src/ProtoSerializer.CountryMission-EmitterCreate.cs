/*
 * Converts several Proto_JavaNet message and enum types to and from the protobuf wire format
 * through static Read and Write overloads, with the overload chosen by the parameter type. Each
 * message Read loops over field headers until the reader reports zero. It creates the target
 * object on the first field it sees and registers it with NoteObject. Field numbers it does not
 * recognise are stored as extension data on the object, and each message Write appends that stored
 * data after its known fields. Enum overloads map each named member to a fixed integer and throw
 * through the library for any other value. Nested Point and Target messages are framed by
 * StartSubItem and EndSubItem calls.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : TypeModel
{
    #region Wire-format property serializers
    /// <summary>
    /// Merges the fields of a CountryMission message into value, or into a new instance when value
    /// is null, and returns it. Fields 2, 3 and 15 are enums decoded inline, using the same
    /// numbering as the standalone enum Read overloads below. All other known fields are int32. A
    /// field that appears more than once overwrites its earlier value, so the last occurrence wins.
    /// </summary>
    private static Proto_JavaNet.CountryMission Read(Proto_JavaNet.CountryMission value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, and returns 0 at the end of the message
        // or of the current sub-item, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created only when a field actually arrives, so a
                    // caller-supplied value is filled in place rather than replaced; NoteObject
                    // registers a newly created instance with the reader.
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Plain int32 fields simply overwrite the member; fields 4 to 14 and 16 repeat
                    // this same shape.
                    value.id = source.ReadInt32();
                    continue;
                case 2:
                    {
                        if (value == null)
                        {
                            value = new Proto_JavaNet.CountryMission();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        int num4 = source.ReadInt32();
                        Proto_JavaNet.CountryMission.Type type = default(Proto_JavaNet.CountryMission.Type);
                        // Example: a wire value of 1 yields DEVELOPMENT, while a value of 2
                        // matches no case and goes to ThrowEnumException.
                        switch (num4)
                        {
                            case 0:
                                type = Proto_JavaNet.CountryMission.Type.DONATE;
                                break;
                            case 1:
                                type = Proto_JavaNet.CountryMission.Type.DEVELOPMENT;
                                break;
                            default:
                                // ThrowEnumException throws for the unmapped number, so value.type
                                // is never assigned from an unknown wire value.
                                source.ThrowEnumException(typeof(Proto_JavaNet.CountryMission.Type), num4);
                                break;
                        }
                        value.type = type;
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new Proto_JavaNet.CountryMission();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        int num5 = source.ReadInt32();
                        Proto_JavaNet.CountryMission.Property property = default(Proto_JavaNet.CountryMission.Property);
                        // Wire values 0, 1 and 2 map to prop_donate, prop_devlop and prop_upgrade.
                        // For example, 2 gives prop_upgrade and 3 throws.
                        switch (num5)
                        {
                            case 0:
                                property = Proto_JavaNet.CountryMission.Property.prop_donate;
                                break;
                            case 1:
                                property = Proto_JavaNet.CountryMission.Property.prop_devlop;
                                break;
                            case 2:
                                property = Proto_JavaNet.CountryMission.Property.prop_upgrade;
                                break;
                            default:
                                source.ThrowEnumException(typeof(Proto_JavaNet.CountryMission.Property), num5);
                                break;
                        }
                        value.property = property;
                        continue;
                    }
                case 4:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.exp = source.ReadInt32();
                    continue;
                case 5:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.exp_x = source.ReadInt32();
                    continue;
                case 6:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.req_item1 = source.ReadInt32();
                    continue;
                case 7:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.honor1 = source.ReadInt32();
                    continue;
                case 8:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.req_item2 = source.ReadInt32();
                    continue;
                case 9:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.honor2 = source.ReadInt32();
                    continue;
                case 10:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.req_item3 = source.ReadInt32();
                    continue;
                case 11:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.honor3 = source.ReadInt32();
                    continue;
                case 12:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.target = source.ReadInt32();
                    continue;
                case 13:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.money2 = source.ReadInt32();
                    continue;
                case 14:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.money3 = source.ReadInt32();
                    continue;
                case 15:
                    {
                        if (value == null)
                        {
                            value = new Proto_JavaNet.CountryMission();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        int num6 = source.ReadInt32();
                        Proto_JavaNet.DevelopmentType building = default(Proto_JavaNet.DevelopmentType);
                        // Wire values 0 to 4 map in order to NIL, BARRACKS, FARM, FLOW and
                        // SCIENCE. Because 0 is a named member here, a transmitted 0 decodes to
                        // NIL instead of failing.
                        switch (num6)
                        {
                            case 0:
                                building = Proto_JavaNet.DevelopmentType.NIL;
                                break;
                            case 1:
                                building = Proto_JavaNet.DevelopmentType.BARRACKS;
                                break;
                            case 2:
                                building = Proto_JavaNet.DevelopmentType.FARM;
                                break;
                            case 3:
                                building = Proto_JavaNet.DevelopmentType.FLOW;
                                break;
                            case 4:
                                building = Proto_JavaNet.DevelopmentType.SCIENCE;
                                break;
                            default:
                                source.ThrowEnumException(typeof(Proto_JavaNet.DevelopmentType), num6);
                                break;
                        }
                        value.building = building;
                        continue;
                    }
                case 16:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMission();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.level = source.ReadInt32();
                    continue;
            }
            // Reached only for field numbers outside 1 to 16. The field is kept as extension data
            // on value rather than being skipped, so it stays attached to the object instead of
            // being lost.
            if (value == null)
            {
                value = new Proto_JavaNet.CountryMission();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        // An empty message still yields a fresh instance, so this method never returns null.
        if (value == null)
        {
            value = new Proto_JavaNet.CountryMission();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a standalone Property value as field 1 with varint wire type, using the same 0 to 2
    /// numbering that the CountryMission Read decodes. A value outside the three named members,
    /// such as one produced by an integer cast, reaches ThrowEnumException after the header has
    /// already been written.
    /// </summary>
    private static void Write(Proto_JavaNet.CountryMission.Property value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case Proto_JavaNet.CountryMission.Property.prop_donate:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                return;
            case Proto_JavaNet.CountryMission.Property.prop_devlop:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            case Proto_JavaNet.CountryMission.Property.prop_upgrade:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                return;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
        }
    }
    /// <summary>
    /// Reads only the integer, not a field header, so the caller must already have consumed the
    /// header. The value argument is ignored, and the decoded member replaces whatever the caller
    /// held.
    /// </summary>
    private static Proto_JavaNet.CountryMission.Property Read(Proto_JavaNet.CountryMission.Property value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                return Proto_JavaNet.CountryMission.Property.prop_donate;
            case 1:
                return Proto_JavaNet.CountryMission.Property.prop_devlop;
            case 2:
                return Proto_JavaNet.CountryMission.Property.prop_upgrade;
            default:
                source.ThrowEnumException(typeof(Proto_JavaNet.CountryMission.Property), num);
                // ThrowEnumException throws before this line runs; the return only satisfies the
                // method's return type.
                return default(Proto_JavaNet.CountryMission.Property);
        }
    }
    /// <summary>
    /// Uses the same layout as the Property writer: field 1 with varint wire type, DONATE written
    /// as 0 and DEVELOPMENT as 1. Any other value throws.
    /// </summary>
    private static void Write(Proto_JavaNet.CountryMission.Type value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case Proto_JavaNet.CountryMission.Type.DONATE:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                return;
            case Proto_JavaNet.CountryMission.Type.DEVELOPMENT:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
        }
    }
    /// <summary>
    /// Mirrors the Type writer: 0 gives DONATE, 1 gives DEVELOPMENT, and anything else throws. The
    /// incoming value parameter plays no part in the result.
    /// </summary>
    private static Proto_JavaNet.CountryMission.Type Read(Proto_JavaNet.CountryMission.Type value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                return Proto_JavaNet.CountryMission.Type.DONATE;
            case 1:
                return Proto_JavaNet.CountryMission.Type.DEVELOPMENT;
            default:
                source.ThrowEnumException(typeof(Proto_JavaNet.CountryMission.Type), num);
                return default(Proto_JavaNet.CountryMission.Type);
        }
    }
    /// <summary>
    /// Writes heroId as field 1 (int64) and exp as field 2 (int32), each only when it is non-zero,
    /// followed by any stored extension fields. Skipping a zero field works with the matching Read,
    /// which leaves an absent field untouched on the instance.
    /// </summary>
    private static void Write(Proto_JavaNet.CountryMissionHero value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass is rejected by ThrowUnexpectedSubtype
        // instead of being written with only the base fields.
        if (value.GetType() != typeof(Proto_JavaNet.CountryMissionHero))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.CountryMissionHero), value.GetType());
        }
        long num = value.heroId;
        if (num != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        // num is reused as a long: exp widens to long for the zero test and is narrowed back to
        // int for writing, which loses nothing because it started as an int. Example: exp of -5
        // becomes -5L, is non-zero, and is written as int32 -5.
        num = (long)value.exp;
        if (num != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32((int)num, dest);
        }
        // Extension data captured by an earlier Read goes out after the known fields, so
        // unrecognised fields appear on the wire again.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges heroId (field 1, int64) and exp (field 2, int32) into value, creating the instance on
    /// first use, and keeps any other field as extension data.
    /// </summary>
    private static Proto_JavaNet.CountryMissionHero Read(Proto_JavaNet.CountryMissionHero value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMissionHero();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.heroId = source.ReadInt64();
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.CountryMissionHero();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.exp = source.ReadInt32();
                    continue;
            }
            if (value == null)
            {
                value = new Proto_JavaNet.CountryMissionHero();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Proto_JavaNet.CountryMissionHero();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes fileName as field 1 and data as field 2, both length-delimited, and skips each one
    /// only when it is null. An empty string or an empty array is still written, as a header
    /// followed by a zero length.
    /// </summary>
    private static void Write(Proto_JavaNet.DefineMeg value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Proto_JavaNet.DefineMeg))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.DefineMeg), value.GetType());
        }
        string fileName = value.fileName;
        if (fileName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(fileName, dest);
        }
        byte[] data = value.data;
        if (data != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteBytes(data, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// fileName is replaced by each occurrence of field 1, while data accumulates across
    /// occurrences of field 2.
    /// </summary>
    private static Proto_JavaNet.DefineMeg Read(Proto_JavaNet.DefineMeg value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.DefineMeg();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    {
                        string text = source.ReadString();
                        // A null result leaves any earlier fileName in place.
                        if (text != null)
                        {
                            value.fileName = text;
                        }
                        continue;
                    }
                case 2:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.DefineMeg();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    {
                        // AppendBytes joins the incoming bytes onto the existing array instead of
                        // replacing it. Example: if data already holds 2 bytes and a field 2
                        // carrying 3 bytes arrives, data ends with 5 bytes. Reading into a reused
                        // instance therefore concatenates its data.
                        byte[] array = ProtoBuf.ProtoReader.AppendBytes(value.data, source);
                        if (array != null)
                        {
                            value.data = array;
                        }
                        continue;
                    }
            }
            if (value == null)
            {
                value = new Proto_JavaNet.DefineMeg();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Proto_JavaNet.DefineMeg();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the enum as field 1 with the 0 to 4 numbering that the CountryMission building field
    /// also uses; any other value throws.
    /// </summary>
    private static void Write(Proto_JavaNet.DevelopmentType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case Proto_JavaNet.DevelopmentType.NIL:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                return;
            case Proto_JavaNet.DevelopmentType.BARRACKS:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                return;
            case Proto_JavaNet.DevelopmentType.FARM:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                return;
            case Proto_JavaNet.DevelopmentType.FLOW:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                return;
            case Proto_JavaNet.DevelopmentType.SCIENCE:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                return;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
        }
    }
    /// <summary>
    /// Reads only the integer, without a header, and decodes 0 to 4 to NIL through SCIENCE; any
    /// other number throws.
    /// </summary>
    private static Proto_JavaNet.DevelopmentType Read(Proto_JavaNet.DevelopmentType value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
                return Proto_JavaNet.DevelopmentType.NIL;
            case 1:
                return Proto_JavaNet.DevelopmentType.BARRACKS;
            case 2:
                return Proto_JavaNet.DevelopmentType.FARM;
            case 3:
                return Proto_JavaNet.DevelopmentType.FLOW;
            case 4:
                return Proto_JavaNet.DevelopmentType.SCIENCE;
            default:
                source.ThrowEnumException(typeof(Proto_JavaNet.DevelopmentType), num);
                return default(Proto_JavaNet.DevelopmentType);
        }
    }
    /// <summary>
    /// Unlike the other message writers here, this one writes cmd every time with no default check,
    /// so the output always carries field 1. Only the five listed CMD members map to integers, 8314
    /// to 8318, and any other CMD value reaches ThrowEnumException.
    /// </summary>
    private static void Write(Proto_JavaNet.DonateMoney value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Proto_JavaNet.DonateMoney))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.DonateMoney), value.GetType());
        }
        Proto_JavaNet.CMD num = value.cmd;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Example: EmitterCreate_C2SMsg is written as 8316. These numbers must match the Read
        // below, which turns 8316 back into the same member.
        switch (num)
        {
            case Proto_JavaNet.CMD.DonateMoney_C2SMsg:
                ProtoBuf.ProtoWriter.WriteInt32(8314, dest);
                break;
            case Proto_JavaNet.CMD.DonateMoney_S2CMsg:
                ProtoBuf.ProtoWriter.WriteInt32(8315, dest);
                break;
            case Proto_JavaNet.CMD.EmitterCreate_C2SMsg:
                ProtoBuf.ProtoWriter.WriteInt32(8316, dest);
                break;
            case Proto_JavaNet.CMD.EmitterCreate_S2CMsg:
                ProtoBuf.ProtoWriter.WriteInt32(8317, dest);
                break;
            case Proto_JavaNet.CMD.EmitterActivate_C2SMsg:
                ProtoBuf.ProtoWriter.WriteInt32(8318, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, num);
                break;
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Field 1 carries cmd, and any other field number is kept as extension data. The field check
    /// is an if rather than a switch, but creation and merging follow the same rules as the other
    /// readers.
    /// </summary>
    private static Proto_JavaNet.DonateMoney Read(Proto_JavaNet.DonateMoney value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (value == null)
                {
                    value = new Proto_JavaNet.DonateMoney();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData(value);
            }
            else
            {
                if (value == null)
                {
                    value = new Proto_JavaNet.DonateMoney();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                int num2 = source.ReadInt32();
                Proto_JavaNet.CMD cmd = default(Proto_JavaNet.CMD);
                // 8314 to 8318 are the only accepted numbers. For instance, 8313 or 8319 throws
                // through ThrowEnumException, so this message cannot decode a cmd outside that
                // range.
                switch (num2)
                {
                    case 8314:
                        cmd = Proto_JavaNet.CMD.DonateMoney_C2SMsg;
                        break;
                    case 8315:
                        cmd = Proto_JavaNet.CMD.DonateMoney_S2CMsg;
                        break;
                    case 8316:
                        cmd = Proto_JavaNet.CMD.EmitterCreate_C2SMsg;
                        break;
                    case 8317:
                        cmd = Proto_JavaNet.CMD.EmitterCreate_S2CMsg;
                        break;
                    case 8318:
                        cmd = Proto_JavaNet.CMD.EmitterActivate_C2SMsg;
                        break;
                    default:
                        source.ThrowEnumException(typeof(Proto_JavaNet.CMD), num2);
                        break;
                }
                value.cmd = cmd;
            }
        }
        if (value == null)
        {
            value = new Proto_JavaNet.DonateMoney();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes moneyType as field 1 and moneyValue as field 2, each only when it is non-zero.
    /// Example: moneyType 0 and moneyValue 100 emit only field 2, and the Read then leaves
    /// moneyType as it was constructed.
    /// </summary>
    private static void Write(Proto_JavaNet.DonateMoney.C2SMsg value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Proto_JavaNet.DonateMoney.C2SMsg))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.DonateMoney.C2SMsg), value.GetType());
        }
        int num = value.moneyType;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        num = value.moneyValue;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges moneyType (field 1) and moneyValue (field 2) into value. A repeated field overwrites
    /// the earlier one, and any other field goes to extension data.
    /// </summary>
    private static Proto_JavaNet.DonateMoney.C2SMsg Read(Proto_JavaNet.DonateMoney.C2SMsg value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.DonateMoney.C2SMsg();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.moneyType = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.DonateMoney.C2SMsg();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.moneyValue = source.ReadInt32();
                    continue;
            }
            if (value == null)
            {
                value = new Proto_JavaNet.DonateMoney.C2SMsg();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Proto_JavaNet.DonateMoney.C2SMsg();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// angle, mouthId and triggerTime are always written, even when zero, while position and target
    /// are written only when non-null. Fields go out in field-number order from 1 to 5.
    /// </summary>
    private static void Write(Proto_JavaNet.EmitterCreate value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Proto_JavaNet.EmitterCreate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.EmitterCreate), value.GetType());
        }
        // num is reused for all three int fields; at each write it holds the field that was just
        // loaded.
        int num = value.angle;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        Proto_JavaNet.Point position = value.position;
        if (position != null)
        {
            // Point is sent as a length-delimited nested message. StartSubItem opens the frame,
            // the Point overload of Write fills it, and EndSubItem closes it and settles its
            // length. These three calls must stay paired and in this order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(position, dest);
            Write(position, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        num = value.mouthId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        num = value.triggerTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        Proto_JavaNet.Target target = value.target;
        if (target != null)
        {
            // Uses the same framing as position, with the Target overload of Write.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(target, dest);
            Write(target, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Merges the five fields into value. The int fields are overwritten on each occurrence, while
    /// position and target are merged into their existing objects.
    /// </summary>
    private static Proto_JavaNet.EmitterCreate Read(Proto_JavaNet.EmitterCreate value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.EmitterCreate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.angle = source.ReadInt32();
                    continue;
                case 2:
                    {
                        if (value == null)
                        {
                            value = new Proto_JavaNet.EmitterCreate();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // The existing Point is passed to the nested Read, so a second field 2
                        // merges into it rather than replacing it. StartSubItem bounds the reader
                        // to this sub-message, so the nested Read's loop stops at its end, and
                        // EndSubItem returns the reader to the outer message.
                        Proto_JavaNet.Point point = value.position;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Proto_JavaNet.Point point2 = Read(point, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        Proto_JavaNet.Point point3 = point2;
                        // Only a non-null result replaces position, so an existing Point is kept
                        // otherwise.
                        if (point3 != null)
                        {
                            value.position = point3;
                        }
                        continue;
                    }
                case 3:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.EmitterCreate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.mouthId = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null)
                    {
                        value = new Proto_JavaNet.EmitterCreate();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    value.triggerTime = source.ReadInt32();
                    continue;
                case 5:
                    {
                        if (value == null)
                        {
                            value = new Proto_JavaNet.EmitterCreate();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Handled the same way as position: the existing Target is merged into
                        // within a bounded sub-item, and only a non-null result is stored.
                        Proto_JavaNet.Target target = value.target;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Proto_JavaNet.Target target2 = Read(target, source);
                        ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        Proto_JavaNet.Target target3 = target2;
                        if (target3 != null)
                        {
                            value.target = target3;
                        }
                        continue;
                    }
            }
            // Any field number other than 1 to 5 is stored as extension data on value.
            if (value == null)
            {
                value = new Proto_JavaNet.EmitterCreate();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            source.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new Proto_JavaNet.EmitterCreate();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion
}
