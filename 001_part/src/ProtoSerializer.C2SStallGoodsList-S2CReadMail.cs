/*
 * Converts network message objects to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader, using static Write and Read overloads keyed by the
 * message or enum type. Each message writer first rejects any subtype, then emits the known fields
 * in field-number order with a header before each value. Nested messages and list elements are
 * wrapped in length-prefixed sub-items by calling the overload for their type, and the writer ends
 * by appending any unknown fields kept from an earlier read. Each message reader loops over field
 * headers until the current message or sub-item ends, creates the object on the first field,
 * dispatches on the field number and keeps unknown numbers as extension data. Because the
 * overloads nest, every StartSubItem token must reach its EndSubItem before the outer message
 * writes or reads its next field.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Writes playerId as field 1 on every call, zero included, so a reader always finds it. For
  /// example, playerId 7 becomes the header byte 0x08 (field 1 shifted left three bits, wire type
  /// 0) followed by the byte 0x07.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SStallGoodsList obj, ProtoWriter writer)
  {
    // Only the exact declared type passes. An instance of a subclass throws here before any byte
    // is written, because this writer knows only the base type's fields and would drop whatever
    // the subclass adds.
    if (obj.GetType() != typeof(Proto_JavaNet.C2SStallGoodsList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SStallGoodsList), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    // Re-emits the fields that were not recognised when this object was read, so a message that
    // passes through unchanged keeps them. It runs after the known fields, so those bytes always
    // follow field 1.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills obj, or a new instance when obj is null, from the current message. ReadFieldHeader
  /// returns 0 at the end of the message or of the enclosing sub-item, and that ends the loop.
  /// </summary>
  private static Proto_JavaNet.C2SStallGoodsList Read(Proto_JavaNet.C2SStallGoodsList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      // Creates the instance lazily on the first field and registers it with the reader through
      // NoteObject before any member is assigned.
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallGoodsList(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        // An unknown field number is stored on obj as extension data instead of being skipped, so
        // the Write overload can append it again later.
        default: reader.AppendExtensionData(obj); break;
      }
    }
    // An empty payload yields no field headers at all, so this creates an empty instance here; as
    // a result the method never returns null.
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallGoodsList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes one field-1 sub-item for each goods element, then name only when it is non-empty, then
  /// type on every call. goods is enumerated without a null check, so the list must exist before
  /// Write is called.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SStallStart obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SStallStart))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SStallStart), obj.GetType());
    // An empty goods list writes nothing for field 1. With two elements the stream holds two
    // separate field-1 entries, one per element, rather than a single combined block.
    foreach (Proto_JavaNet.StallSubmit item in obj.goods)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // StartSubItem opens a length-prefixed block, the nested Write fills in the body, and
      // EndSubItem settles the block's byte count. These three calls must stay in this order and
      // must share the same token, or the prefix and the body will not match.
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // Null and empty names are both left out, so a reader cannot tell them apart: it keeps
    // whatever name its new instance started with.
    if (obj.name != null && obj.name != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(obj.name, writer);
    }
    // type is written even when it is zero, so it costs at least two bytes on every message.
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field-1 entry appends one StallSubmit to goods, so the list grows in wire order. When a
  /// non-null obj is passed in, the entries it already holds are kept and the new ones follow them.
  /// </summary>
  private static Proto_JavaNet.C2SStallStart Read(Proto_JavaNet.C2SStallStart obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallStart(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          // Narrows the reader to the element's length so that the nested Read stops at the
          // element's end. EndSubItem then restores the outer limit and checks that the block was
          // fully consumed.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Passing null makes the StallSubmit reader build a fresh element each time, so two
          // entries never merge into one object.
          obj.goods.Add(Read((Proto_JavaNet.StallSubmit)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        // If field 2 appears more than once, each later value overwrites the earlier one, so the
        // last name read wins.
        case 2: obj.name = reader.ReadString(); break;
        case 3: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallStart(), reader);
    return obj;
  }
  /// <summary>
  /// Writes angle, then point as a nested message only when it is set, then roleId. For example,
  /// angle 90 becomes header 0x08 followed by the byte 0x5A.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SStiffSync obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SStiffSync))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SStiffSync), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.angle, writer);
    // A null point writes no field 2 at all, rather than an empty sub-message, so the reader
    // leaves its point untouched.
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token2 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token2, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.roleId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads angle and roleId as int32 values and point as a nested message. Fields may arrive in any
  /// order because the switch dispatches on each header as it comes.
  /// </summary>
  private static Proto_JavaNet.C2SStiffSync Read(Proto_JavaNet.C2SStiffSync obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStiffSync(), reader);
      switch (fieldNum)
      {
        case 1: obj.angle = reader.ReadInt32(); break;
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Passes the current point so that a second field-2 entry merges into the same instance.
          // For example, entries {x:1, y:2} and then {y:5} leave point at x 1, y 5.
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 3: obj.roleId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStiffSync(), reader);
    return obj;
  }
  /// <summary>
  /// The message has no known fields, so only extension data, if any, is written. An instance that
  /// carries none encodes to zero bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SStopRoulette obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SStopRoulette))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SStopRoulette), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// With no known fields, every header goes straight to extension data, so no switch on the field
  /// number is needed.
  /// </summary>
  private static Proto_JavaNet.C2SStopRoulette Read(Proto_JavaNet.C2SStopRoulette obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStopRoulette(), reader);
      reader.AppendExtensionData(obj);
    }
    // A zero-length body, which is the usual case for this message, ends here with a fresh empty
    // instance.
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStopRoulette(), reader);
    return obj;
  }
  /// <summary>
  /// Has the same field-less shape as C2SStopRoulette: the type check and the extension data are
  /// all it writes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STaskList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STaskList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STaskList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field that arrives is kept as extension data. An empty stream still returns a new,
  /// non-null instance.
  /// </summary>
  private static Proto_JavaNet.C2STaskList Read(Proto_JavaNet.C2STaskList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STaskList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STaskList(), reader);
    return obj;
  }
  /// <summary>
  /// playerId is a 64-bit varint. For example, 300 encodes as header 0x08 followed by the two bytes
  /// 0xAC 0x02, seven bits per byte with the low group first.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STeamChangeCaptain obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STeamChangeCaptain))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STeamChangeCaptain), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// If field 1 never arrives, playerId keeps the new instance's starting value instead of being
  /// forced to zero.
  /// </summary>
  private static Proto_JavaNet.C2STeamChangeCaptain Read(Proto_JavaNet.C2STeamChangeCaptain obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamChangeCaptain(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamChangeCaptain(), reader);
    return obj;
  }
  /// <summary>
  /// Another field-less request, so its encoded form is empty unless extension data was kept from
  /// an earlier read.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STeamExit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STeamExit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STeamExit), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2STeamExit Read(Proto_JavaNet.C2STeamExit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamExit(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamExit(), reader);
    return obj;
  }
  /// <summary>
  /// Uses the same layout as C2STeamChangeCaptain: playerId as field 1, written on every call.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STeamInvite obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STeamInvite))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STeamInvite), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Sets playerId from field 1 and stores any other number as extension data.
  /// </summary>
  private static Proto_JavaNet.C2STeamInvite Read(Proto_JavaNet.C2STeamInvite obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamInvite(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamInvite(), reader);
    return obj;
  }
  /// <summary>
  /// Also carries just one 64-bit playerId under field 1, which is always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STeamRemoveMember obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STeamRemoveMember))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STeamRemoveMember), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// If field 1 repeats, the last value read is the one kept in playerId.
  /// </summary>
  private static Proto_JavaNet.C2STeamRemoveMember Read(Proto_JavaNet.C2STeamRemoveMember obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamRemoveMember(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STeamRemoveMember(), reader);
    return obj;
  }
  /// <summary>
  /// Only field 1 exists, so a null or empty code produces output that holds nothing but extension
  /// data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STestCode obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STestCode))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STestCode), obj.GetType());
    if (obj.code != null && obj.code != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.code, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2STestCode Read(Proto_JavaNet.C2STestCode obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STestCode(), reader);
      switch (fieldNum)
      {
        // ReadString decodes the length-delimited bytes of field 1 as UTF-8 text, following the
        // protocol buffers string rule.
        case 1: obj.code = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STestCode(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; writes only the extension data kept on the object.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STextChat obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STextChat))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STextChat), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Known fields are absent, so every incoming field is kept as extension data for a later Write.
  /// </summary>
  private static Proto_JavaNet.C2STextChat Read(Proto_JavaNet.C2STextChat obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STextChat(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STextChat(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId is written even when it is 0, because integer fields in this class are written
  /// without a zero check; only strings, nested messages and Item's -1 values are filtered.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STriaining obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STriaining))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STriaining), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Sets heroMiniId from field 1. Any other field is preserved as extension data rather than
  /// dropped.
  /// </summary>
  private static Proto_JavaNet.C2STriaining Read(Proto_JavaNet.C2STriaining obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STriaining(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STriaining(), reader);
    return obj;
  }
  /// <summary>
  /// Uses the same one-field layout as C2STriaining, with heroMiniId as field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STriainingReset obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STriainingReset))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STriainingReset), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2STriainingReset Read(Proto_JavaNet.C2STriainingReset obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STriainingReset(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STriainingReset(), reader);
    return obj;
  }
  /// <summary>
  /// Uses the same one-field layout again; the exact-type check still applies to this class alone.
  /// </summary>
  private static void Write(Proto_JavaNet.C2STriainingSave obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2STriainingSave))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2STriainingSave), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2STriainingSave Read(Proto_JavaNet.C2STriainingSave obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STriainingSave(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2STriainingSave(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less request; its Write emits only the extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SVoiceChat obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SVoiceChat))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SVoiceChat), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2SVoiceChat Read(Proto_JavaNet.C2SVoiceChat obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SVoiceChat(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SVoiceChat(), reader);
    return obj;
  }
  /// <summary>
  /// No known fields; the output is empty unless unknown fields were captured when the object was
  /// read.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SVoteForKing obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SVoteForKing))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SVoteForKing), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2SVoteForKing Read(Proto_JavaNet.C2SVoteForKing obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SVoteForKing(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SVoteForKing(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; only the type check and the extension data append run.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SWithdrawOutpostTeam obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SWithdrawOutpostTeam))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SWithdrawOutpostTeam), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2SWithdrawOutpostTeam Read(Proto_JavaNet.C2SWithdrawOutpostTeam obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SWithdrawOutpostTeam(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SWithdrawOutpostTeam(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less as well; use the names as they appear when matching this to its other uses.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SWithdrowMissionHero obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SWithdrowMissionHero))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SWithdrowMissionHero), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.C2SWithdrowMissionHero Read(Proto_JavaNet.C2SWithdrowMissionHero obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SWithdrowMissionHero(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SWithdrowMissionHero(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the four numeric fields on every call and the three payload fields only when present.
  /// Output follows field numbers 1 to 6, with the optional fields placed at their own numbers
  /// between the fixed ones.
  /// </summary>
  private static void Write(Proto_JavaNet.ChatMsgInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.ChatMsgInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.ChatMsgInfo), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.chatType, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.mapId, writer);
    // An empty sender name is treated like a missing one and produces no field 3.
    if (obj.sendMsgName != null && obj.sendMsgName != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(obj.sendMsgName, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    // sendPlayerId is the one 64-bit field in this message.
    ProtoWriter.WriteInt64(obj.sendPlayerId, writer);
    if (obj.textMsgContent != null && obj.textMsgContent != "")
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(obj.textMsgContent, writer);
    }
    // voiceMsgContent is tested only for null, so unlike the strings an empty, non-null array
    // still writes a field-6 entry of length 0.
    if (obj.voiceMsgContent != null)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
      // WriteBytes writes a length prefix and then the raw bytes. For example, a 3-byte clip
      // becomes header 0x32 (field 6, wire type 2), length 0x03, then the three bytes.
      ProtoWriter.WriteBytes(obj.voiceMsgContent, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the six known fields in any order. Any text or voice field that is absent from the
  /// stream keeps the instance's starting value.
  /// </summary>
  private static Proto_JavaNet.ChatMsgInfo Read(Proto_JavaNet.ChatMsgInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ChatMsgInfo(), reader);
      switch (fieldNum)
      {
        case 1: obj.chatType = reader.ReadInt32(); break;
        case 2: obj.mapId = reader.ReadInt32(); break;
        case 3: obj.sendMsgName = reader.ReadString(); break;
        case 4: obj.sendPlayerId = reader.ReadInt64(); break;
        case 5: obj.textMsgContent = reader.ReadString(); break;
        // AppendBytes extends the existing array when field 6 occurs more than once, so the chunks
        // are joined in wire order instead of the last one replacing the others.
        case 6: obj.voiceMsgContent = ProtoReader.AppendBytes(obj.voiceMsgContent, reader); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ChatMsgInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Encodes the enum as a varint under field 1 through an explicit table rather than by casting
  /// the member to its numeric value. The value sent for each member is therefore fixed by this
  /// switch; for example, CMD_COUNTRY_CHANGE is written as 8318.
  /// </summary>
  private static void Write(Proto_JavaNet.CMD obj, ProtoWriter writer)
  {
    // The header is written before the switch. A member other than the five listed reaches
    // ThrowEnumException instead of a WriteInt32 call.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (obj)
    {
      case Proto_JavaNet.CMD.AppointAsMinister: ProtoWriter.WriteInt32(8314, writer); break;
      case Proto_JavaNet.CMD.CMD_GET_PEAK_VALUE: ProtoWriter.WriteInt32(8315, writer); break;
      case Proto_JavaNet.CMD.CMD_GET_OFFLIEN_VALUE: ProtoWriter.WriteInt32(8316, writer); break;
      case Proto_JavaNet.CMD.CMD_SET_OFFLIEN_VALUE: ProtoWriter.WriteInt32(8317, writer); break;
      case Proto_JavaNet.CMD.CMD_COUNTRY_CHANGE: ProtoWriter.WriteInt32(8318, writer); break;
      default: ProtoWriter.ThrowEnumException(writer, obj); break;
    }
  }
  /// <summary>
  /// Reads one int32 and maps it back through the same table that Write uses. obj is not used,
  /// because an enum value has nothing to merge into. For example, 8316 returns
  /// CMD_GET_OFFLIEN_VALUE.
  /// </summary>
  private static Proto_JavaNet.CMD Read(Proto_JavaNet.CMD obj, ProtoReader reader)
  {
    int num = reader.ReadInt32();
    switch (num)
    {
      case 8314: return Proto_JavaNet.CMD.AppointAsMinister;
      case 8315: return Proto_JavaNet.CMD.CMD_GET_PEAK_VALUE;
      case 8316: return Proto_JavaNet.CMD.CMD_GET_OFFLIEN_VALUE;
      case 8317: return Proto_JavaNet.CMD.CMD_SET_OFFLIEN_VALUE;
      case 8318: return Proto_JavaNet.CMD.CMD_COUNTRY_CHANGE;
      default:
        // Any number outside 8314 to 8318 is reported here. The return after it gives this path a
        // value, as C# requires of a non-void method.
        reader.ThrowEnumException(typeof(Proto_JavaNet.CMD), num);
        return default(Proto_JavaNet.CMD);
    }
  }
  /// <summary>
  /// Writes five integers on every call and playerName only when it is non-empty, in field order 1
  /// to 6. For example, an honorScores of 0 still writes the two bytes 0x08 0x00.
  /// </summary>
  private static void Write(Proto_JavaNet.ColiseumNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.ColiseumNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.ColiseumNotify), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.honorScores, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.athleticsScores, writer);
    // This is the only optional field; the others are written even when they are zero.
    if (obj.playerName != null && obj.playerName != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(obj.playerName, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.fighting, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroTypeId, writer);
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.totalDamage, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills money, huntType and huntPoint from fields 1 to 3. Any of these fields that never appears
  /// keeps the value the instance started with.
  /// </summary>
  private static Proto_JavaNet.HuntingPointInfo Read(Proto_JavaNet.HuntingPointInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.HuntingPointInfo(), reader);
      switch (fieldNum)
      {
        case 1: obj.money = reader.ReadInt32(); break;
        case 2: obj.huntType = reader.ReadInt32(); break;
        case 3: obj.huntPoint = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.HuntingPointInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Each of the thirteen fields is skipped when it equals -1, so -1 serves as the not-set marker:
  /// such a field produces no bytes. For example, count 5 writes header 0x18 and then 0x05, while
  /// count -1 writes nothing for field 3.
  /// </summary>
  private static void Write(Proto_JavaNet.Item obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.Item))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Item), obj.GetType());
    // Leaving out -1 also avoids the ten-byte varint that a negative int32 needs under the
    // standard encoding, since only the value -1 is filtered.
    if (obj.attrPower != -1)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.attrPower, writer);
    }
    if (obj.attrPowerValue != -1)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.attrPowerValue, writer);
    }
    if (obj.count != -1)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.count, writer);
    }
    if (obj.heroMiniId != -1)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    }
    // id is the only 64-bit member and follows the same -1 rule. An id of 0 is still written, as
    // 0x28 0x00.
    if (obj.id != -1)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt64(obj.id, writer);
    }
    if (obj.inlayCount != -1)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.inlayCount, writer);
    }
    if (obj.intensCount != -1)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.intensCount, writer);
    }
    if (obj.modelId != -1)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.modelId, writer);
    }
    if (obj.quality != -1)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.quality, writer);
    }
    if (obj.qualityRandomValue != -1)
    {
      // Field numbers up to 15 fit in a one-byte header. The highest field here, 13, gives 13
      // shifted left by three, which is 104 (0x68).
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.qualityRandomValue, writer);
    }
    if (obj.qualityRandomValue2 != -1)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.qualityRandomValue2, writer);
    }
    if (obj.status != -1)
    {
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.status, writer);
    }
    if (obj.times != -1)
    {
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.times, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Restores whatever subset of fields arrived. Because Write omits -1 values, any omitted member
  /// comes back holding whatever value a new Item has for it.
  /// </summary>
  private static Proto_JavaNet.Item Read(Proto_JavaNet.Item obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      // For list elements this overload is called with null, so a fresh Item is created on the
      // element's first field.
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Item(), reader);
      switch (fieldNum)
      {
        case 1: obj.attrPower = reader.ReadInt32(); break;
        case 2: obj.attrPowerValue = reader.ReadInt32(); break;
        case 3: obj.count = reader.ReadInt32(); break;
        case 4: obj.heroMiniId = reader.ReadInt32(); break;
        case 5: obj.id = reader.ReadInt64(); break;
        case 6: obj.inlayCount = reader.ReadInt32(); break;
        case 7: obj.intensCount = reader.ReadInt32(); break;
        case 8: obj.modelId = reader.ReadInt32(); break;
        case 9: obj.quality = reader.ReadInt32(); break;
        case 10: obj.qualityRandomValue = reader.ReadInt32(); break;
        case 11: obj.qualityRandomValue2 = reader.ReadInt32(); break;
        case 12: obj.status = reader.ReadInt32(); break;
        case 13: obj.times = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Item(), reader);
    return obj;
  }
  /// <summary>
  /// Writes count and then itemID, both on every call. For example, count 2 and itemID 10 encode as
  /// the bytes 08 02 10 0A.
  /// </summary>
  private static void Write(Proto_JavaNet.ItemCount obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.ItemCount))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.ItemCount), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.count, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemID, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads count and itemID, leaving a missing one at its starting value.
  /// </summary>
  private static Proto_JavaNet.ItemCount Read(Proto_JavaNet.ItemCount obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ItemCount(), reader);
      switch (fieldNum)
      {
        case 1: obj.count = reader.ReadInt32(); break;
        case 2: obj.itemID = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ItemCount(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the base sub-message, the content text, five reward integers and every attached
  /// MailItem, in field order. base and content are optional, the integers are always written, and
  /// an empty items list adds nothing.
  /// </summary>
  private static void Write(Proto_JavaNet.Mail obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.Mail))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Mail), obj.GetType());
    // @base is the C# escape for a member named base, which is a reserved keyword. A null base
    // writes no field 1.
    if (obj.@base != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.@base, writer);
      Write(obj.@base, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    if (obj.content != null && obj.content != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(obj.content, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.giveElite, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.giveMoney1, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.giveMoney2, writer);
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.giveMoney3, writer);
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.givePrestige, writer);
    // Each attachment is a separate field-8 entry in its own sub-item, so the reader can append
    // them one at a time in wire order.
    foreach (Proto_JavaNet.MailItem item in obj.items)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Rebuilds a mail from its base block, text, reward counters and attachment list. Fields may
  /// arrive in any order.
  /// </summary>
  private static Proto_JavaNet.Mail Read(Proto_JavaNet.Mail obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Mail(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Merges a repeated field 1 into the existing MailBase rather than replacing it, so
          // members set by an earlier entry survive unless a later entry sets them again.
          obj.@base = Read(obj.@base, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2: obj.content = reader.ReadString(); break;
        case 3: obj.giveElite = reader.ReadInt32(); break;
        case 4: obj.giveMoney1 = reader.ReadInt32(); break;
        case 5: obj.giveMoney2 = reader.ReadInt32(); break;
        case 6: obj.giveMoney3 = reader.ReadInt32(); break;
        case 7: obj.givePrestige = reader.ReadInt32(); break;
        case 8:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Appends to obj.items, so when obj is passed in, the new attachments follow any that
          // are already there.
          obj.items.Add(Read((Proto_JavaNet.MailItem)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Mail(), reader);
    return obj;
  }
  /// <summary>
  /// Writes seven numeric fields on every call, four of them 64-bit (createDate, endDate, id and
  /// senderId), and then senderName and title only when they are non-empty.
  /// </summary>
  private static void Write(Proto_JavaNet.MailBase obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.MailBase))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.MailBase), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.appendixStatus, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.createDate, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.endDate, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.id, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.mailStatus, writer);
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.mailType, writer);
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.senderId, writer);
    if (obj.senderName != null && obj.senderName != "")
    {
      ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
      ProtoWriter.WriteString(obj.senderName, writer);
    }
    if (obj.title != null && obj.title != "")
    {
      ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
      ProtoWriter.WriteString(obj.title, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the nine fields in any order. Two date or id fields with equal values are not merged;
  /// each is simply assigned to its own member.
  /// </summary>
  private static Proto_JavaNet.MailBase Read(Proto_JavaNet.MailBase obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MailBase(), reader);
      switch (fieldNum)
      {
        case 1: obj.appendixStatus = reader.ReadInt32(); break;
        case 2: obj.createDate = reader.ReadInt64(); break;
        case 3: obj.endDate = reader.ReadInt64(); break;
        case 4: obj.id = reader.ReadInt64(); break;
        case 5: obj.mailStatus = reader.ReadInt32(); break;
        case 6: obj.mailType = reader.ReadInt32(); break;
        case 7: obj.senderId = reader.ReadInt64(); break;
        case 8: obj.senderName = reader.ReadString(); break;
        case 9: obj.title = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MailBase(), reader);
    return obj;
  }
  /// <summary>
  /// itemCount and itemModelId are both written on every call, so even an all-zero attachment costs
  /// four bytes: 08 00 10 00.
  /// </summary>
  private static void Write(Proto_JavaNet.MailItem obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.MailItem))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.MailItem), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemCount, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemModelId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the two counters of one attachment; a missing field keeps its starting value.
  /// </summary>
  private static Proto_JavaNet.MailItem Read(Proto_JavaNet.MailItem obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MailItem(), reader);
      switch (fieldNum)
      {
        case 1: obj.itemCount = reader.ReadInt32(); break;
        case 2: obj.itemModelId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MailItem(), reader);
    return obj;
  }
  /// <summary>
  /// Writes three counters on every call. For example, numAll 12, numNew 3 and type 1 encode as 08
  /// 0C 10 03 18 01.
  /// </summary>
  private static void Write(Proto_JavaNet.MailNum obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.MailNum))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.MailNum), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.numAll, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.numNew, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads numAll, numNew and type; within a list, each element gets its own instance through a
  /// null obj.
  /// </summary>
  private static Proto_JavaNet.MailNum Read(Proto_JavaNet.MailNum obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MailNum(), reader);
      switch (fieldNum)
      {
        case 1: obj.numAll = reader.ReadInt32(); break;
        case 2: obj.numNew = reader.ReadInt32(); break;
        case 3: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MailNum(), reader);
    return obj;
  }
  /// <summary>
  /// Has no known fields, so a point of this type carries only the extension data it was read with.
  /// </summary>
  private static void Write(Proto_JavaNet.MapPoint obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.MapPoint))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.MapPoint), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every incoming field becomes extension data, so its content survives a read-then-write round
  /// trip.
  /// </summary>
  private static Proto_JavaNet.MapPoint Read(Proto_JavaNet.MapPoint obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MapPoint(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MapPoint(), reader);
    return obj;
  }
  private static void Write(Proto_JavaNet.MapPoint.Type obj, ProtoWriter writer)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (obj)
    {
      default: ProtoWriter.ThrowEnumException(writer, obj); break;
    }
  }
  private static Proto_JavaNet.MapPoint.Type Read(Proto_JavaNet.MapPoint.Type obj, ProtoReader reader)
  {
    int num = reader.ReadInt32();
    switch (num)
    {
      default:
        reader.ThrowEnumException(typeof(Proto_JavaNet.MapPoint.Type), num);
        return default(Proto_JavaNet.MapPoint.Type);
    }
  }
  /// <summary>
  /// Field-less message; only the extension data is written.
  /// </summary>
  private static void Write(Proto_JavaNet.MessageBoxSenderPlayer obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.MessageBoxSenderPlayer))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.MessageBoxSenderPlayer), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.MessageBoxSenderPlayer Read(Proto_JavaNet.MessageBoxSenderPlayer obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MessageBoxSenderPlayer(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.MessageBoxSenderPlayer(), reader);
    return obj;
  }
  /// <summary>
  /// Writes count, itemModelId and money1 on every call, as fields 1 to 3 in that order.
  /// </summary>
  private static void Write(Proto_JavaNet.OrderSubmit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.OrderSubmit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.OrderSubmit), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.count, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemModelId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money1, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the three order-request fields; any other field is preserved as extension data.
  /// </summary>
  private static Proto_JavaNet.OrderSubmit Read(Proto_JavaNet.OrderSubmit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.OrderSubmit(), reader);
      switch (fieldNum)
      {
        case 1: obj.count = reader.ReadInt32(); break;
        case 2: obj.itemModelId = reader.ReadInt32(); break;
        case 3: obj.money1 = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.OrderSubmit(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; the output is empty apart from extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.OutpostHero obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.OutpostHero))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.OutpostHero), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.OutpostHero Read(Proto_JavaNet.OutpostHero obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.OutpostHero(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.OutpostHero(), reader);
    return obj;
  }
  /// <summary>
  /// hp is written before partId because output follows field numbers, not meaning. A reader
  /// accepts the fields in either order, since it dispatches on each header.
  /// </summary>
  private static void Write(Proto_JavaNet.PartObj obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.PartObj))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.PartObj), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.hp, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.partId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads hp and partId; a repeated field keeps its last value.
  /// </summary>
  private static Proto_JavaNet.PartObj Read(Proto_JavaNet.PartObj obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.PartObj(), reader);
      switch (fieldNum)
      {
        case 1: obj.hp = reader.ReadInt32(); break;
        case 2: obj.partId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.PartObj(), reader);
    return obj;
  }
  /// <summary>
  /// Writes x and y as int32 varints. A negative coordinate such as -1 takes ten bytes, so the
  /// point (-1, 0) encodes to 13 bytes in all.
  /// </summary>
  private static void Write(Proto_JavaNet.Point obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.Point))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Point), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.x, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.y, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Serves both single points and list elements. When it is given an existing Point, the fields
  /// that arrive overwrite its members and the rest stay as they were.
  /// </summary>
  private static Proto_JavaNet.Point Read(Proto_JavaNet.Point obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Point(), reader);
      switch (fieldNum)
      {
        case 1: obj.x = reader.ReadInt32(); break;
        case 2: obj.y = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Point(), reader);
    return obj;
  }
  /// <summary>
  /// Writes five numeric fields on every call and ownerName only when it is non-empty. orderId is
  /// the only 64-bit field.
  /// </summary>
  private static void Write(Proto_JavaNet.PurchaseOrder obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.PurchaseOrder))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.PurchaseOrder), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.count, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemModelId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money1, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.orderId, writer);
    if (obj.ownerName != null && obj.ownerName != "")
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(obj.ownerName, writer);
    }
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.times, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads all six order fields; field 5 is absent when the writer had a null or empty ownerName.
  /// </summary>
  private static Proto_JavaNet.PurchaseOrder Read(Proto_JavaNet.PurchaseOrder obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.PurchaseOrder(), reader);
      switch (fieldNum)
      {
        case 1: obj.count = reader.ReadInt32(); break;
        case 2: obj.itemModelId = reader.ReadInt32(); break;
        case 3: obj.money1 = reader.ReadInt32(); break;
        case 4: obj.orderId = reader.ReadInt64(); break;
        case 5: obj.ownerName = reader.ReadString(); break;
        case 6: obj.times = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.PurchaseOrder(), reader);
    return obj;
  }
  /// <summary>
  /// Writes rankId, scores, name when non-empty, level, and then the 64-bit playerId. The elements
  /// of both ranking lists in S2CEnterColiseumRank are written through this overload.
  /// </summary>
  private static void Write(Proto_JavaNet.RankInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.RankInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.RankInfo), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.rankId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.scores, writer);
    if (obj.name != null && obj.name != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(obj.name, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.level, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads target and attacker as nested messages, merging into any instances already there, along
  /// with several scalar fields.
  /// </summary>
  private static Proto_JavaNet.S2CBuff Read(Proto_JavaNet.S2CBuff obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CBuff(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.target = Read(obj.target, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2: obj.buffType = reader.ReadInt32(); break;
        case 3: obj.duration = reader.ReadInt32(); break;
        case 4: obj.speed = reader.ReadInt32(); break;
        // Field 5 is read without a sub-item. The current field goes straight to the Read overload
        // that matches stiffType's type, just as the enum readers in this class take a bare
        // varint.
        case 5: obj.stiffType = Read(obj.stiffType, reader); break;
        case 6:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.attacker = Read(obj.attacker, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CBuff(), reader);
    return obj;
  }
  /// <summary>
  /// Writes bulletIndex and emitterId first, then one field-3 sub-item per FightViewObj, then
  /// mouthId. The list sits between the scalars because the output follows field numbers.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBulletHitNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CBulletHitNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBulletHitNotify), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.bulletIndex, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.emitterId, writer);
    foreach (Proto_JavaNet.FightViewObj item in obj.fightViewObjs)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.mouthId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Rebuilds a hit notice. Each field-3 entry adds one FightViewObj in wire order, and the scalars
  /// may arrive before, between or after the list entries.
  /// </summary>
  private static Proto_JavaNet.S2CBulletHitNotify Read(Proto_JavaNet.S2CBulletHitNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CBulletHitNotify(), reader);
      switch (fieldNum)
      {
        case 1: obj.bulletIndex = reader.ReadInt32(); break;
        case 2: obj.emitterId = reader.ReadInt32(); break;
        case 3:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.fightViewObjs.Add(Read((Proto_JavaNet.FightViewObj)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 4: obj.mouthId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CBulletHitNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each ChatMsgInfo in charMsgInfo as its own field-1 sub-item through the ChatMsgInfo
  /// overload. An empty list yields a message that holds only extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CChatCommonMsg obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CChatCommonMsg))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CChatCommonMsg), obj.GetType());
    foreach (Proto_JavaNet.ChatMsgInfo item in obj.charMsgInfo)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field-1 block becomes a new ChatMsgInfo appended to charMsgInfo, keeping the order in
  /// which the entries were sent.
  /// </summary>
  private static Proto_JavaNet.S2CChatCommonMsg Read(Proto_JavaNet.S2CChatCommonMsg obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CChatCommonMsg(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.charMsgInfo.Add(Read((Proto_JavaNet.ChatMsgInfo)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CChatCommonMsg(), reader);
    return obj;
  }
  /// <summary>
  /// Carries a single counter, chatCount, which is always written.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CChatResultMsg obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CChatResultMsg))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CChatResultMsg), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.chatCount, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CChatResultMsg Read(Proto_JavaNet.S2CChatResultMsg obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CChatResultMsg(), reader);
      switch (fieldNum)
      {
        case 1: obj.chatCount = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CChatResultMsg(), reader);
    return obj;
  }
  /// <summary>
  /// Writes guildId as the 64-bit field 1 and roleNum as field 2; both are always present in the
  /// output.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CCheckLogin obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CCheckLogin))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CCheckLogin), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.guildId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.roleNum, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads guildId and roleNum. A stream without them leaves the values the new instance started
  /// with.
  /// </summary>
  private static Proto_JavaNet.S2CCheckLogin Read(Proto_JavaNet.S2CCheckLogin obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCheckLogin(), reader);
      switch (fieldNum)
      {
        case 1: obj.guildId = reader.ReadInt64(); break;
        case 2: obj.roleNum = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCheckLogin(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the elements of lines as repeated field-1 sub-items through the SceneLine overload.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CCityLineList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CCityLineList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CCityLineList), obj.GetType());
    foreach (Proto_JavaNet.SceneLine item in obj.lines)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Appends one SceneLine for each field-1 block, so lines keeps the order in which the lines were
  /// sent.
  /// </summary>
  private static Proto_JavaNet.S2CCityLineList Read(Proto_JavaNet.S2CCityLineList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCityLineList(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.lines.Add(Read((Proto_JavaNet.SceneLine)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCityLineList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes cmdCode and result as raw int32 values on every call, and resultInfo only when it is
  /// non-empty. cmdCode goes through WriteInt32 directly, so the CMD enum table is not applied to
  /// it.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CCommontMsg obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CCommontMsg))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CCommontMsg), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.cmdCode, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.result, writer);
    if (obj.resultInfo != null && obj.resultInfo != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(obj.resultInfo, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the three fields of a generic result message; an absent resultInfo keeps its starting
  /// value.
  /// </summary>
  private static Proto_JavaNet.S2CCommontMsg Read(Proto_JavaNet.S2CCommontMsg obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCommontMsg(), reader);
      switch (fieldNum)
      {
        case 1: obj.cmdCode = reader.ReadInt32(); break;
        case 2: obj.result = reader.ReadInt32(); break;
        case 3: obj.resultInfo = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCommontMsg(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less message; only extension data is written.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CCountryCandiatesInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CCountryCandiatesInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CCountryCandiatesInfo), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CCountryCandiatesInfo Read(Proto_JavaNet.S2CCountryCandiatesInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryCandiatesInfo(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryCandiatesInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Holds one optional nested message; a null countryInfo writes no known bytes at all.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CCountryInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CCountryInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CCountryInfo), obj.GetType());
    if (obj.countryInfo != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.countryInfo, writer);
      Write(obj.countryInfo, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Merges repeated field-1 blocks into the same countryInfo instance.
  /// </summary>
  private static Proto_JavaNet.S2CCountryInfo Read(Proto_JavaNet.S2CCountryInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryInfo(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.countryInfo = Read(obj.countryInfo, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Writes contryMember as a nested field-1 message only when it is non-null.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CCountryMemberInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CCountryMemberInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CCountryMemberInfo), obj.GetType());
    if (obj.contryMember != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.contryMember, writer);
      Write(obj.contryMember, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads contryMember, passing its current value so that repeated blocks combine.
  /// </summary>
  private static Proto_JavaNet.S2CCountryMemberInfo Read(Proto_JavaNet.S2CCountryMemberInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryMemberInfo(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.contryMember = Read(obj.contryMember, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryMemberInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; its body is empty unless extension data is present.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CCountryMission obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CCountryMission))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CCountryMission), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CCountryMission Read(Proto_JavaNet.S2CCountryMission obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryMission(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CCountryMission(), reader);
    return obj;
  }
  /// <summary>
  /// Writes playerId as the 64-bit field 1, on every call.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CDataSender obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CDataSender))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CDataSender), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CDataSender Read(Proto_JavaNet.S2CDataSender obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CDataSender(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CDataSender(), reader);
    return obj;
  }
  /// <summary>
  /// Writes battleData as a nested field-1 message only when it is set.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CEnterBattleNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CEnterBattleNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CEnterBattleNotify), obj.GetType());
    if (obj.battleData != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.battleData, writer);
      Write(obj.battleData, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads battleData; an empty body returns an instance whose battleData has not been touched.
  /// </summary>
  private static Proto_JavaNet.S2CEnterBattleNotify Read(Proto_JavaNet.S2CEnterBattleNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterBattleNotify(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.battleData = Read(obj.battleData, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterBattleNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Writes seven scalars, all on every call. isOpen goes out as the varint 0 or 1, and time is the
  /// only 64-bit field. For example, isOpen true gives the bytes 0x20 0x01.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CEnterColiseum obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CEnterColiseum))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CEnterColiseum), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.coliseumScores, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.highRank, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isOpen, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pkCount, writer);
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.rank, writer);
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.time, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the seven scalars in any order; a repeated field keeps the last value read.
  /// </summary>
  private static Proto_JavaNet.S2CEnterColiseum Read(Proto_JavaNet.S2CEnterColiseum obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterColiseum(), reader);
      switch (fieldNum)
      {
        case 1: obj.coliseumScores = reader.ReadInt32(); break;
        case 2: obj.heroId = reader.ReadInt32(); break;
        case 3: obj.highRank = reader.ReadInt32(); break;
        case 4: obj.isOpen = reader.ReadBoolean(); break;
        case 5: obj.pkCount = reader.ReadInt32(); break;
        case 6: obj.rank = reader.ReadInt32(); break;
        case 7: obj.time = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterColiseum(), reader);
    return obj;
  }
  /// <summary>
  /// Both lists hold RankInfo but are kept apart by field number: nearRank is field 1 and top20 is
  /// field 2. All nearRank entries are written before any top20 entry.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CEnterColiseumRank obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CEnterColiseumRank))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CEnterColiseumRank), obj.GetType());
    foreach (Proto_JavaNet.RankInfo item in obj.nearRank)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    foreach (Proto_JavaNet.RankInfo item in obj.top20)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Entries of the two lists may arrive interleaved, and each one still lands in the list named by
  /// its own field number.
  /// </summary>
  private static Proto_JavaNet.S2CEnterColiseumRank Read(Proto_JavaNet.S2CEnterColiseumRank obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterColiseumRank(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.nearRank.Add(Read((Proto_JavaNet.RankInfo)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.top20.Add(Read((Proto_JavaNet.RankInfo)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterColiseumRank(), reader);
    return obj;
  }
  /// <summary>
  /// Writes recruitIds and recruitSoulIds unpacked, with one header per value. For example,
  /// recruitIds [4, 9] becomes 18 04 18 09.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CEnterExchangeSoul obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CEnterExchangeSoul))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CEnterExchangeSoul), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.overTime, writer);
    foreach (int item in obj.recruitIds)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(item, writer);
    }
    foreach (int item in obj.recruitSoulIds)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CEnterExchangeSoul Read(Proto_JavaNet.S2CEnterExchangeSoul obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterExchangeSoul(), reader);
      switch (fieldNum)
      {
        case 1: obj.money = reader.ReadInt32(); break;
        case 2: obj.overTime = reader.ReadInt64(); break;
        case 3:
          // Accepts both encodings of a repeated int32. A length-delimited block means packed
          // values, which are read one by one until the block is used up, while a plain varint
          // header carries a single value. For example, packed 4 and 9 arrive as 1A 02 04 09.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.recruitIds.Add(reader.ReadInt32());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.recruitIds.Add(reader.ReadInt32());
          break;
        case 4:
          // recruitSoulIds under field 4 gets the same two-way handling, so a sender may pack one
          // list and not the other.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.recruitSoulIds.Add(reader.ReadInt32());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.recruitSoulIds.Add(reader.ReadInt32());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterExchangeSoul(), reader);
    return obj;
  }
  /// <summary>
  /// Writes heroHp entries as sub-items, heroIds as unpacked varints, huntingPointInfo when it is
  /// set, then resetTime and taskNum on every call.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CEnterHunting obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CEnterHunting))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CEnterHunting), obj.GetType());
    foreach (Proto_JavaNet.HeroHp item in obj.heroHp)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // Each hero id gets its own field-2 header; an empty heroIds list writes nothing for field 2.
    foreach (int item in obj.heroIds)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(item, writer);
    }
    if (obj.huntingPointInfo != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token3 = ProtoWriter.StartSubItem(obj.huntingPointInfo, writer);
      Write(obj.huntingPointInfo, writer);
      ProtoWriter.EndSubItem(token3, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.resetTime, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.taskNum, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Rebuilds the hunting state. Lists grow in wire order, and huntingPointInfo merges across
  /// repeated blocks.
  /// </summary>
  private static Proto_JavaNet.S2CEnterHunting Read(Proto_JavaNet.S2CEnterHunting obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterHunting(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.heroHp.Add(Read((Proto_JavaNet.HeroHp)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2:
          // Accepts heroIds packed in one block or as separate varint entries, and may mix both
          // forms within one message.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.heroIds.Add(reader.ReadInt32());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.heroIds.Add(reader.ReadInt32());
          break;
        case 3:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.huntingPointInfo = Read(obj.huntingPointInfo, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 4: obj.resetTime = reader.ReadInt32(); break;
        case 5: obj.taskNum = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterHunting(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the map payload data as nested field 1 only when it is non-null.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CEnterMap obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CEnterMap))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CEnterMap), obj.GetType());
    if (obj.data != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.data, writer);
      Write(obj.data, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Merges repeated field-1 blocks into the existing data object.
  /// </summary>
  private static Proto_JavaNet.S2CEnterMap Read(Proto_JavaNet.S2CEnterMap obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterMap(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.data = Read(obj.data, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CEnterMap(), reader);
    return obj;
  }
  /// <summary>
  /// Writes freeCount and freeTime as fields 1 and 2 on every call; S2CRandomRecruit begins with
  /// the same two fields.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CEnterRandomRecruit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CEnterRandomRecruit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CEnterRandomRecruit), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.freeCount, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.freeTime, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads a single nested skill under field 1, merging it into any existing value.
  /// </summary>
  private static Proto_JavaNet.S2CGuildSkillUpdate Read(Proto_JavaNet.S2CGuildSkillUpdate obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CGuildSkillUpdate(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.skill = Read(obj.skill, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CGuildSkillUpdate(), reader);
    return obj;
  }
  /// <summary>
  /// Writes guild as an optional nested field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CGuildUPdateNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CGuildUPdateNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGuildUPdateNotify), obj.GetType());
    if (obj.guild != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.guild, writer);
      Write(obj.guild, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads guild; a missing field 1 leaves guild as the new instance had it.
  /// </summary>
  private static Proto_JavaNet.S2CGuildUPdateNotify Read(Proto_JavaNet.S2CGuildUPdateNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CGuildUPdateNotify(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.guild = Read(obj.guild, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CGuildUPdateNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; writes extension data only.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHeroAdvanced obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHeroAdvanced))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHeroAdvanced), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CHeroAdvanced Read(Proto_JavaNet.S2CHeroAdvanced obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroAdvanced(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroAdvanced(), reader);
    return obj;
  }
  /// <summary>
  /// Writes hero as an optional nested field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHeroInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHeroInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHeroInfo), obj.GetType());
    if (obj.hero != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.hero, writer);
      Write(obj.hero, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Passes the current hero so that repeated blocks merge into one instance.
  /// </summary>
  private static Proto_JavaNet.S2CHeroInfo Read(Proto_JavaNet.S2CHeroInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroInfo(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.hero = Read(obj.hero, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less message; any fields it receives are kept as extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHeroInfoFind obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHeroInfoFind))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHeroInfoFind), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CHeroInfoFind Read(Proto_JavaNet.S2CHeroInfoFind obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroInfoFind(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroInfoFind(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; known output is empty.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHeroList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHeroList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHeroList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CHeroList Read(Proto_JavaNet.S2CHeroList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each HeroSkill in skills as a field-1 sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHeroSkillReset obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHeroSkillReset))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHeroSkillReset), obj.GetType());
    foreach (Proto_JavaNet.HeroSkill item in obj.skills)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Appends a fresh HeroSkill for every field-1 block.
  /// </summary>
  private static Proto_JavaNet.S2CHeroSkillReset Read(Proto_JavaNet.S2CHeroSkillReset obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroSkillReset(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.skills.Add(Read((Proto_JavaNet.HeroSkill)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroSkillReset(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the single optional skill as nested field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHeroSkillUpdate obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHeroSkillUpdate))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHeroSkillUpdate), obj.GetType());
    if (obj.skill != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.skill, writer);
      Write(obj.skill, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CHeroSkillUpdate Read(Proto_JavaNet.S2CHeroSkillUpdate obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroSkillUpdate(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.skill = Read(obj.skill, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroSkillUpdate(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the updated hero as an optional nested field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHeroUpdate obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHeroUpdate))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHeroUpdate), obj.GetType());
    if (obj.hero != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.hero, writer);
      Write(obj.hero, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CHeroUpdate Read(Proto_JavaNet.S2CHeroUpdate obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroUpdate(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.hero = Read(obj.hero, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHeroUpdate(), reader);
    return obj;
  }
  /// <summary>
  /// Writes isFinish and taskNum on every call. For example, isFinish true with taskNum 3 encodes
  /// as 08 01 10 03.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CHuntUpdate obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CHuntUpdate))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CHuntUpdate), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isFinish, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.taskNum, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CHuntUpdate Read(Proto_JavaNet.S2CHuntUpdate obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHuntUpdate(), reader);
      switch (fieldNum)
      {
        case 1: obj.isFinish = reader.ReadBoolean(); break;
        case 2: obj.taskNum = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CHuntUpdate(), reader);
    return obj;
  }
  /// <summary>
  /// Each element goes through the Item overload, so any member of an element that holds -1 is left
  /// out inside that element's sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CItemAdd obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CItemAdd))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CItemAdd), obj.GetType());
    foreach (Proto_JavaNet.Item item in obj.items)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Adds a new Item for each field-1 block in the order sent.
  /// </summary>
  private static Proto_JavaNet.S2CItemAdd Read(Proto_JavaNet.S2CItemAdd obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemAdd(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.items.Add(Read((Proto_JavaNet.Item)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemAdd(), reader);
    return obj;
  }
  /// <summary>
  /// Writes deleteIds as unpacked 64-bit varints, one field-1 header per id.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CItemDelete obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CItemDelete))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CItemDelete), obj.GetType());
    foreach (long item in obj.deleteIds)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CItemDelete Read(Proto_JavaNet.S2CItemDelete obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemDelete(), reader);
      switch (fieldNum)
      {
        case 1:
          // Takes packed or unpacked 64-bit ids; a packed block is drained with HasSubValue until
          // it is used up.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.deleteIds.Add(reader.ReadInt64());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.deleteIds.Add(reader.ReadInt64());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemDelete(), reader);
    return obj;
  }
  /// <summary>
  /// Writes isSuccess and the 64-bit itemId, both on every call.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CItemInlay obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CItemInlay))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CItemInlay), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isSuccess, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CItemInlay Read(Proto_JavaNet.S2CItemInlay obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemInlay(), reader);
      switch (fieldNum)
      {
        case 1: obj.isSuccess = reader.ReadBoolean(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemInlay(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the full item list, one field-1 sub-item per Item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CItemList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CItemList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CItemList), obj.GetType());
    foreach (Proto_JavaNet.Item item in obj.items)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CItemList Read(Proto_JavaNet.S2CItemList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemList(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.items.Add(Read((Proto_JavaNet.Item)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes isToMaxLevel on every call, then each itemId value under its own field-2 header.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CItemStrengthen obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CItemStrengthen))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CItemStrengthen), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isToMaxLevel, writer);
    foreach (long item in obj.itemId)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CItemStrengthen Read(Proto_JavaNet.S2CItemStrengthen obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemStrengthen(), reader);
      switch (fieldNum)
      {
        case 1: obj.isToMaxLevel = reader.ReadBoolean(); break;
        case 2:
          // Accepts itemId packed or unpacked, in the same way as the other repeated integer
          // fields in this class.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.itemId.Add(reader.ReadInt64());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.itemId.Add(reader.ReadInt64());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemStrengthen(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the changed items, one field-1 sub-item per Item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CItemUpdate obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CItemUpdate))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CItemUpdate), obj.GetType());
    foreach (Proto_JavaNet.Item item in obj.items)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CItemUpdate Read(Proto_JavaNet.S2CItemUpdate obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemUpdate(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.items.Add(Read((Proto_JavaNet.Item)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CItemUpdate(), reader);
    return obj;
  }
  /// <summary>
  /// Writes token only when it is non-empty, so an empty token yields a body with no known fields.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CLogin obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CLogin))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CLogin), obj.GetType());
    if (obj.token != null && obj.token != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CLogin Read(Proto_JavaNet.S2CLogin obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CLogin(), reader);
      switch (fieldNum)
      {
        case 1: obj.token = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CLogin(), reader);
    return obj;
  }
  /// <summary>
  /// Writes allItemCount, then three lists (hero bases, equipped items and heroes) as sub-items,
  /// the optional guild, sceneType, and finally the skills list, in field order 1 to 7.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CLoginNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CLoginNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CLoginNotify), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.allItemCount, writer);
    foreach (Proto_JavaNet.HeroBase item in obj.allNotFigthHeroBases)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    foreach (Proto_JavaNet.Item item in obj.equipItems)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    foreach (Proto_JavaNet.Hero item in obj.figthHeros)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.guild != null)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      SubItemToken token5 = ProtoWriter.StartSubItem(obj.guild, writer);
      Write(obj.guild, writer);
      ProtoWriter.EndSubItem(token5, writer);
    }
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.sceneType, writer);
    foreach (Proto_JavaNet.GuildSkill item in obj.skills)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Rebuilds the login snapshot. The four lists are appended in wire order and guild is merged, so
  /// a passed-in obj keeps the entries it already held.
  /// </summary>
  private static Proto_JavaNet.S2CLoginNotify Read(Proto_JavaNet.S2CLoginNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CLoginNotify(), reader);
      switch (fieldNum)
      {
        case 1: obj.allItemCount = reader.ReadInt32(); break;
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.allNotFigthHeroBases.Add(Read((Proto_JavaNet.HeroBase)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 3:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.equipItems.Add(Read((Proto_JavaNet.Item)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 4:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.figthHeros.Add(Read((Proto_JavaNet.Hero)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 5:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.guild = Read(obj.guild, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 6: obj.sceneType = reader.ReadInt32(); break;
        case 7:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.skills.Add(Read((Proto_JavaNet.GuildSkill)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CLoginNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Writes area as an optional nested field 1, then maxServerId on every call.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CLoginServerCheck obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CLoginServerCheck))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CLoginServerCheck), obj.GetType());
    if (obj.area != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.area, writer);
      Write(obj.area, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.maxServerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CLoginServerCheck Read(Proto_JavaNet.S2CLoginServerCheck obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CLoginServerCheck(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.area = Read(obj.area, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2: obj.maxServerId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CLoginServerCheck(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each MailNum in nums as a field-1 sub-item through the MailNum overload.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMailGetNum obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMailGetNum))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMailGetNum), obj.GetType());
    foreach (Proto_JavaNet.MailNum item in obj.nums)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CMailGetNum Read(Proto_JavaNet.S2CMailGetNum obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMailGetNum(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.nums.Add(Read((Proto_JavaNet.MailNum)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMailGetNum(), reader);
    return obj;
  }
  /// <summary>
  /// Writes allCount, one MailBase summary per field-2 sub-item, then newCount. Both counters are
  /// always written, even when mails is empty.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMailList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMailList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMailList), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.allCount, writer);
    foreach (Proto_JavaNet.MailBase item in obj.mails)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.newCount, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the two counters and appends each MailBase in wire order.
  /// </summary>
  private static Proto_JavaNet.S2CMailList Read(Proto_JavaNet.S2CMailList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMailList(), reader);
      switch (fieldNum)
      {
        case 1: obj.allCount = reader.ReadInt32(); break;
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.mails.Add(Read((Proto_JavaNet.MailBase)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 3: obj.newCount = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMailList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each ScenePlayer in players as a field-1 sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMapNoticePlayerChange obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMapNoticePlayerChange))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMapNoticePlayerChange), obj.GetType());
    foreach (Proto_JavaNet.ScenePlayer item in obj.players)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CMapNoticePlayerChange Read(Proto_JavaNet.S2CMapNoticePlayerChange obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMapNoticePlayerChange(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.players.Add(Read((Proto_JavaNet.ScenePlayer)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMapNoticePlayerChange(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the arriving player as an optional nested field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMapNoticePlayerIn obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMapNoticePlayerIn))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMapNoticePlayerIn), obj.GetType());
    if (obj.player != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.player, writer);
      Write(obj.player, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CMapNoticePlayerIn Read(Proto_JavaNet.S2CMapNoticePlayerIn obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMapNoticePlayerIn(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.player = Read(obj.player, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMapNoticePlayerIn(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the leaving player's 64-bit playerId as field 1, on every call.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMapNoticePlayerOut obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMapNoticePlayerOut))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMapNoticePlayerOut), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CMapNoticePlayerOut Read(Proto_JavaNet.S2CMapNoticePlayerOut obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMapNoticePlayerOut(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMapNoticePlayerOut(), reader);
    return obj;
  }
  /// <summary>
  /// Writes content only when it is non-empty, id on every call, and every entry of options. The
  /// options are not filtered, so an empty option still appears as a zero-length field 3 and keeps
  /// its position in the list.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMessageBox obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMessageBox))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMessageBox), obj.GetType());
    if (obj.content != null && obj.content != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.content, writer);
    }
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.id, writer);
    foreach (string item in obj.options)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CMessageBox Read(Proto_JavaNet.S2CMessageBox obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMessageBox(), reader);
      switch (fieldNum)
      {
        case 1: obj.content = reader.ReadString(); break;
        case 2: obj.id = reader.ReadInt32(); break;
        // Each field-3 string is appended, which restores options in the order they were sent.
        case 3: obj.options.Add(reader.ReadString()); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMessageBox(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; only extension data is written.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMessageBoxReply obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMessageBoxReply))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMessageBoxReply), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CMessageBoxReply Read(Proto_JavaNet.S2CMessageBoxReply obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMessageBoxReply(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMessageBoxReply(), reader);
    return obj;
  }
  /// <summary>
  /// Writes target as an optional nested field 1, then each Point of way as a field-2 sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMoveNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMoveNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMoveNotify), obj.GetType());
    if (obj.target != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.target, writer);
      Write(obj.target, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    foreach (Proto_JavaNet.Point item in obj.way)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CMoveNotify Read(Proto_JavaNet.S2CMoveNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMoveNotify(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.target = Read(obj.target, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Appends each waypoint as a new Point, so the path keeps the order in which it was
          // sent.
          obj.way.Add(Read((Proto_JavaNet.Point)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMoveNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Writes point and target as two optional nested messages, each one skipped when it is null.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CMoveStopNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CMoveStopNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CMoveStopNotify), obj.GetType());
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    if (obj.target != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token2 = ProtoWriter.StartSubItem(obj.target, writer);
      Write(obj.target, writer);
      ProtoWriter.EndSubItem(token2, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads both nested messages, merging each into its existing instance when a field repeats.
  /// </summary>
  private static Proto_JavaNet.S2CMoveStopNotify Read(Proto_JavaNet.S2CMoveStopNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMoveStopNotify(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.target = Read(obj.target, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CMoveStopNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each FightObj as a field-1 sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CNewEnterNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CNewEnterNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CNewEnterNotify), obj.GetType());
    foreach (Proto_JavaNet.FightObj item in obj.fightObjs)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CNewEnterNotify Read(Proto_JavaNet.S2CNewEnterNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewEnterNotify(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.fightObjs.Add(Read((Proto_JavaNet.FightObj)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewEnterNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Writes hero when it is set and info when it is non-empty; both fields may be absent.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CNewHeroGet obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CNewHeroGet))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CNewHeroGet), obj.GetType());
    if (obj.hero != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.hero, writer);
      Write(obj.hero, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    if (obj.info != null && obj.info != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(obj.info, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CNewHeroGet Read(Proto_JavaNet.S2CNewHeroGet obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewHeroGet(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.hero = Read(obj.hero, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2: obj.info = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewHeroGet(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each of dataIds as its own field-1 varint.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CNewHeroList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CNewHeroList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CNewHeroList), obj.GetType());
    foreach (int item in obj.dataIds)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CNewHeroList Read(Proto_JavaNet.S2CNewHeroList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewHeroList(), reader);
      switch (fieldNum)
      {
        case 1:
          // Reads dataIds packed or unpacked, so either form of sender output decodes to the same
          // list.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.dataIds.Add(reader.ReadInt32());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.dataIds.Add(reader.ReadInt32());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewHeroList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes id on every call and senderName only when it is non-empty.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CNewMailNotice obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CNewMailNotice))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CNewMailNotice), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.id, writer);
    if (obj.senderName != null && obj.senderName != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(obj.senderName, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CNewMailNotice Read(Proto_JavaNet.S2CNewMailNotice obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewMailNotice(), reader);
      switch (fieldNum)
      {
        case 1: obj.id = reader.ReadInt32(); break;
        case 2: obj.senderName = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNewMailNotice(), reader);
    return obj;
  }
  /// <summary>
  /// Writes contentl and title only when they are non-empty, then type on every call.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CNoticeInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CNoticeInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CNoticeInfo), obj.GetType());
    if (obj.contentl != null && obj.contentl != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.contentl, writer);
    }
    if (obj.title != null && obj.title != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(obj.title, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CNoticeInfo Read(Proto_JavaNet.S2CNoticeInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNoticeInfo(), reader);
      switch (fieldNum)
      {
        case 1: obj.contentl = reader.ReadString(); break;
        case 2: obj.title = reader.ReadString(); break;
        case 3: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CNoticeInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each PurchaseOrder in orders as a field-1 sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2COrderMyList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2COrderMyList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2COrderMyList), obj.GetType());
    foreach (Proto_JavaNet.PurchaseOrder item in obj.orders)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2COrderMyList Read(Proto_JavaNet.S2COrderMyList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2COrderMyList(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.orders.Add(Read((Proto_JavaNet.PurchaseOrder)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2COrderMyList(), reader);
    return obj;
  }
  /// <summary>
  /// Uses the same single-list layout as S2COrderMyList, with each PurchaseOrder written under
  /// field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2COrderSubmit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2COrderSubmit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2COrderSubmit), obj.GetType());
    foreach (Proto_JavaNet.PurchaseOrder item in obj.orders)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2COrderSubmit Read(Proto_JavaNet.S2COrderSubmit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2COrderSubmit(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.orders.Add(Read((Proto_JavaNet.PurchaseOrder)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2COrderSubmit(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; its output is only extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.S2COutpostHeroList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2COutpostHeroList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2COutpostHeroList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2COutpostHeroList Read(Proto_JavaNet.S2COutpostHeroList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2COutpostHeroList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2COutpostHeroList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes huntingPointInfo as an optional nested field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CProbeHunting obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CProbeHunting))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CProbeHunting), obj.GetType());
    if (obj.huntingPointInfo != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.huntingPointInfo, writer);
      Write(obj.huntingPointInfo, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CProbeHunting Read(Proto_JavaNet.S2CProbeHunting obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CProbeHunting(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.huntingPointInfo = Read(obj.huntingPointInfo, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CProbeHunting(), reader);
    return obj;
  }
  /// <summary>
  /// Writes freeCount and freeTime on every call, then each GoodsInfo as a field-3 sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CRandomRecruit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CRandomRecruit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CRandomRecruit), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.freeCount, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.freeTime, writer);
    foreach (Proto_JavaNet.GoodsInfo item in obj.goodsInfoList)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CRandomRecruit Read(Proto_JavaNet.S2CRandomRecruit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CRandomRecruit(), reader);
      switch (fieldNum)
      {
        case 1: obj.freeCount = reader.ReadInt32(); break;
        case 2: obj.freeTime = reader.ReadInt32(); break;
        case 3:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.goodsInfoList.Add(Read((Proto_JavaNet.GoodsInfo)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CRandomRecruit(), reader);
    return obj;
  }
  /// <summary>
  /// Writes mail as an optional nested field 1; a null mail yields only extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CReadMail obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CReadMail))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CReadMail), obj.GetType());
    if (obj.mail != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.mail, writer);
      Write(obj.mail, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads mail, passing its current value so that a repeated field 1 merges into the same
  /// instance.
  /// </summary>
  private static Proto_JavaNet.S2CReadMail Read(Proto_JavaNet.S2CReadMail obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CReadMail(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.mail = Read(obj.mail, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CReadMail(), reader);
    return obj;
  }
}
