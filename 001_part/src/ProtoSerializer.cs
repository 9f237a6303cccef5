/*
 * Converts a fixed set of Proto_JavaNet message types to and from the Protocol Buffers wire format
 * through a pair of static Write and Read overloads per type, chosen by overload resolution on the
 * message's static type. Each Write rejects subclasses and emits known fields in ascending
 * field-number order, with a header before every value. It then re-emits any unknown fields the
 * object carried. Each Read loops over field headers until the reader reports zero, creates the
 * message only when the first field arrives or at end of input, registers it with NoteObject, and
 * hands unrecognized fields to AppendExtensionData. BattleData nests FightObj sub-items by calling
 * the FightObj overloads between StartSubItem and EndSubItem, so those calls must stay paired.
 */
using System;
using System.Collections.Generic;
#pragma warning disable 1591

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Static and readonly, so a single dictionary keyed by System.Type with int values is shared by
/// the whole class; only the reference is fixed, not the dictionary's contents.
/// </summary>
private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
/// <summary>
/// Writes an AchievementObj's three int fields as varints under field numbers 1, 2 and 3; none is
/// skipped when zero, so an all-zero object still produces three headers and three zero values.
/// </summary>
private static void Write(Proto_JavaNet.AchievementObj message, ProtoBuf.ProtoWriter writer) {
    // The check compares the exact runtime type, so a subclass of AchievementObj is rejected with
    // an exception rather than written with this layout; a null message fails earlier, at GetType,
    // with a NullReferenceException.
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.AchievementObj))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.AchievementObj), ((object)(message)).GetType());
    int id;
    id = message.id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    int status;
    status = message.status;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(status, writer);
    int amount;
    amount = message.amount;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
    // Unknown fields captured when the object was read are written after the known ones, so a
    // message that passes through this code keeps fields it does not recognize.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Reads an AchievementObj; message may be an existing instance to fill, or null, in which case the
/// object is created on demand.
/// </summary>
private static Proto_JavaNet.AchievementObj Read(Proto_JavaNet.AchievementObj message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader returns the next field number, or zero at the end of the current message or
    // sub-item, which ends the loop.
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        int number;
        switch(fieldNumber) {
            // Any field number other than 1 to 3 breaks out of the switch to the extension-data
            // step below; the known cases use continue and never reach that step.
            default:
            {
            break;
            }
            case 1:
            {
                // The object is created at the first field actually seen and registered with
                // NoteObject before any value is assigned to it.
                if((message == null)) {
                    message = new Proto_JavaNet.AchievementObj();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                // A repeated field 1 simply overwrites id, so the last value in the stream wins.
                number = reader.ReadInt32();
                message.id = number;
                continue;
            }
            case 2:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AchievementObj();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.status = number;
                continue;
            }
            case 3:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AchievementObj();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.amount = number;
                continue;
            }
        }
        // Reached only for unrecognized field numbers; the raw field is copied into the message's
        // extension data so a later Write can emit it again.
        if((message == null)) {
            message = new Proto_JavaNet.AchievementObj();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    // Input with no fields at all still yields a new, registered object rather than null.
    if((message == null)) {
        message = new Proto_JavaNet.AchievementObj();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// ActivityObj uses the same layout as AchievementObj: id, status and amount as always-written
/// varints under fields 1, 2 and 3.
/// </summary>
private static void Write(Proto_JavaNet.ActivityObj message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.ActivityObj))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.ActivityObj), ((object)(message)).GetType());
    int id;
    id = message.id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    int status;
    status = message.status;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(status, writer);
    int amount;
    amount = message.amount;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Mirrors the AchievementObj reader: lazy creation, last value wins for repeated fields, and every
/// field number outside 1 to 3 goes to extension data.
/// </summary>
private static Proto_JavaNet.ActivityObj Read(Proto_JavaNet.ActivityObj message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        int number;
        switch(fieldNumber) {
            default:
            {
            break;
            }
            case 1:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.ActivityObj();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.id = number;
                continue;
            }
            case 2:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.ActivityObj();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.status = number;
                continue;
            }
            case 3:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.ActivityObj();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.amount = number;
                continue;
            }
        }
        if((message == null)) {
            message = new Proto_JavaNet.ActivityObj();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.ActivityObj();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Writes the cmd enum under field 1 as a fixed int32 wire number per member rather than the enum's
/// underlying value; the five cases here and the five in the reader below must map the same numbers
/// in both directions.
/// </summary>
private static void Write(Proto_JavaNet.AppointMinister message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.AppointMinister))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.AppointMinister), ((object)(message)).GetType());
    Proto_JavaNet.CMD cmd;
    cmd = message.cmd;
    // The header is written before the switch, so for an unlisted cmd the exception is thrown
    // after the header is already in the output.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    // For example, CMD.ResetAgent goes out as the varint 8315, and the reader turns 8315 back into
    // CMD.ResetAgent.
    switch(cmd) {
        case Proto_JavaNet.CMD.AppointAsMinister:
        {
            ProtoBuf.ProtoWriter.WriteInt32(8314, writer);
            break;
        }
        case Proto_JavaNet.CMD.ResetAgent:
        {
            ProtoBuf.ProtoWriter.WriteInt32(8315, writer);
            break;
        }
        case Proto_JavaNet.CMD.FireTheMinister:
        {
            ProtoBuf.ProtoWriter.WriteInt32(8316, writer);
            break;
        }
        case Proto_JavaNet.CMD.FireTheMinisterAgent:
        {
            ProtoBuf.ProtoWriter.WriteInt32(8317, writer);
            break;
        }
        case Proto_JavaNet.CMD.GetCurMinister:
        {
            ProtoBuf.ProtoWriter.WriteInt32(8318, writer);
            break;
        }
        // Any CMD value outside the five listed, including one cast from an arbitrary int, ends
        // the write with an enum exception.
        default:
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, cmd);
            break;
        }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Reads field 1 into cmd through the reverse of the writer's table; all other field numbers are
/// kept as extension data.
/// </summary>
private static Proto_JavaNet.AppointMinister Read(Proto_JavaNet.AppointMinister message, ProtoBuf.ProtoReader reader) {
    // Starts at the enum's default and is overwritten only by a recognized wire value, because the
    // unknown case throws.
    Proto_JavaNet.CMD cmd = default(Proto_JavaNet.CMD);
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        if((fieldNumber == 1)) {
            if((message == null)) {
                message = new Proto_JavaNet.AppointMinister();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // The value is read as a plain int32 and matched against the five known wire numbers
            // before anything is stored.
            int wireValue = reader.ReadInt32();
            switch(wireValue) {
                case 8314:
                {
                    cmd = Proto_JavaNet.CMD.AppointAsMinister;
                    break;
                }
                case 8315:
                {
                    cmd = Proto_JavaNet.CMD.ResetAgent;
                    break;
                }
                case 8316:
                {
                    cmd = Proto_JavaNet.CMD.FireTheMinister;
                    break;
                }
                case 8317:
                {
                    cmd = Proto_JavaNet.CMD.FireTheMinisterAgent;
                    break;
                }
                case 8318:
                {
                    cmd = Proto_JavaNet.CMD.GetCurMinister;
                    break;
                }
                // A wire number outside 8314 to 8318 raises an enum exception naming CMD and the
                // value, and the throw happens before cmd is stored on the message.
                default:
                {
                    reader.ThrowEnumException(typeof(Proto_JavaNet.CMD), wireValue);
                    break;
                }
            }
            // Reached only after a successful match, so each field-1 entry replaces cmd and the
            // last one in the stream wins.
            message.cmd = cmd;
            continue;
        }
        if((message == null)) {
            message = new Proto_JavaNet.AppointMinister();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.AppointMinister();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Writes the nested C2SMsg: pid is a long under field 1, emitted only when nonzero, so a pid of 0
/// produces no bytes for that field.
/// </summary>
private static void Write(Proto_JavaNet.AppointMinister.C2SMsg message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.AppointMinister.C2SMsg))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.AppointMinister.C2SMsg), ((object)(message)).GetType());
    long pid;
    pid = message.pid;
    // The empty branch is the skip path for the default value; unlike the always-written int
    // fields elsewhere in this class, a zero here cannot be told apart from an absent field on the
    // wire.
    if((pid == default(long))) {
    }
    else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(pid, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Reads pid from field 1 as an int64; when field 1 is absent, as it is whenever pid was 0 on
/// write, pid keeps the value the object already had.
/// </summary>
private static Proto_JavaNet.AppointMinister.C2SMsg Read(Proto_JavaNet.AppointMinister.C2SMsg message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        if((fieldNumber == 1)) {
            if((message == null)) {
                message = new Proto_JavaNet.AppointMinister.C2SMsg();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            long longValue;
            longValue = reader.ReadInt64();
            message.pid = longValue;
            continue;
        }
        if((message == null)) {
            message = new Proto_JavaNet.AppointMinister.C2SMsg();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.AppointMinister.C2SMsg();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Writes AreaInfo: the ints id, areaPort, status and tag are always written as varints, while the
/// strings name and areaIp go out as length-delimited fields only when non-null.
/// </summary>
private static void Write(Proto_JavaNet.AreaInfo message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.AreaInfo))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.AreaInfo), ((object)(message)).GetType());
    int id;
    id = message.id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    string name;
    name = message.name;
    // A null name writes nothing, so on read the field keeps whatever value the object already
    // holds.
    if((name == null)) {
    }
    else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    string areaIp;
    areaIp = message.areaIp;
    if((areaIp == null)) {
    }
    else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(areaIp, writer);
    }
    int areaPort;
    areaPort = message.areaPort;
    // areaPort is written as a signed varint like the other ints, so a negative value takes ten
    // bytes on the wire.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(areaPort, writer);
    int status;
    status = message.status;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(status, writer);
    int tag;
    tag = message.tag;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(tag, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Reads AreaInfo fields 1 to 6 by number, in any order; other numbers become extension data.
/// </summary>
private static Proto_JavaNet.AreaInfo Read(Proto_JavaNet.AreaInfo message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        int number;
        switch(fieldNumber) {
            default:
            {
            break;
            }
            case 1:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.id = number;
                continue;
            }
            case 2:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                string text;
                text = reader.ReadString();
                // Only a non-null result is assigned; otherwise name keeps its current value.
                if((text != null)) {
                    message.name = text;
                }
                continue;
            }
            case 3:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                string text = reader.ReadString();
                if((text != null)) {
                    message.areaIp = text;
                }
                continue;
            }
            case 4:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.areaPort = number;
                continue;
            }
            case 5:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.status = number;
                continue;
            }
            case 6:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.AreaInfo();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.tag = number;
                continue;
            }
        }
        if((message == null)) {
            message = new Proto_JavaNet.AreaInfo();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.AreaInfo();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Writes BattleData: taskId, battleType, publicDataSender and battleLeftTime are always written,
/// the fightObjs list is written element by element under field 2, and isTeam appears only when
/// true.
/// </summary>
private static void Write(Proto_JavaNet.BattleData message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.BattleData))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.BattleData), ((object)(message)).GetType());
    int taskId;
    taskId = message.taskId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(taskId, writer);
    System.Collections.Generic.List<Proto_JavaNet.FightObj> fightObjs;
    fightObjs = message.fightObjs;
    // A null list writes nothing, and an empty list also writes nothing because the loop runs zero
    // times, so the two cannot be distinguished after a round trip.
    if((fightObjs == null)) {
    }
    else {
        System.Collections.Generic.List<Proto_JavaNet.FightObj> list = fightObjs;
        int index = 0;
        int count = list.Count;
        // Count is read once before the loop, so the list must not change size while it is being
        // written.
        for (; (index < count); ++index) {
            // Each FightObj gets its own field-2 header with wire type String, meaning a
            // length-delimited sub-message; three items produce three separate field-2 entries.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-prefixed region for this item, and EndSubItem closes
            // it after the FightObj overload has written the body; every StartSubItem needs its
            // matching EndSubItem with the returned token.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(list[index], writer);
            Write(list[index], writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    int battleType;
    battleType = message.battleType;
    // Field numbers go from 2 to 4, so a field 3 arriving on read is treated as unknown and stored
    // as extension data.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(battleType, writer);
    long publicDataSender;
    publicDataSender = message.publicDataSender;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(publicDataSender, writer);
    int battleLeftTime;
    battleLeftTime = message.battleLeftTime;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(battleLeftTime, writer);
    bool isTeam;
    isTeam = message.isTeam;
    // False is the default, so isTeam is present on the wire only when true; on read, an absent
    // field 7 leaves isTeam unchanged.
    if((isTeam == default(bool))) {
    }
    else {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isTeam, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Reads BattleData fields 1, 2 and 4 to 7; any other number, including 3, is kept as extension
/// data.
/// </summary>
private static Proto_JavaNet.BattleData Read(Proto_JavaNet.BattleData message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        int number;
        switch(fieldNumber) {
            default:
            {
            break;
            }
            case 1:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.BattleData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.taskId = number;
                continue;
            }
            case 2:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.BattleData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                System.Collections.Generic.List<Proto_JavaNet.FightObj> list;
                list = message.fightObjs;
                if((list == null)) {
                    list = new System.Collections.Generic.List<Proto_JavaNet.FightObj>();
                }
                // number now holds the current field number, 2, so the loop below can keep
                // consuming further field-2 headers that follow directly.
                number = reader.FieldNumber;
                // Each pass opens the sub-item, reads one FightObj from it and closes it before
                // adding; TryReadFieldHeader consumes the next header only if it is also field 2,
                // so a run of consecutive FightObj entries is read in one visit to this case.
                do {
                    System.Collections.Generic.List<Proto_JavaNet.FightObj> items = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each item is read starting from default rather than from an existing
                    // instance.
                    Proto_JavaNet.FightObj item = Read(default(Proto_JavaNet.FightObj), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                }
                while (reader.TryReadFieldHeader(number));
                continue;
            }
            case 4:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.BattleData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.battleType = number;
                continue;
            }
            case 5:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.BattleData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                // publicDataSender is read as int64, matching WriteInt64 on the writer side.
                long longValue;
                longValue = reader.ReadInt64();
                message.publicDataSender = longValue;
                continue;
            }
            case 6:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.BattleData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                number = reader.ReadInt32();
                message.battleLeftTime = number;
                continue;
            }
            case 7:
            {
                if((message == null)) {
                    message = new Proto_JavaNet.BattleData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                }
                bool flag;
                flag = reader.ReadBoolean();
                message.isTeam = flag;
                continue;
            }
        }
        if((message == null)) {
            message = new Proto_JavaNet.BattleData();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.BattleData();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// C2SAchievementList has no fields of its own; writing it only re-emits whatever extension data
/// the instance carries.
/// </summary>
private static void Write(Proto_JavaNet.C2SAchievementList message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.C2SAchievementList))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SAchievementList), ((object)(message)).GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Every field header is unknown here, so each field is stored as extension data; an empty body
/// still returns a new, registered instance.
/// </summary>
private static Proto_JavaNet.C2SAchievementList Read(Proto_JavaNet.C2SAchievementList message, ProtoBuf.ProtoReader reader) {
    // The field number is not kept because no field is recognized; ReadFieldHeader still positions
    // the reader on the field for AppendExtensionData.
    while(reader.ReadFieldHeader() > 0) {
        if((message == null)) {
            message = new Proto_JavaNet.C2SAchievementList();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.C2SAchievementList();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Writes ids unpacked: each element gets its own field-1 varint header, so ids [5, 7] become two
/// field-1 entries, and a null or empty list writes none.
/// </summary>
private static void Write(Proto_JavaNet.C2SAchievementReceive message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.C2SAchievementReceive))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SAchievementReceive), ((object)(message)).GetType());
    System.Collections.Generic.List<int> ids;
    ids = message.ids;
    if((ids == null)) {
    }
    else {
        System.Collections.Generic.List<int> list = ids;
        int index = 0;
        int count = list.Count;
        for (; (index < count); ++index) {
            int id;
            id = list[index];
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Accepts ids both in the unpacked form this class writes and in the packed form, choosing between
/// them by the wire type of the field-1 header.
/// </summary>
private static Proto_JavaNet.C2SAchievementReceive Read(Proto_JavaNet.C2SAchievementReceive message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        if((fieldNumber == 1)) {
            if((message == null)) {
                message = new Proto_JavaNet.C2SAchievementReceive();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            System.Collections.Generic.List<int> items;
            items = message.ids;
            if((items == null)) {
                items = new System.Collections.Generic.List<int>();
            }
            // A non-String wire type means one varint per header; the do-while reads the current
            // value and keeps going while the next header is field 1 again.
            if((reader.WireType != ProtoBuf.WireType.String)) {
                int number;
                number = reader.FieldNumber;
                do {
                    items.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(number));
            }
            else {
                // Wire type String on field 1 means a packed block: one length prefix followed by
                // varints, read until HasSubValue reports the end of that block, then closed with
                // EndSubItem.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                    items.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
        }
        // Any other field number is stored as extension data.
        if((message == null)) {
            message = new Proto_JavaNet.C2SAchievementReceive();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.C2SAchievementReceive();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// C2SActivityList, like C2SAchievementList, carries only extension data, and its reader treats
/// every field as unknown.
/// </summary>
private static void Write(Proto_JavaNet.C2SActivityList message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.C2SActivityList))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SActivityList), ((object)(message)).GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
private static Proto_JavaNet.C2SActivityList Read(Proto_JavaNet.C2SActivityList message, ProtoBuf.ProtoReader reader) {
    while(reader.ReadFieldHeader() > 0) {
        if((message == null)) {
            message = new Proto_JavaNet.C2SActivityList();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.C2SActivityList();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Same unpacked layout as C2SAchievementReceive: one field-1 varint per id, in list order.
/// </summary>
private static void Write(Proto_JavaNet.C2SActivityReceive message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.C2SActivityReceive))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SActivityReceive), ((object)(message)).GetType());
    System.Collections.Generic.List<int> ids;
    ids = message.ids;
    if((ids == null)) {
    }
    else {
        System.Collections.Generic.List<int> list = ids;
        int index = 0;
        int count = list.Count;
        for (; (index < count); ++index) {
            int id;
            id = list[index];
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Same dual-form reader as C2SAchievementReceive: field 1 may arrive as repeated varints or as one
/// packed, length-delimited block.
/// </summary>
private static Proto_JavaNet.C2SActivityReceive Read(Proto_JavaNet.C2SActivityReceive message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        if((fieldNumber == 1)) {
            if((message == null)) {
                message = new Proto_JavaNet.C2SActivityReceive();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            System.Collections.Generic.List<int> items;
            items = message.ids;
            if((items == null)) {
                items = new System.Collections.Generic.List<int>();
            }
            // For example, packed ids 5 and 7 arrive as one field-1 String entry of length 2
            // holding the varints 5 and 7, and take the else branch below.
            if((reader.WireType != ProtoBuf.WireType.String)) {
                int number;
                number = reader.FieldNumber;
                do {
                    items.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(number));
            }
            else {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                    items.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
        }
        if((message == null)) {
            message = new Proto_JavaNet.C2SActivityReceive();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.C2SActivityReceive();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Writes friendId as an int64 varint under field 1 every time, even when it is 0, unlike
/// C2SMsg.pid, which is skipped at 0.
/// </summary>
private static void Write(Proto_JavaNet.C2SAddFriend message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.C2SAddFriend))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SAddFriend), ((object)(message)).GetType());
    long friendId;
    friendId = message.friendId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(friendId, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
/// <summary>
/// Reads friendId from field 1 as int64; a repeated field 1 overwrites the earlier value, and any
/// other field goes to extension data.
/// </summary>
private static Proto_JavaNet.C2SAddFriend Read(Proto_JavaNet.C2SAddFriend message, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        if((fieldNumber == 1)) {
            if((message == null)) {
                message = new Proto_JavaNet.C2SAddFriend();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            long longValue;
            longValue = reader.ReadInt64();
            message.friendId = longValue;
            continue;
        }
        if((message == null)) {
            message = new Proto_JavaNet.C2SAddFriend();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        reader.AppendExtensionData(message);
    }
    if((message == null)) {
        message = new Proto_JavaNet.C2SAddFriend();
        ProtoBuf.ProtoReader.NoteObject(message, reader);
    }
    return message;
}
/// <summary>
/// Writes C2SApplyColiseum as two always-present int32 varints, applyType under field 1 and heroId
/// under field 2, followed by any extension data.
/// </summary>
private static void Write(Proto_JavaNet.C2SApplyColiseum message, ProtoBuf.ProtoWriter writer) {
    if((((object)(message)).GetType() != typeof(Proto_JavaNet.C2SApplyColiseum))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SApplyColiseum), ((object)(message)).GetType());
    int applyType;
    applyType = message.applyType;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(applyType, writer);
    int heroId;
    heroId = message.heroId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
}
}
#pragma warning restore 1591
