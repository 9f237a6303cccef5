/*
 * Encodes and decodes nine server-to-client message types as protobuf fields, using protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each type has one private static Write and one Read
 * overload on the partial ProtoSerializer type model. Each Write emits its fields in ascending
 * field number and ends by re-emitting any unknown fields the object kept. Each Read loops over
 * field headers, creates its object on the first field, and stores fields it has no case for as
 * extension data, so they survive a decode and re-encode. Nested messages and list items go to the
 * matching overloads for HeroTraining, DefineMeg, MapPoint, ScenePlayer, target, position and team
 * types, inside length-prefixed sub-items that are always opened and closed in pairs.
 */
#pragma warning disable CS1591, CS0612, CS3021

using global::System;
using global::System.Collections.Generic;

using ProtoBuf;

public sealed partial class @ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    #region Nested serializers
    /// <summary>
    /// Writes heroMiniId as field 1, each training entry as field 2 and type as field 3. Both
    /// integers are written with no default check, so they are always present on the wire, even
    /// when zero.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CTriaining @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        // Only the exact type is accepted, because only this type's fields are written here. A
        // derived instance throws instead of being encoded without its extra members.
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CTriaining))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTriaining), @__problem.GetType());
        }
        var @__val = @__problem.heroMiniId;
        // A header is (field << 3) | wire type, so field 1 as a varint is the byte 0x08, and
        // heroMiniId 5 encodes as 0x08 0x05. A negative int32 is sign-extended to 64 bits as a
        // varint and takes ten bytes after the header.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, @writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(@__val, @writer);
        var @__lst = @__problem.trainingPowers;
        // A null list writes nothing, exactly like an empty list, so the bytes cannot tell the two
        // apart.
        if (@__lst != null)
        {
            {
                // Each item gets its own field-2 header, 0x12 for length-delimited, which is the
                // unpacked repeated layout. Items appear on the wire in list order.
                foreach (Proto_JavaNet.HeroTraining @__item in @__lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in after the
                    // nested HeroTraining Write returns. The two calls must bracket exactly one
                    // nested message, or every later length is off.
                    var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__item, @writer);
                    Write(@__item, @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
                }
            }
        }
        var @__val10 = @__problem.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, @writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(@__val10, @writer);
        // Raw fields that an earlier Read stored on this instance are appended after the known
        // ones, so fields this code has no case for pass through a decode and re-encode unchanged.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// Decodes into the given instance, or into a new one when it is null, and returns it. Fields
    /// already set on a supplied instance stay unless the stream carries them again.
    /// </summary>
    private static Proto_JavaNet.S2CTriaining Read(Proto_JavaNet.S2CTriaining @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop. Each header is dispatched on its own, so field order on the wire does not matter.
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    // The instance is built only when the first field arrives, so an object passed
                    // in by the caller is merged into rather than replaced. NoteObject registers
                    // the new instance with the reader as the object being built.
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriaining();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    // A later duplicate of field 1 overwrites the earlier value, so the last one
                    // wins.
                    var @__read = @reader.ReadInt32();
                    @__problem.heroMiniId = @__read;
                    continue;
                }
                case 2:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriaining();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    // When the instance already holds a list, decoded items are appended after its
                    // existing entries.
                    var @__lst = @__problem.trainingPowers;
                    if (@__lst == null)
                    {
                        @__lst = new List<Proto_JavaNet.HeroTraining>();
                    }
                    // The field number is kept so the do/while consumes a contiguous run of
                    // field-2 headers. TryReadFieldHeader advances only when the next header
                    // matches it; otherwise the outer loop reads that header. For example, headers
                    // 2, 2, 1 read two items here, then field 1 goes through the switch.
                    int @__fn = @reader.FieldNumber;
                    do
                    {
                        var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        // Passing null makes the HeroTraining reader build a fresh item for every
                        // entry instead of merging into a previous one.
                        var @__item = Read((Proto_JavaNet.HeroTraining) null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                        @__lst.Add(@__item);
                    } while (@reader.TryReadFieldHeader(@__fn));
                    continue;
                }
                case 3:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriaining();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__read = @reader.ReadInt32();
                    @__problem.type = @__read;
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriaining();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    // An unrecognised field number, such as 7, is stored raw on the instance so
                    // that the matching Write can emit it again.
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        // This branch runs only when no header was read at all. A zero-length message therefore
        // still decodes to a new default instance, never to null.
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CTriaining();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// Carries only heroMiniId, written with no default check, so even 0 costs the two bytes 0x08
    /// 0x00.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CTriainingReset @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CTriainingReset))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTriainingReset), @__problem.GetType());
        }
        var @__val = @__problem.heroMiniId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, @writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(@__val, @writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// Decodes with the same first-field creation and last-wins rule as S2CTriaining, but knows
    /// only field 1; every other field goes to extension data.
    /// </summary>
    private static Proto_JavaNet.S2CTriainingReset Read(Proto_JavaNet.S2CTriainingReset @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriainingReset();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__read = @reader.ReadInt32();
                    @__problem.heroMiniId = @__read;
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriainingReset();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CTriainingReset();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// Same layout as S2CTriaining without field 3. An S2CTriaining payload decoded as this type
    /// keeps its type value as extension data, which this type's Write emits again.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CTriainingSave @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CTriainingSave))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTriainingSave), @__problem.GetType());
        }
        var @__val = @__problem.heroMiniId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, @writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(@__val, @writer);
        var @__lst = @__problem.trainingPowers;
        if (@__lst != null)
        {
            {
                foreach (Proto_JavaNet.HeroTraining @__item in @__lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
                    var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__item, @writer);
                    Write(@__item, @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    private static Proto_JavaNet.S2CTriainingSave Read(Proto_JavaNet.S2CTriainingSave @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriainingSave();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__read = @reader.ReadInt32();
                    @__problem.heroMiniId = @__read;
                    continue;
                }
                // Repeated field 2 may arrive in several separate runs. Each run re-enters this
                // case and reads until the next header that is not field 2.
                case 2:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriainingSave();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__lst = @__problem.trainingPowers;
                    if (@__lst == null)
                    {
                        @__lst = new List<Proto_JavaNet.HeroTraining>();
                    }
                    int @__fn = @reader.FieldNumber;
                    do
                    {
                        var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        var @__item = Read((Proto_JavaNet.HeroTraining) null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                        @__lst.Add(@__item);
                    } while (@reader.TryReadFieldHeader(@__fn));
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTriainingSave();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CTriainingSave();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// Unlike the training messages, three fields here are optional: target and position are
    /// skipped when null, and speed when 0. Angle is always written.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CTurnNotify @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CTurnNotify))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTurnNotify), @__problem.GetType());
        }
        {
            // A null target produces no field-1 bytes at all, not an empty sub-message.
            var @__val = @__problem.target;
            if (@__val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__val, @writer);
                Write(@__val, @writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
            }
        }
        var @__val10 = @__problem.angle;
        // Field 2 as a varint has the header 0x10, so an angle of 90 encodes as 0x10 0x5A.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, @writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(@__val10, @writer);
        {
            var @__val14 = @__problem.position;
            if (@__val14 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, @writer);
                var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__val14, @writer);
                Write(@__val14, @writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
            }
        }
        {
            var @__val18 = @__problem.speed;
            // A zero speed is omitted. A reader that never sees field 4 leaves speed at whatever
            // the instance already held or started with.
            if (@__val18 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, @writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(@__val18, @writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// Decodes the turn message. The two nested fields are merged into any objects the instance
    /// already holds.
    /// </summary>
    private static Proto_JavaNet.S2CTurnNotify Read(Proto_JavaNet.S2CTurnNotify @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTurnNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    // The sub-item token bounds the nested reader to target's own length, so it
                    // stops there and does not consume the fields that follow.
                    var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                    // The current target is passed in, so a second field-1 occurrence merges into
                    // the same object. The assignment below matters only when target was null and
                    // a new object came back.
                    var @__read = Read(@__problem.target, @reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                    if (@__read != null) @__problem.target = @__read;
                    continue;
                }
                case 2:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTurnNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__read = @reader.ReadInt32();
                    @__problem.angle = @__read;
                    continue;
                }
                case 3:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTurnNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                    // Follows the same merge rule as target. A position sent twice combines the
                    // fields of both occurrences.
                    var @__read = Read(@__problem.position, @reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                    if (@__read != null) @__problem.position = @__read;
                    continue;
                }
                case 4:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTurnNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__read = @reader.ReadInt32();
                    @__problem.speed = @__read;
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CTurnNotify();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CTurnNotify();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// Holds only a repeated DefineMeg list in field 1. S2CUpdateMapData and S2CUpdateXmlData share
    /// this exact wire layout, so the bytes of one also decode as another.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CUpdateDefine @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CUpdateDefine))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CUpdateDefine), @__problem.GetType());
        }
        var @__lst = @__problem.datas;
        if (@__lst != null)
        {
            {
                foreach (Proto_JavaNet.DefineMeg @__item in @__lst)
                {
                    // Each DefineMeg is framed as its own length-delimited field 1, with the
                    // header byte 0x0A.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__item, @writer);
                    Write(@__item, @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// Decodes the definition update. A message sent with an empty or null list has no bytes at all
    /// and comes back as a default instance.
    /// </summary>
    private static Proto_JavaNet.S2CUpdateDefine Read(Proto_JavaNet.S2CUpdateDefine @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CUpdateDefine();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__lst = @__problem.datas;
                    if (@__lst == null)
                    {
                        @__lst = new List<Proto_JavaNet.DefineMeg>();
                    }
                    // Consecutive field-1 entries are read in one pass. A new DefineMeg is created
                    // for each entry because null is passed to its reader.
                    int @__fn = @reader.FieldNumber;
                    do
                    {
                        var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        var @__item = Read((Proto_JavaNet.DefineMeg) null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                        @__lst.Add(@__item);
                    } while (@reader.TryReadFieldHeader(@__fn));
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CUpdateDefine();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CUpdateDefine();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// Encodes byte for byte like S2CUpdateDefine; only the C# type differs. The message type is
    /// not recorded in these bytes, so whichever overload decodes them decides what the data is.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CUpdateMapData @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CUpdateMapData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CUpdateMapData), @__problem.GetType());
        }
        var @__lst = @__problem.datas;
        if (@__lst != null)
        {
            {
                foreach (Proto_JavaNet.DefineMeg @__item in @__lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__item, @writer);
                    Write(@__item, @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// Decodes the map-data list with the same run-reading rules as the definition update. Unknown
    /// fields go to extension data.
    /// </summary>
    private static Proto_JavaNet.S2CUpdateMapData Read(Proto_JavaNet.S2CUpdateMapData @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CUpdateMapData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__lst = @__problem.datas;
                    if (@__lst == null)
                    {
                        @__lst = new List<Proto_JavaNet.DefineMeg>();
                    }
                    int @__fn = @reader.FieldNumber;
                    do
                    {
                        var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        var @__item = Read((Proto_JavaNet.DefineMeg) null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                        @__lst.Add(@__item);
                    } while (@reader.TryReadFieldHeader(@__fn));
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CUpdateMapData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CUpdateMapData();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// The third message with the DefineMeg list layout. Items go through the same DefineMeg writer
    /// as in the other two messages.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CUpdateXmlData @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CUpdateXmlData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CUpdateXmlData), @__problem.GetType());
        }
        var @__lst = @__problem.datas;
        if (@__lst != null)
        {
            {
                foreach (Proto_JavaNet.DefineMeg @__item in @__lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__item, @writer);
                    Write(@__item, @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// An empty input returns the supplied instance unchanged, or a new one when none was given.
    /// </summary>
    private static Proto_JavaNet.S2CUpdateXmlData Read(Proto_JavaNet.S2CUpdateXmlData @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CUpdateXmlData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__lst = @__problem.datas;
                    if (@__lst == null)
                    {
                        @__lst = new List<Proto_JavaNet.DefineMeg>();
                    }
                    int @__fn = @reader.FieldNumber;
                    do
                    {
                        var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        var @__item = Read((Proto_JavaNet.DefineMeg) null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                        @__lst.Add(@__item);
                    } while (@reader.TryReadFieldHeader(@__fn));
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CUpdateXmlData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CUpdateXmlData();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// Writes each MapPoint as its own length-delimited field 1. A list of three points gives three
    /// blocks, each prefixed by 0x0A and its length, in list order.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CWarMapPoints @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.S2CWarMapPoints))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CWarMapPoints), @__problem.GetType());
        }
        var @__lst = @__problem.mapPoint;
        if (@__lst != null)
        {
            {
                foreach (Proto_JavaNet.MapPoint @__item in @__lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                    var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__item, @writer);
                    Write(@__item, @writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// Decodes war-map points. Each MapPoint comes from a fresh instance read inside its own
    /// length-bounded sub-item.
    /// </summary>
    private static Proto_JavaNet.S2CWarMapPoints Read(Proto_JavaNet.S2CWarMapPoints @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CWarMapPoints();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__lst = @__problem.mapPoint;
                    if (@__lst == null)
                    {
                        @__lst = new List<Proto_JavaNet.MapPoint>();
                    }
                    int @__fn = @reader.FieldNumber;
                    do
                    {
                        var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        // The sub-item boundary set above stops the MapPoint reader at its own
                        // length, so it never reads the next point's header.
                        var @__item = Read((Proto_JavaNet.MapPoint) null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                        @__lst.Add(@__item);
                    } while (@reader.TryReadFieldHeader(@__fn));
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.S2CWarMapPoints();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.S2CWarMapPoints();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    /// <summary>
    /// Writes five fields: the players list, myTeam and three ids. The ids use -1 rather than 0 as
    /// the value that is left out, so 0 is written explicitly and -1 writes nothing.
    /// </summary>
    private static void Write(Proto_JavaNet.SceneData @__problem, global::ProtoBuf.ProtoWriter @writer)
    {
        if (@__problem.GetType() != typeof(Proto_JavaNet.SceneData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.SceneData), @__problem.GetType());
        }
        {
            var @__lst = @__problem.players;
            if (@__lst != null)
            {
                {
                    // Each ScenePlayer becomes a separate field-1 block, so the number of blocks
                    // equals the number of players.
                    foreach (Proto_JavaNet.ScenePlayer @__item in @__lst)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, @writer);
                        var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__item, @writer);
                        Write(@__item, @writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
                    }
                }
            }
        }
        {
            // A null myTeam is left out entirely, as with the nested fields of the turn message.
            var @__val = @__problem.myTeam;
            if (@__val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, @writer);
                var @__tok = global::ProtoBuf.ProtoWriter.StartSubItem(@__val, @writer);
                Write(@__val, @writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(@__tok, @writer);
            }
        }
        {
            var @__val20 = @__problem.sceneCityId;
            // Without this check, -1 would take eleven bytes: a one-byte header 0x18 plus a
            // ten-byte sign-extended varint. When the field is skipped, the reader leaves
            // sceneCityId at the instance's initial value.
            if (@__val20 != -1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, @writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(@__val20, @writer);
            }
        }
        {
            var @__val24 = @__problem.sceneLineId;
            // Field 4 has the varint header 0x20, so a sceneLineId of 0 is sent as 0x20 0x00,
            // while -1 is not sent.
            if (@__val24 != -1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, @writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(@__val24, @writer);
            }
        }
        {
            var @__val28 = @__problem.sceneMapId;
            // Field 5 has the header 0x28, so a sceneMapId of 12 encodes as 0x28 0x0C.
            if (@__val28 != -1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, @writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(@__val28, @writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(@__problem, @writer);
    }
    /// <summary>
    /// Decodes scene data, merging myTeam into an existing team and appending players to an
    /// existing list.
    /// </summary>
    private static Proto_JavaNet.SceneData Read(Proto_JavaNet.SceneData @__problem, global::ProtoBuf.ProtoReader @reader)
    {
        int @__fieldNumber;
    
        while ((@__fieldNumber = @reader.ReadFieldHeader()) > 0)
        {
            switch (@__fieldNumber)
            {
                case 1:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.SceneData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    // Players already in the instance's list are kept, and decoded players follow
                    // them.
                    var @__lst = @__problem.players;
                    if (@__lst == null)
                    {
                        @__lst = new List<Proto_JavaNet.ScenePlayer>();
                    }
                    int @__fn = @reader.FieldNumber;
                    do
                    {
                        var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                        var @__item = Read((Proto_JavaNet.ScenePlayer) null, @reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                        @__lst.Add(@__item);
                    } while (@reader.TryReadFieldHeader(@__fn));
                    continue;
                }
                case 2:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.SceneData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__token = global::ProtoBuf.ProtoReader.StartSubItem(@reader);
                    // The existing myTeam is passed in, so the team reader fills that object in
                    // place when one is present.
                    var @__read = Read(@__problem.myTeam, @reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(@__token, @reader);
                    if (@__read != null) @__problem.myTeam = @__read;
                    continue;
                }
                case 3:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.SceneData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    // Any int32 is accepted here, including an explicit -1 written by another
                    // encoder.
                    var @__read = @reader.ReadInt32();
                    @__problem.sceneCityId = @__read;
                    continue;
                }
                case 4:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.SceneData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__read = @reader.ReadInt32();
                    @__problem.sceneLineId = @__read;
                    continue;
                }
                case 5:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.SceneData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    var @__read = @reader.ReadInt32();
                    @__problem.sceneMapId = @__read;
                    continue;
                }
                default:
                {
                    if (@__problem == null)
                    {
                        @__problem = new Proto_JavaNet.SceneData();
                        global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
                    }
                    @reader.AppendExtensionData(@__problem);
                    continue;
                }
            }
        }
        // With no fields read, the result is a new SceneData whose ids keep their initial values,
        // because nothing on the wire set them.
        if (@__problem == null)
        {
            @__problem = new Proto_JavaNet.SceneData();
            global::ProtoBuf.ProtoReader.NoteObject(@__problem, @reader);
        }
        return @__problem;
    }
    #endregion

}

#pragma warning restore CS1591, CS0612, CS3021
