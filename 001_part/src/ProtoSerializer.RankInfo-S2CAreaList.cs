/*
 * Hand-written protobuf-net routines that encode and decode several message types. Each Write
 * checks the exact runtime type, writes its fields in field-number order and finishes by appending
 * any stored unknown fields. Each Read loops over field headers until the reader returns zero. It
 * creates the target object only when the first field arrives, registers it with NoteObject, and
 * passes any field number it does not recognise to AppendExtensionData so a later Write can emit
 * it again. Nested and repeated fields recurse into the Read or Write overload of the same class
 * that matches the argument's static type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a leaderboard entry. When obj is supplied, each field found in the stream overwrites
    /// the matching member, and members whose field is absent keep their existing values. A
    /// non-null result is always returned.
    /// </summary>
    private static global::Proto_JavaNet.RankInfo Read(global::Proto_JavaNet.RankInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, and 0 once the message or the enclosing
        // sub-item is used up, so the loop runs once per encoded field. If a field appears twice
        // in the stream it is read twice, and the later value wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created only when the first field arrives, so a
                        // caller-supplied obj is filled in place. NoteObject registers the new
                        // instance with the reader before any of its fields are read.
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RankInfo(), source);
                        }
                        int num2 = source.ReadInt32();
                        obj.rankId = num2;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RankInfo(), source);
                        }
                        int num3 = source.ReadInt32();
                        obj.scores = num3;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RankInfo(), source);
                        }
                        // A null from ReadString leaves any name already on obj unchanged instead
                        // of clearing it.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.name = text;
                        }
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RankInfo(), source);
                        }
                        int num4 = source.ReadInt32();
                        obj.level = num4;
                        continue;
                    }
                case 5:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RankInfo(), source);
                        }
                        // playerId is the only 64-bit field here; ReadInt64 keeps values outside
                        // the int range.
                        long num5 = source.ReadInt64();
                        obj.playerId = num5;
                        continue;
                    }
            }
            // Reached only when no case matched, because every matched case continues the while
            // loop. The unknown field's bytes are stored on obj, so a field 6 sent by the peer is
            // kept rather than dropped and is written out again by the RankInfo Write.
            if ((object)obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RankInfo(), source);
            }
            source.AppendExtensionData(obj);
        }
        // For an empty message the loop never runs, so this creates a default instance. A
        // zero-length sub-item therefore yields a RankInfo whose rankId, scores, level and
        // playerId are 0.
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RankInfo(), source);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a roulette spin as fields 1 to 3. All three are written unconditionally, so a zero
    /// still takes bytes on the wire: an orderId of 0 becomes header 0x08 followed by 0x00.
    /// </summary>
    private static void Write(global::Proto_JavaNet.RouletteInfo obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass could carry members this routine does not
        // write, so ThrowUnexpectedSubtype raises an error instead of emitting a partial message.
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.RouletteInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.RouletteInfo), obj.GetType());
        }
        int num = obj.orderId;
        // The header packs the field number and wire type as (field << 3) | type, so field 1 as a
        // varint is 0x08, and WriteInt32 for 150 then adds 0x96 0x01. Under the standard int32
        // rule a negative value is sign-extended to a ten-byte varint.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = obj.number;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = obj.time;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        // Unknown fields captured by an earlier Read are written after the known ones. A round
        // trip keeps them, although they may end up at a different position in the stream.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The reverse of the Write above: fields 1, 2 and 3 are assigned to orderId, number and time.
    /// Each header is dispatched on its own, so the fields may arrive in any order.
    /// </summary>
    private static global::Proto_JavaNet.RouletteInfo Read(global::Proto_JavaNet.RouletteInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteInfo(), source);
                        }
                        int num2 = source.ReadInt32();
                        obj.orderId = num2;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteInfo(), source);
                        }
                        int num3 = source.ReadInt32();
                        obj.number = num3;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteInfo(), source);
                        }
                        int num4 = source.ReadInt32();
                        obj.time = num4;
                        continue;
                    }
            }
            // Execution falls through to here only for field numbers that match no case.
            if ((object)obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteInfo(), source);
            }
            source.AppendExtensionData(obj);
        }
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteInfo(), source);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a wheel item as five int fields in the order 1 to 5, always written, including a
    /// zero state or value. For example, locationId 2 and itemId 7 begin 08 02 10 07, because field
    /// 2 as a varint has header (2 &lt;&lt; 3) | 0 = 0x10.
    /// </summary>
    private static void Write(global::Proto_JavaNet.RouletteItemInfo obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.RouletteItemInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.RouletteItemInfo), obj.GetType());
        }
        int num = obj.locationId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = obj.itemId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = obj.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        int num4 = obj.maxValue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        int num5 = obj.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes the five fields written above. Any member whose field is missing keeps its existing
    /// or default value.
    /// </summary>
    private static global::Proto_JavaNet.RouletteItemInfo Read(global::Proto_JavaNet.RouletteItemInfo obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteItemInfo(), source);
                        }
                        int num2 = source.ReadInt32();
                        obj.locationId = num2;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteItemInfo(), source);
                        }
                        int num3 = source.ReadInt32();
                        obj.itemId = num3;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteItemInfo(), source);
                        }
                        int num4 = source.ReadInt32();
                        obj.state = num4;
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteItemInfo(), source);
                        }
                        int num5 = source.ReadInt32();
                        obj.maxValue = num5;
                        continue;
                    }
                case 5:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteItemInfo(), source);
                        }
                        int num6 = source.ReadInt32();
                        obj.value = num6;
                        continue;
                    }
            }
            if ((object)obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteItemInfo(), source);
            }
            source.AppendExtensionData(obj);
        }
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.RouletteItemInfo(), source);
        }
        return obj;
    }
    /// <summary>
    /// Writes each achievement as its own field-1 entry, because nested messages are not packed. A
    /// null list and an empty list both produce no field-1 bytes, so they cannot be told apart
    /// after decoding.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CAchievementList obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.S2CAchievementList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CAchievementList), obj.GetType());
        }
        List<global::Proto_JavaNet.AchievementObj> achievementks = obj.achievementks;
        if (achievementks != null)
        {
            List<global::Proto_JavaNet.AchievementObj> list = achievementks;
            foreach (global::Proto_JavaNet.AchievementObj item in list)
            {
                // WireType.String means length-delimited, so the field-1 header is 0x0A.
                // StartSubItem opens the element, Write(item, dest) resolves to the AchievementObj
                // overload, and EndSubItem completes the length prefix for the bytes written in
                // between. These three calls must stay paired and in this order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Called even when the list is null, so unknown fields stored on obj are always written.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The switch lists default first and uses break, but break leaves only the switch, so the
    /// while loop carries on exactly as with continue in the other Reads.
    /// </summary>
    private static global::Proto_JavaNet.S2CAchievementList Read(global::Proto_JavaNet.S2CAchievementList obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Any field other than 1 is stored as extension data.
                default:
                    if ((object)obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAchievementList(), source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAchievementList(), source);
                        }
                        List<global::Proto_JavaNet.AchievementObj> achievementks = obj.achievementks;
                        if (achievementks == null)
                        {
                            achievementks = new List<global::Proto_JavaNet.AchievementObj>();
                        }
                        // The field number is saved so the do/while can consume a run of
                        // consecutive entries with the same number without going back to the outer
                        // loop. TryReadFieldHeader moves on only when the next header matches;
                        // otherwise that header is left for ReadFieldHeader. Three achievements
                        // encoded back to back take one pass through case 1 and three iterations
                        // here.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::Proto_JavaNet.AchievementObj> list2 = achievementks;
                            // Each element is its own length-delimited sub-item. StartSubItem
                            // limits the nested Read to that element's bytes, so its header loop
                            // stops at the element boundary, and EndSubItem returns to the parent
                            // message.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // null is passed, so no existing element is merged into; each decoded
                            // element is added in stream order.
                            global::Proto_JavaNet.AchievementObj item = Read((global::Proto_JavaNet.AchievementObj)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
            }
        }
        // Guarantees a non-null result even when the message has no fields at all.
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAchievementList(), source);
        }
        return obj;
    }
    /// <summary>
    /// A claim reply carries two lists: received (field 1) and next (field 2). Every received entry
    /// is written before any next entry, and each list is skipped when it is null.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CAchievementReceive obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.S2CAchievementReceive))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CAchievementReceive), obj.GetType());
        }
        List<global::Proto_JavaNet.AchievementObj> receivedAchievementks = obj.receivedAchievementks;
        if (receivedAchievementks != null)
        {
            List<global::Proto_JavaNet.AchievementObj> list = receivedAchievementks;
            foreach (global::Proto_JavaNet.AchievementObj item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Field 2 uses the same sub-item pattern. The field number alone tells the reader which
        // list an element belongs to.
        List<global::Proto_JavaNet.AchievementObj> nextAchievementks = obj.nextAchievementks;
        if (nextAchievementks != null)
        {
            List<global::Proto_JavaNet.AchievementObj> list2 = nextAchievementks;
            foreach (global::Proto_JavaNet.AchievementObj item2 in list2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(item2, dest);
                Write(item2, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Both repeated fields hold AchievementObj elements and are told apart only by field number 1
    /// or 2. Each case drains its own run using its own saved field number.
    /// </summary>
    private static global::Proto_JavaNet.S2CAchievementReceive Read(global::Proto_JavaNet.S2CAchievementReceive obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAchievementReceive(), source);
                        }
                        List<global::Proto_JavaNet.AchievementObj> receivedAchievementks = obj.receivedAchievementks;
                        if (receivedAchievementks == null)
                        {
                            receivedAchievementks = new List<global::Proto_JavaNet.AchievementObj>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::Proto_JavaNet.AchievementObj> list2 = receivedAchievementks;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Proto_JavaNet.AchievementObj item = Read((global::Proto_JavaNet.AchievementObj)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAchievementReceive(), source);
                        }
                        List<global::Proto_JavaNet.AchievementObj> nextAchievementks = obj.nextAchievementks;
                        if (nextAchievementks == null)
                        {
                            nextAchievementks = new List<global::Proto_JavaNet.AchievementObj>();
                        }
                        // A separate saved number is kept for field 2, so a field-1 element that
                        // follows a field-2 run stops this loop and goes back through the outer
                        // switch to case 1.
                        int fieldNumber2 = source.FieldNumber;
                        do
                        {
                            List<global::Proto_JavaNet.AchievementObj> list4 = nextAchievementks;
                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Proto_JavaNet.AchievementObj item2 = Read((global::Proto_JavaNet.AchievementObj)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            list4.Add(item2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber2));
                        continue;
                    }
            }
            // As in the other Reads, an unmatched field is stored as extension data.
            if ((object)obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAchievementReceive(), source);
            }
            source.AppendExtensionData(obj);
        }
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAchievementReceive(), source);
        }
        return obj;
    }
    /// <summary>
    /// Encodes the event list with the same layout as the achievement list: each ActivityObj is a
    /// separate length-delimited field-1 entry.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CActivityList obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.S2CActivityList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CActivityList), obj.GetType());
        }
        List<global::Proto_JavaNet.ActivityObj> activitys = obj.activitys;
        if (activitys != null)
        {
            List<global::Proto_JavaNet.ActivityObj> list = activitys;
            foreach (global::Proto_JavaNet.ActivityObj item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The control flow matches the achievement-list Read; only the element type differs.
    /// </summary>
    private static global::Proto_JavaNet.S2CActivityList Read(global::Proto_JavaNet.S2CActivityList obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if ((object)obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CActivityList(), source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CActivityList(), source);
                        }
                        List<global::Proto_JavaNet.ActivityObj> activitys = obj.activitys;
                        if (activitys == null)
                        {
                            activitys = new List<global::Proto_JavaNet.ActivityObj>();
                        }
                        // For a stream of 0A len A, 0A len B, 12 ..., both 0x0A entries are
                        // consumed here. The 0x12 header, which is (2 << 3) | 2, fails
                        // TryReadFieldHeader and goes through the outer loop to default, where it
                        // is stored as extension data.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::Proto_JavaNet.ActivityObj> list2 = activitys;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Proto_JavaNet.ActivityObj item = Read((global::Proto_JavaNet.ActivityObj)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
            }
        }
        // Guarantees a non-null result for an empty message.
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CActivityList(), source);
        }
        return obj;
    }
    /// <summary>
    /// Uses the same field-1 layout as the event-list Write, so encoding the same ActivityObj
    /// entries gives identical bytes apart from extension data.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CActivityReceive obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.S2CActivityReceive))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CActivityReceive), obj.GetType());
        }
        List<global::Proto_JavaNet.ActivityObj> activitys = obj.activitys;
        if (activitys != null)
        {
            List<global::Proto_JavaNet.ActivityObj> list = activitys;
            foreach (global::Proto_JavaNet.ActivityObj item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads it back exactly as the event-list Read does: runs of field 1 become ActivityObj
    /// elements, and every other field is kept as extension data.
    /// </summary>
    private static global::Proto_JavaNet.S2CActivityReceive Read(global::Proto_JavaNet.S2CActivityReceive obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if ((object)obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CActivityReceive(), source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CActivityReceive(), source);
                        }
                        List<global::Proto_JavaNet.ActivityObj> activitys = obj.activitys;
                        if (activitys == null)
                        {
                            activitys = new List<global::Proto_JavaNet.ActivityObj>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::Proto_JavaNet.ActivityObj> list2 = activitys;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Proto_JavaNet.ActivityObj item = Read((global::Proto_JavaNet.ActivityObj)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
            }
        }
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CActivityReceive(), source);
        }
        return obj;
    }
    /// <summary>
    /// Damage notification: one field-1 sub-item per FightViewObj, each encoded by the FightViewObj
    /// overload of Write.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CAnimationDamageNotify obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.S2CAnimationDamageNotify))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CAnimationDamageNotify), obj.GetType());
        }
        List<global::Proto_JavaNet.FightViewObj> fightViewObjs = obj.fightViewObjs;
        if (fightViewObjs != null)
        {
            List<global::Proto_JavaNet.FightViewObj> list = fightViewObjs;
            foreach (global::Proto_JavaNet.FightViewObj item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Elements are added in stream order, so the damage views keep the order in which the sender
    /// wrote them.
    /// </summary>
    private static global::Proto_JavaNet.S2CAnimationDamageNotify Read(global::Proto_JavaNet.S2CAnimationDamageNotify obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if ((object)obj == null)
                    {
                        ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationDamageNotify(), source);
                    }
                    source.AppendExtensionData(obj);
                    break;
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationDamageNotify(), source);
                        }
                        List<global::Proto_JavaNet.FightViewObj> fightViewObjs = obj.fightViewObjs;
                        if (fightViewObjs == null)
                        {
                            fightViewObjs = new List<global::Proto_JavaNet.FightViewObj>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::Proto_JavaNet.FightViewObj> list2 = fightViewObjs;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Proto_JavaNet.FightViewObj item = Read((global::Proto_JavaNet.FightViewObj)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
            }
        }
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationDamageNotify(), source);
        }
        return obj;
    }
    /// <summary>
    /// Encodes animation playback. animId and animTime are always written, target and position only
    /// when non-null, and angle only when it is non-zero.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CAnimationPlayNotify obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.S2CAnimationPlayNotify))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CAnimationPlayNotify), obj.GetType());
        }
        int num = obj.animId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = obj.animTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        // A present target is nested as length-delimited field 3 (header 0x1A). A null target
        // leaves the field out entirely, and decoding then leaves the receiving object's target as
        // it was.
        global::Proto_JavaNet.Target target = obj.target;
        if (target != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(target, dest);
            Write(target, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::Proto_JavaNet.Point position = obj.position;
        if (position != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(position, dest);
            Write(position, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
        // A zero angle is left out, unlike animId and animTime. Decoding into a reused instance
        // therefore keeps whatever angle that instance already had whenever the sender's angle was
        // 0.
        if (obj.angle != 0)
        {
            int num3 = obj.angle;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes animation playback. Fields 3 and 4 are nested sub-items, and all the others are
    /// int32 varints.
    /// </summary>
    private static global::Proto_JavaNet.S2CAnimationPlayNotify Read(global::Proto_JavaNet.S2CAnimationPlayNotify obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationPlayNotify(), source);
                        }
                        int num2 = source.ReadInt32();
                        obj.animId = num2;
                        continue;
                    }
                case 2:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationPlayNotify(), source);
                        }
                        int num3 = source.ReadInt32();
                        obj.animTime = num3;
                        continue;
                    }
                case 3:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationPlayNotify(), source);
                        }
                        // The current target is passed into the nested Read, and the result
                        // replaces obj.target only when it is non-null, so this case never sets
                        // target to null.
                        global::Proto_JavaNet.Target obj2 = obj.target;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Proto_JavaNet.Target target = Read(obj2, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Proto_JavaNet.Target target2 = target;
                        if (target2 != null)
                        {
                            obj.target = target2;
                        }
                        continue;
                    }
                case 4:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationPlayNotify(), source);
                        }
                        // Position uses the same pattern on field 4: the current value goes in,
                        // and a non-null result is assigned.
                        global::Proto_JavaNet.Point obj3 = obj.position;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Proto_JavaNet.Point point = Read(obj3, source);
                        ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        global::Proto_JavaNet.Point point2 = point;
                        if (point2 != null)
                        {
                            obj.position = point2;
                        }
                        continue;
                    }
                case 5:
                    {
                        if ((object)obj == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationPlayNotify(), source);
                        }
                        // The angle is read as a plain int32 varint, so a negative angle sent as a
                        // ten-byte varint decodes back to the same negative value.
                        int num4 = source.ReadInt32();
                        obj.angle = num4;
                        continue;
                    }
            }
            if ((object)obj == null)
            {
                ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationPlayNotify(), source);
            }
            source.AppendExtensionData(obj);
        }
        // Guarantees a non-null result when no fields were read.
        if ((object)obj == null)
        {
            ProtoBuf.ProtoReader.NoteObject(obj = new global::Proto_JavaNet.S2CAnimationPlayNotify(), source);
        }
        return obj;
    }
    /// <summary>
    /// Encodes the area list as one length-delimited field-1 entry per AreaInfo. A null list writes
    /// only the extension data.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CAreaList obj, ProtoBuf.ProtoWriter dest)
    {
        if ((object)obj.GetType() != (object)typeof(global::Proto_JavaNet.S2CAreaList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CAreaList), obj.GetType());
        }
        List<global::Proto_JavaNet.AreaInfo> areas = obj.areas;
        if (areas != null)
        {
            List<global::Proto_JavaNet.AreaInfo> list = areas;
            foreach (global::Proto_JavaNet.AreaInfo item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data comes last, after all area entries.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
