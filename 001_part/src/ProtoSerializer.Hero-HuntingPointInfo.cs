/*
 * Converts hero records and hunting point details to and from the protobuf wire format, with one
 * hand-written Read or Write per message type instead of reflection. Every Read follows the same
 * shape: it loops over field headers until the reader reports the end of the current message or
 * sub-message, creates the target object only when the first field arrives, and passes unknown
 * field numbers to protobuf-net's extension store. Hero's reader calls the HeroBase, HeroSkill and
 * HeroTraining readers for its nested messages, each wrapped in a StartSubItem/EndSubItem pair
 * that bounds the nested read by its length prefix. Each Write emits fields in ascending
 * field-number order and then re-emits any stored extension data.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Builds a Hero from the current message, or merges into the one passed in, and returns it.
    /// Scalar fields overwrite whatever the object held. Field 1 merges into the existing base
    /// object. Fields 3 and 12 are repeated and append elements. The result is never null: an empty
    /// message still yields a fresh Hero from the final check after the loop.
    /// </summary>
    private static global::Proto_JavaNet.Hero Read(global::Proto_JavaNet.Hero value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
        // sub-item, so this loop stops at the message boundary without knowing the message length.
        // A field that appears twice is applied twice, and the later value wins for scalars.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            global::ProtoBuf.SubItemToken token;
            switch (num)
            {
                // Field 1 holds the nested HeroBase as a length-delimited sub-message.
                case 1:
                    // Creating the Hero here, not before the loop, means no object is built until
                    // a field is actually read. The same guard is repeated in every case, because
                    // any field may be the first one on the wire.
                    if (value == null)
                    {
                        global::Proto_JavaNet.Hero val = new global::Proto_JavaNet.Hero();
                        // NoteObject registers the new instance with the reader, which
                        // protobuf-net uses for reference tracking. It is called straight after
                        // construction, before any field is filled, so that nested reads can find
                        // the object.
                        global::ProtoBuf.ProtoReader.NoteObject(val, source);
                        value = val;
                    }
                    // The current base object is passed to the HeroBase reader, so a second
                    // field-1 occurrence merges into the same object instead of replacing it. If
                    // the base is null, that reader creates one.
                    global::Proto_JavaNet.HeroBase heroBase = value.@base;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the HeroBase loop ends at the sub-message boundary and not at the
                    // end of the Hero.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Proto_JavaNet.HeroBase heroBase2 = Read(heroBase, source);
                    // EndSubItem must receive the token from the matching StartSubItem. It
                    // restores the outer limit so that reading the Hero's remaining fields can
                    // continue. Skipping it, or swapping tokens, would desynchronise the reader.
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::Proto_JavaNet.HeroBase heroBase3 = heroBase2;
                    // The HeroBase reader always returns an instance, so the assignment takes
                    // place for every field-1 occurrence.
                    if (heroBase3 != null)
                    {
                        value.@base = heroBase3;
                    }
                    continue;
                case 2:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val3 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            value = val3;
                        }
                        // Plain int32 fields like this one are varint-encoded. ReadInt32 decodes
                        // the varint, so the single byte 0x05 gives 5 and larger values take more
                        // bytes.
                        int num4 = source.ReadInt32();
                        value.allTalent = num4;
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val4 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                            value = val4;
                        }
                        // Repeated skills are appended to the list held in skills. When that is
                        // null, a new list is created locally to collect the elements of this run.
                        List<global::Proto_JavaNet.HeroSkill> list = value.skills;
                        if (list == null)
                        {
                            list = new List<global::Proto_JavaNet.HeroSkill>();
                        }
                        // Captures the repeated field's number, here 3, so that the loop below can
                        // recognise further elements of the same field.
                        int fieldNumber = source.FieldNumber;
                        // Each repeated element is its own length-delimited sub-message with its
                        // own field-3 header. The loop reads one element, then uses
                        // TryReadFieldHeader to consume the next header only if it is again field
                        // 3. Elements of the same field that appear later, after other fields, are
                        // picked up when the outer switch reaches case 3 again.
                        do
                        {
                            List<global::Proto_JavaNet.HeroSkill> list2 = list;
                            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Null is passed on purpose, so that every element becomes a fresh
                            // HeroSkill instead of merging into an earlier one.
                            global::Proto_JavaNet.HeroSkill item = Read((global::Proto_JavaNet.HeroSkill)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val5 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val5, source);
                            value = val5;
                        }
                        int num5 = source.ReadInt32();
                        // Fields 4, 5 and 6 are three separate scalar slots, distinct from the
                        // repeated skills list in field 3. Each is read as a plain int32 and
                        // overwritten.
                        value.skillid1 = num5;
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val6 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val6, source);
                            value = val6;
                        }
                        int num6 = source.ReadInt32();
                        value.skillid2 = num6;
                        continue;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val7 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val7, source);
                            value = val7;
                        }
                        int num7 = source.ReadInt32();
                        value.skillid3 = num7;
                        continue;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val8 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val8, source);
                            value = val8;
                        }
                        int num8 = source.ReadInt32();
                        value.remainTalent = num8;
                        continue;
                    }
                case 8:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val9 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val9, source);
                            value = val9;
                        }
                        int num9 = source.ReadInt32();
                        // Fields 8 to 10 follow the same scalar pattern: each occurrence replaces
                        // the previous value.
                        value.godId = num9;
                        continue;
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val10 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val10, source);
                            value = val10;
                        }
                        int num10 = source.ReadInt32();
                        value.godLevel = num10;
                        continue;
                    }
                case 10:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val11 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val11, source);
                            value = val11;
                        }
                        int num11 = source.ReadInt32();
                        value.godElite = num11;
                        continue;
                    }
                case 11:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val12 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val12, source);
                            value = val12;
                        }
                        int num12 = source.ReadInt32();
                        // Field 11 stores a count that arrives as an ordinary int32. This reader
                        // does not compare it with the number of field-12 elements.
                        value.trainingCount = num12;
                        continue;
                    }
                case 12:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val13 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val13, source);
                            value = val13;
                        }
                        // Field 12 repeats the pattern of field 3 for HeroTraining elements: the
                        // elements are appended to trainingPowers, or to a new local list when
                        // that is null.
                        List<global::Proto_JavaNet.HeroTraining> list3 = value.trainingPowers;
                        if (list3 == null)
                        {
                            list3 = new List<global::Proto_JavaNet.HeroTraining>();
                        }
                        // Holds 12, the number that TryReadFieldHeader must match for the next
                        // element to count as part of this run.
                        int fieldNumber2 = source.FieldNumber;
                        do
                        {
                            List<global::Proto_JavaNet.HeroTraining> list4 = list3;
                            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each training element is read fresh, with no merge, just as the
                            // skills are.
                            global::Proto_JavaNet.HeroTraining item2 = Read((global::Proto_JavaNet.HeroTraining)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list4.Add(item2);
                        }
                        while (source.TryReadFieldHeader(fieldNumber2));
                        continue;
                    }
                case 13:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val14 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val14, source);
                            value = val14;
                        }
                        int num13 = source.ReadInt32();
                        // Fields 13 to 15 are still small enough for a one-byte tag: the header
                        // for field 13 with the varint wire type is (13 << 3) | 0 = 104.
                        value.addHp = num13;
                        continue;
                    }
                case 14:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val15 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val15, source);
                            value = val15;
                        }
                        int num14 = source.ReadInt32();
                        value.addMagic = num14;
                        continue;
                    }
                case 15:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val16 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val16, source);
                            value = val16;
                        }
                        int num15 = source.ReadInt32();
                        value.addStr = num15;
                        continue;
                    }
                case 16:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val17 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val17, source);
                            value = val17;
                        }
                        int num16 = source.ReadInt32();
                        // From field 16 on, the tag needs two bytes: (16 << 3) | 0 = 128, which
                        // does not fit in a single 7-bit varint group. Field numbers 16 to 35
                        // therefore cost one extra byte each on the wire.
                        value.addAgi = num16;
                        continue;
                    }
                case 17:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val18 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val18, source);
                            value = val18;
                        }
                        int num17 = source.ReadInt32();
                        value.addIlt = num17;
                        continue;
                    }
                case 18:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val19 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val19, source);
                            value = val19;
                        }
                        int num18 = source.ReadInt32();
                        value.addMove = num18;
                        continue;
                    }
                case 19:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val20 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val20, source);
                            value = val20;
                        }
                        int num19 = source.ReadInt32();
                        value.addAttk = num19;
                        continue;
                    }
                case 20:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val21 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val21, source);
                            value = val21;
                        }
                        int num20 = source.ReadInt32();
                        value.addDef = num20;
                        continue;
                    }
                case 21:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val22 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val22, source);
                            value = val22;
                        }
                        int num21 = source.ReadInt32();
                        value.addCritical = num21;
                        continue;
                    }
                case 22:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val23 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val23, source);
                            value = val23;
                        }
                        int num22 = source.ReadInt32();
                        // Fields 21 to 27 are further int32 attributes, and each is set only when
                        // its field appears. An attribute that is missing from the message keeps
                        // whatever value the object already had.
                        value.addToughness = num22;
                        continue;
                    }
                case 23:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val24 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val24, source);
                            value = val24;
                        }
                        int num23 = source.ReadInt32();
                        value.addFrozenDef = num23;
                        continue;
                    }
                case 24:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val25 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val25, source);
                            value = val25;
                        }
                        int num24 = source.ReadInt32();
                        value.addBurningDef = num24;
                        continue;
                    }
                case 25:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val26 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val26, source);
                            value = val26;
                        }
                        int num25 = source.ReadInt32();
                        value.addPosionDef = num25;
                        continue;
                    }
                case 26:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val27 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val27, source);
                            value = val27;
                        }
                        int num26 = source.ReadInt32();
                        value.addParalysisDef = num26;
                        continue;
                    }
                case 27:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val28 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val28, source);
                            value = val28;
                        }
                        int num27 = source.ReadInt32();
                        value.addStiffDef = num27;
                        continue;
                    }
                case 28:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val29 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val29, source);
                            value = val29;
                        }
                        int num28 = source.ReadInt32();
                        // Fields 28 and 29 carry current values as plain int32s, read with the
                        // same lazy-creation guard as every other case.
                        value.curHp = num28;
                        continue;
                    }
                case 29:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val30 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val30, source);
                            value = val30;
                        }
                        int num29 = source.ReadInt32();
                        value.curMp = num29;
                        continue;
                    }
                case 30:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val31 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val31, source);
                            value = val31;
                        }
                        int num30 = source.ReadInt32();
                        value.addFrozen = num30;
                        continue;
                    }
                case 31:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val32 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val32, source);
                            value = val32;
                        }
                        int num31 = source.ReadInt32();
                        value.addBurning = num31;
                        continue;
                    }
                case 32:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val33 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val33, source);
                            value = val33;
                        }
                        int num32 = source.ReadInt32();
                        value.addPosion = num32;
                        continue;
                    }
                case 33:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val34 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val34, source);
                            value = val34;
                        }
                        int num33 = source.ReadInt32();
                        value.addParalysis = num33;
                        continue;
                    }
                case 34:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val35 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val35, source);
                            value = val35;
                        }
                        int num34 = source.ReadInt32();
                        value.addDodgeDis = num34;
                        continue;
                    }
                case 35:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.Hero val36 = new global::Proto_JavaNet.Hero();
                            global::ProtoBuf.ProtoReader.NoteObject(val36, source);
                            value = val36;
                        }
                        int num35 = source.ReadInt32();
                        // Field 35 is the highest number this reader recognises. Its header is (35
                        // << 3) | 0 = 280, which is written as the two varint bytes 0x98 0x02.
                        value.addDodgeTime = num35;
                        continue;
                    }
            }
            // Reached for any field number not matched above. The object is created first so that
            // the unknown field has somewhere to go.
            if (value == null)
            {
                global::Proto_JavaNet.Hero val37 = new global::Proto_JavaNet.Hero();
                global::ProtoBuf.ProtoReader.NoteObject(val37, source);
                value = val37;
            }
            // AppendExtensionData consumes the unknown field's payload and stores it on the
            // object. This keeps the reader aligned with the next header, and the field can be
            // written back out when the object is serialised. Without this step, the loop would
            // misread the unknown field's bytes as the next header.
            source.AppendExtensionData(value);
        }
        // Covers an empty message, or one with zero fields before the boundary, where no case ran.
        // The caller still receives a new, noted instance and never null.
        if (value == null)
        {
            global::Proto_JavaNet.Hero val38 = new global::Proto_JavaNet.Hero();
            global::ProtoBuf.ProtoReader.NoteObject(val38, source);
            value = val38;
        }
        return value;
    }

    /// <summary>
    /// Writes a HeroBase's fields in ascending number order. Field 1 is always written, while
    /// fields 2 to 6 are skipped whenever they hold -1. Because of that, a -1 is never sent for
    /// those fields, and a reader leaves them at whatever the receiving object already held. The
    /// value must not be null, since GetType is called on it.
    /// </summary>
    private static void Write(global::Proto_JavaNet.HeroBase value, global::ProtoBuf.ProtoWriter source)
    {
        object value2 = value;
        // Only the exact HeroBase type is accepted. A subclass instance throws through
        // ThrowUnexpectedSubtype rather than being written with its extra data silently dropped.
        if (value2.GetType() != typeof(global::Proto_JavaNet.HeroBase))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.HeroBase), value2.GetType());
        }
        // miniId has no skip check, so it is written even when it is 0 or -1. A negative int32
        // written as a varint takes 10 bytes.
        int miniId = value.miniId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(miniId, source);
        // guildId is the only 64-bit field here. It is written with WriteInt64 and read back with
        // ReadInt64 under field number 2.
        long guildId = value.guildId;
        // A guildId of -1 is left out of the output entirely. Any other value, including 0, is
        // written.
        if (guildId != -1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteInt64(guildId, source);
        }
        // The same rule applies to tableId, level, curExp and grade below: -1 means the field is
        // omitted, and every other value is written under its field number.
        int tableId = value.tableId;
        if (tableId != -1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteInt32(tableId, source);
        }
        int level = value.level;
        if (level != -1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, source);
        }
        int curExp = value.curExp;
        if (curExp != -1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteInt32(curExp, source);
        }
        int grade = value.grade;
        if (grade != -1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, source);
            global::ProtoBuf.ProtoWriter.WriteInt32(grade, source);
        }
        // Re-emits any unknown fields that were captured on this object when it was read, placing
        // them after the known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads HeroBase fields 1 to 6, overwriting the passed-in object or creating one lazily, and
    /// always returns a non-null instance. The Hero reader calls it inside a sub-item, so the loop
    /// ends at that sub-message's length boundary.
    /// </summary>
    private static global::Proto_JavaNet.HeroBase Read(global::Proto_JavaNet.HeroBase value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // A return of 0 marks the end of the sub-message or stream. Any positive number is
        // dispatched below.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroBase val = new global::Proto_JavaNet.HeroBase();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            value = val;
                        }
                        int num2 = source.ReadInt32();
                        value.miniId = num2;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroBase val2 = new global::Proto_JavaNet.HeroBase();
                            global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                            value = val2;
                        }
                        // Field 2 must be decoded as int64 to match the writer. Reading it as
                        // int32 would truncate large guild ids.
                        long num3 = source.ReadInt64();
                        value.guildId = num3;
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroBase val3 = new global::Proto_JavaNet.HeroBase();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            value = val3;
                        }
                        int num4 = source.ReadInt32();
                        // A field that is absent here, which includes one omitted by the writer
                        // because it was -1, is never assigned, so the object keeps its existing
                        // value.
                        value.tableId = num4;
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroBase val4 = new global::Proto_JavaNet.HeroBase();
                            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                            value = val4;
                        }
                        int num5 = source.ReadInt32();
                        value.level = num5;
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroBase val5 = new global::Proto_JavaNet.HeroBase();
                            global::ProtoBuf.ProtoReader.NoteObject(val5, source);
                            value = val5;
                        }
                        int num6 = source.ReadInt32();
                        value.curExp = num6;
                        continue;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroBase val6 = new global::Proto_JavaNet.HeroBase();
                            global::ProtoBuf.ProtoReader.NoteObject(val6, source);
                            value = val6;
                        }
                        int num7 = source.ReadInt32();
                        value.grade = num7;
                        continue;
                    }
            }
            // Unrecognised field numbers are stored through AppendExtensionData and not discarded,
            // so HeroBase's writer can emit them again.
            if (value == null)
            {
                global::Proto_JavaNet.HeroBase val7 = new global::Proto_JavaNet.HeroBase();
                global::ProtoBuf.ProtoReader.NoteObject(val7, source);
                value = val7;
            }
            source.AppendExtensionData(value);
        }
        // An empty sub-message still produces a HeroBase, which the Hero reader then assigns to
        // base.
        if (value == null)
        {
            global::Proto_JavaNet.HeroBase val8 = new global::Proto_JavaNet.HeroBase();
            global::ProtoBuf.ProtoReader.NoteObject(val8, source);
            value = val8;
        }
        return value;
    }

    /// <summary>
    /// Writes a HeroHp as two int32 varint fields, 1 and 2. Both are always written, even when 0.
    /// The object must be non-null and of exactly this type.
    /// </summary>
    private static void Write(global::Proto_JavaNet.HeroHp value, global::ProtoBuf.ProtoWriter source)
    {
        object value2 = value;
        if (value2.GetType() != typeof(global::Proto_JavaNet.HeroHp))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.HeroHp), value2.GetType());
        }
        // Field 1 comes first: header byte (1 << 3) | 0 = 0x08, then the varint value. For
        // example, heroId 300 is written as 08 AC 02.
        int heroId = value.heroId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(heroId, source);
        int heroHp = value.heroHp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(heroHp, source);
        // Unknown fields captured during an earlier read are appended after the two known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads heroId and heroHp back from fields 1 and 2. Other field numbers are kept as extension
    /// data, and an empty message returns a new HeroHp.
    /// </summary>
    private static global::Proto_JavaNet.HeroHp Read(global::Proto_JavaNet.HeroHp value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroHp val = new global::Proto_JavaNet.HeroHp();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            value = val;
                        }
                        // The field is read as an int32 to match WriteInt32 in the writer above.
                        int num2 = source.ReadInt32();
                        value.heroId = num2;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroHp val2 = new global::Proto_JavaNet.HeroHp();
                            global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                            value = val2;
                        }
                        int num3 = source.ReadInt32();
                        value.heroHp = num3;
                        continue;
                    }
            }
            // Any field other than 1 or 2 falls through to this point and is stored rather than
            // skipped.
            if (value == null)
            {
                global::Proto_JavaNet.HeroHp val3 = new global::Proto_JavaNet.HeroHp();
                global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                value = val3;
            }
            source.AppendExtensionData(value);
        }
        // Guarantees a non-null result, even when the message contained no fields.
        if (value == null)
        {
            global::Proto_JavaNet.HeroHp val4 = new global::Proto_JavaNet.HeroHp();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            value = val4;
        }
        return value;
    }

    /// <summary>
    /// Writes a HeroInfo as three int32 fields, 1 to 3, with no skip rules, so zero values still
    /// cost two bytes each: a header byte and 0x00.
    /// </summary>
    private static void Write(global::Proto_JavaNet.HeroInfo value, global::ProtoBuf.ProtoWriter source)
    {
        object value2 = value;
        if (value2.GetType() != typeof(global::Proto_JavaNet.HeroInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.HeroInfo), value2.GetType());
        }
        // Field order on the wire follows this code. Readers accept any order, but writing fields
        // in ascending order keeps the output canonical.
        int roleID = value.roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(roleID, source);
        int level = value.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, source);
        int exp = value.exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(exp, source);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads roleID, level and exp from fields 1 to 3 into the given or a lazily created HeroInfo.
    /// It follows the same extension and empty-message handling as the other readers.
    /// </summary>
    private static global::Proto_JavaNet.HeroInfo Read(global::Proto_JavaNet.HeroInfo value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroInfo val = new global::Proto_JavaNet.HeroInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            value = val;
                        }
                        int num2 = source.ReadInt32();
                        value.roleID = num2;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroInfo val2 = new global::Proto_JavaNet.HeroInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                            value = val2;
                        }
                        int num3 = source.ReadInt32();
                        value.level = num3;
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroInfo val3 = new global::Proto_JavaNet.HeroInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            value = val3;
                        }
                        int num4 = source.ReadInt32();
                        value.exp = num4;
                        continue;
                    }
            }
            // Unmatched numbers are appended as extension data, which keeps the reader positioned
            // correctly for the next header.
            if (value == null)
            {
                global::Proto_JavaNet.HeroInfo val4 = new global::Proto_JavaNet.HeroInfo();
                global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                value = val4;
            }
            source.AppendExtensionData(value);
        }
        // An empty message yields a fresh HeroInfo and never null.
        if (value == null)
        {
            global::Proto_JavaNet.HeroInfo val5 = new global::Proto_JavaNet.HeroInfo();
            global::ProtoBuf.ProtoReader.NoteObject(val5, source);
            value = val5;
        }
        return value;
    }

    /// <summary>
    /// Writes one HeroSkill. The Hero reader reads these elements as sub-messages of field 3. All
    /// four int32 fields are always written.
    /// </summary>
    private static void Write(global::Proto_JavaNet.HeroSkill value, global::ProtoBuf.ProtoWriter source)
    {
        object value2 = value;
        if (value2.GetType() != typeof(global::Proto_JavaNet.HeroSkill))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.HeroSkill), value2.GetType());
        }
        int heroMiniId = value.heroMiniId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(heroMiniId, source);
        int modelId = value.modelId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(modelId, source);
        int level = value.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, source);
        // level2 is its own field number, 4, separate from level in field 3, and is written
        // unconditionally.
        int level2 = value.level2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(level2, source);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads one HeroSkill. Within Hero parsing it is always called with null, so each skill
    /// element starts from a new object. Its loop ends at the element's length prefix, set by
    /// StartSubItem in the Hero reader.
    /// </summary>
    private static global::Proto_JavaNet.HeroSkill Read(global::Proto_JavaNet.HeroSkill value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroSkill val = new global::Proto_JavaNet.HeroSkill();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            value = val;
                        }
                        // Each field overwrites the one before it, so a duplicate field 1 inside a
                        // single element leaves the last value.
                        int num2 = source.ReadInt32();
                        value.heroMiniId = num2;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroSkill val2 = new global::Proto_JavaNet.HeroSkill();
                            global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                            value = val2;
                        }
                        int num3 = source.ReadInt32();
                        value.modelId = num3;
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroSkill val3 = new global::Proto_JavaNet.HeroSkill();
                            global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                            value = val3;
                        }
                        int num4 = source.ReadInt32();
                        value.level = num4;
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroSkill val4 = new global::Proto_JavaNet.HeroSkill();
                            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
                            value = val4;
                        }
                        int num5 = source.ReadInt32();
                        value.level2 = num5;
                        continue;
                    }
            }
            // Unknown fields inside a skill element stay with that element's object, not with the
            // enclosing Hero.
            if (value == null)
            {
                global::Proto_JavaNet.HeroSkill val5 = new global::Proto_JavaNet.HeroSkill();
                global::ProtoBuf.ProtoReader.NoteObject(val5, source);
                value = val5;
            }
            source.AppendExtensionData(value);
        }
        // A zero-length element still yields a HeroSkill, so Hero's list gains an entry even when
        // the element is empty.
        if (value == null)
        {
            global::Proto_JavaNet.HeroSkill val6 = new global::Proto_JavaNet.HeroSkill();
            global::ProtoBuf.ProtoReader.NoteObject(val6, source);
            value = val6;
        }
        return value;
    }

    /// <summary>
    /// Writes one HeroTraining as the pair power, field 1, and powerValue, field 2, both always
    /// written. The Hero reader reads these as repeated field-12 sub-messages.
    /// </summary>
    private static void Write(global::Proto_JavaNet.HeroTraining value, global::ProtoBuf.ProtoWriter source)
    {
        object value2 = value;
        if (value2.GetType() != typeof(global::Proto_JavaNet.HeroTraining))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.HeroTraining), value2.GetType());
        }
        // power is written before powerValue, though readers accept them in either order.
        int power = value.power;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(power, source);
        int powerValue = value.powerValue;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(powerValue, source);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }

    /// <summary>
    /// Reads one HeroTraining pair. As with skills, the Hero reader passes null, so every element
    /// is a separate instance.
    /// </summary>
    private static global::Proto_JavaNet.HeroTraining Read(global::Proto_JavaNet.HeroTraining value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroTraining val = new global::Proto_JavaNet.HeroTraining();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            value = val;
                        }
                        // power and powerValue are independent int32 fields. No check ties their
                        // values together.
                        int num2 = source.ReadInt32();
                        value.power = num2;
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            global::Proto_JavaNet.HeroTraining val2 = new global::Proto_JavaNet.HeroTraining();
                            global::ProtoBuf.ProtoReader.NoteObject(val2, source);
                            value = val2;
                        }
                        int num3 = source.ReadInt32();
                        value.powerValue = num3;
                        continue;
                    }
            }
            // Unrecognised fields are stored on the training object itself.
            if (value == null)
            {
                global::Proto_JavaNet.HeroTraining val3 = new global::Proto_JavaNet.HeroTraining();
                global::ProtoBuf.ProtoReader.NoteObject(val3, source);
                value = val3;
            }
            source.AppendExtensionData(value);
        }
        // An element with no fields still returns an instance, which the Hero reader then adds to
        // its list.
        if (value == null)
        {
            global::Proto_JavaNet.HeroTraining val4 = new global::Proto_JavaNet.HeroTraining();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            value = val4;
        }
        return value;
    }

    /// <summary>
    /// Writes a HuntingPointInfo as fields 1 to 3, money, huntType and huntPoint, all as int32
    /// varints and all written unconditionally. A non-null value of exactly this type is required.
    /// </summary>
    private static void Write(global::Proto_JavaNet.HuntingPointInfo value, global::ProtoBuf.ProtoWriter source)
    {
        object value2 = value;
        if (value2.GetType() != typeof(global::Proto_JavaNet.HuntingPointInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.HuntingPointInfo), value2.GetType());
        }
        // money is field 1, with header 0x08. For example, 150 encodes as 08 96 01.
        int money = value.money;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(money, source);
        int huntType = value.huntType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(huntType, source);
        int huntPoint = value.huntPoint;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
        global::ProtoBuf.ProtoWriter.WriteInt32(huntPoint, source);
        // Any extension data stored on the object is written last, after the three known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, source);
    }
}
