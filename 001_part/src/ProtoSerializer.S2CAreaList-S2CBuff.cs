/*
 * Converts battle-related protocol messages to and from the protobuf binary format through
 * protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field headers until
 * ReadFieldHeader returns 0 at the end of the message or sub-item, and branches on the field
 * number. It creates the message lazily, registers it with the reader, and stores unknown fields
 * as extension data. Each Write first checks for the exact message type, then emits known fields
 * in field-number order, wrapping nested messages in StartSubItem/EndSubItem. It ends by appending
 * the stored extension data, so unknown fields survive a read-then-write round trip. Nested types
 * are handled by calling the matching Read or Write overload of this class recursively.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using Proto_JavaNet;

public sealed partial class ProtoSerializer : TypeModel {
  /// <summary>
  /// Returns the given S2CAreaList, or a new one, after reading its fields. Field 1 is a repeated
  /// AreaInfo, and any other field number is kept as extension data. A null message is created on
  /// the first field, or after the loop if the input had no fields, so the result is never null.
  /// </summary>
  private static Proto_JavaNet.S2CAreaList Read(Proto_JavaNet.S2CAreaList message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      if (num == 1) {
        if (message == null) {
          Proto_JavaNet.S2CAreaList __object = new Proto_JavaNet.S2CAreaList();
          // NoteObject registers the new instance with the reader as soon as it exists, before any
          // field is read into it.
          ProtoReader.NoteObject((object)__object, reader);
          message = __object;
        }
        List<Proto_JavaNet.AreaInfo> list = message.areas;
        if (list == null) {
          list = new List<Proto_JavaNet.AreaInfo>();
        }
        // The field number is kept so the do/while can consume consecutive entries of the same
        // field in one pass. TryReadFieldHeader only advances when the next header matches;
        // otherwise it leaves that header for the outer loop. Example: headers 1, 1, 1, 7 read
        // three AreaInfo items here, and field 7 goes back to the outer while and into extension
        // data.
        int __fieldNumber = reader.FieldNumber;
        do {
          List<Proto_JavaNet.AreaInfo> __list = list;
          // Each entry is length-delimited. StartSubItem limits the reader to the entry's bytes,
          // and the same token must reach EndSubItem, or the reader's position falls out of step
          // with the enclosing message.
          SubItemToken __token = ProtoReader.StartSubItem(reader);
          // Passing null makes every entry a new AreaInfo instead of merging it into an earlier
          // one.
          Proto_JavaNet.AreaInfo __item = ProtoSerializer.Read((Proto_JavaNet.AreaInfo)null, reader);
          ProtoReader.EndSubItem(__token, reader);
          __list.Add(__item);
        } while (reader.TryReadFieldHeader(__fieldNumber));
      } else {
        if (message == null) {
          Proto_JavaNet.S2CAreaList __object1 = new Proto_JavaNet.S2CAreaList();
          ProtoReader.NoteObject((object)__object1, reader);
          message = __object1;
        }
        // The unknown field's raw bytes are kept on the message, and the Write methods here append
        // them back after the known fields.
        reader.AppendExtensionData((IExtensible)message);
      }
    }
    // Reached only when the input held no fields, so an empty payload yields an empty message.
    if (message == null) {
      Proto_JavaNet.S2CAreaList __object2 = new Proto_JavaNet.S2CAreaList();
      ProtoReader.NoteObject((object)__object2, reader);
      message = __object2;
    }
    return message;
  }

  /// <summary>
  /// The message must be non-null, because GetType on a null reference throws
  /// NullReferenceException. An instance of a derived type is rejected through
  /// ThrowUnexpectedSubtype, since only the declared type's fields are written.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CAttritubeNotify message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CAttritubeNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CAttritubeNotify), ((object) message).GetType());
    List<Proto_JavaNet.FightObj> fightObjs = message.fightObjs;
    // Each FightObj becomes its own field-1 record with wire type String: header byte 0x0A ((1 <<
    // 3) | 2), a length prefix, then the nested bytes. A null or empty list writes nothing, so the
    // reader sees no field 1.
    if (fightObjs != null) foreach (Proto_JavaNet.FightObj fightObj in fightObjs) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // StartSubItem and EndSubItem bracket the nested Write so the writer can fill in the length
      // prefix. The pair must stay matched and in this order.
      var token = ProtoWriter.StartSubItem((object)fightObj, writer);
      ProtoSerializer.Write(fightObj, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // Extension data is written last, after the known fields, so fields this code could not read
    // go out again unchanged.
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Follows the same pattern as the area-list reader. Field 1 is read as repeated FightObj
  /// sub-messages, and every other field number goes to extension data.
  /// </summary>
  private static Proto_JavaNet.S2CAttritubeNotify Read(Proto_JavaNet.S2CAttritubeNotify message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) if (num == 1) {
      if (message == null) {
        Proto_JavaNet.S2CAttritubeNotify __object = new Proto_JavaNet.S2CAttritubeNotify();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      List<Proto_JavaNet.FightObj> list = message.fightObjs;
      if (list == null) {
        list = new List<Proto_JavaNet.FightObj>();
      }
      int __fieldNumber = reader.FieldNumber;
      do {
        List<Proto_JavaNet.FightObj> __list = list;
        SubItemToken __token = ProtoReader.StartSubItem(reader);
        Proto_JavaNet.FightObj __item = ProtoSerializer.Read((Proto_JavaNet.FightObj) null, reader);
        ProtoReader.EndSubItem(__token, reader);
        __list.Add(__item);
      } while (reader.TryReadFieldHeader(__fieldNumber));
    } else {
      if (message == null) {
        Proto_JavaNet.S2CAttritubeNotify __object1 = new Proto_JavaNet.S2CAttritubeNotify();
        ProtoReader.NoteObject((object) __object1, reader);
        message = __object1;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CAttritubeNotify __object2 = new Proto_JavaNet.S2CAttritubeNotify();
      ProtoReader.NoteObject((object) __object2, reader);
      message = __object2;
    }
    return message;
  }
  /// <summary>
  /// Writes the fields in field-number order: the optional creator (1), tableId (2), emitterId (3),
  /// then each emitterCreate entry (4), followed by extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBattleEmitterCreateNotify message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleEmitterCreateNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleEmitterCreateNotify), ((object) message).GetType());
    Proto_JavaNet.Target creator = message.creator;
    // A null creator is left out entirely. A reader of this output then keeps whatever creator its
    // target message already has.
    if (creator != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      var token = ProtoWriter.StartSubItem((object)creator, writer);
      ProtoSerializer.Write(creator, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // tableId and emitterId are written even when zero. Example: tableId 300 writes header 0x10
    // ((2 << 3) | 0) and then the varint bytes 0xAC 0x02, which carry 300 in 7-bit groups, low
    // bits first.
    int tableId = message.tableId;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(tableId, writer);
    int emitterId = message.emitterId;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(emitterId, writer);
    List<Proto_JavaNet.EmitterCreate> emitterCreates = message.emitterCreate;
    if (emitterCreates != null) foreach (Proto_JavaNet.EmitterCreate emitterCreate in emitterCreates) {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      var token = ProtoWriter.StartSubItem((object)emitterCreate, writer);
      ProtoSerializer.Write(emitterCreate, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Reads creator, tableId, emitterId and repeated emitterCreate into the given message or a new
  /// one, and sends unknown fields to extension data.
  /// </summary>
  private static Proto_JavaNet.S2CBattleEmitterCreateNotify Read(Proto_JavaNet.S2CBattleEmitterCreateNotify message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) if (num == 1) {
      if (message == null) {
        Proto_JavaNet.S2CBattleEmitterCreateNotify __object = new Proto_JavaNet.S2CBattleEmitterCreateNotify();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      // The current creator is passed in so that a second field 1 merges into the same Target
      // rather than replacing it, following protobuf's rule for a singular nested message. The
      // result is stored only when it is non-null.
      Proto_JavaNet.Target existing = message.creator;
      SubItemToken __token = ProtoReader.StartSubItem(reader);
      Proto_JavaNet.Target __value = ProtoSerializer.Read(existing, reader);
      ProtoReader.EndSubItem(__token, reader);
      Proto_JavaNet.Target creator = __value;
      if (creator != null) {
        message.creator = creator;
      }
    } else if (num == 2) {
      if (message == null) {
        Proto_JavaNet.S2CBattleEmitterCreateNotify __object12 = new Proto_JavaNet.S2CBattleEmitterCreateNotify();
        ProtoReader.NoteObject((object) __object12, reader);
        message = __object12;
      }
      // A repeated field 2 or 3 simply overwrites the earlier value, so the last occurrence wins.
      int __value1 = reader.ReadInt32();
      message.tableId = __value1;
    } else if (num == 3) {
      if (message == null) {
        Proto_JavaNet.S2CBattleEmitterCreateNotify __object13 = new Proto_JavaNet.S2CBattleEmitterCreateNotify();
        ProtoReader.NoteObject((object) __object13, reader);
        message = __object13;
      }
      int __value2 = reader.ReadInt32();
      message.emitterId = __value2;
    } else if (num == 4) {
      if (message == null) {
        Proto_JavaNet.S2CBattleEmitterCreateNotify __object14 = new Proto_JavaNet.S2CBattleEmitterCreateNotify();
        ProtoReader.NoteObject((object) __object14, reader);
        message = __object14;
      }
      List<Proto_JavaNet.EmitterCreate> list = message.emitterCreate;
      if (list == null) {
        list = new List<Proto_JavaNet.EmitterCreate>();
      }
      // Consecutive field-4 entries are read in one pass. If field-4 entries are split by other
      // fields, the outer loop comes back here for the rest.
      int __fieldNumber = reader.FieldNumber;
      do {
        List<Proto_JavaNet.EmitterCreate> __list = list;
        SubItemToken __token = ProtoReader.StartSubItem(reader);
        Proto_JavaNet.EmitterCreate __item = ProtoSerializer.Read((Proto_JavaNet.EmitterCreate) null, reader);
        ProtoReader.EndSubItem(__token, reader);
        __list.Add(__item);
      } while (reader.TryReadFieldHeader(__fieldNumber));
    } else {
      if (message == null) {
        Proto_JavaNet.S2CBattleEmitterCreateNotify __object15 = new Proto_JavaNet.S2CBattleEmitterCreateNotify();
        ProtoReader.NoteObject((object) __object15, reader);
        message = __object15;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleEmitterCreateNotify __object16 = new Proto_JavaNet.S2CBattleEmitterCreateNotify();
      ProtoReader.NoteObject((object) __object16, reader);
      message = __object16;
    }
    return message;
  }
  /// <summary>
  /// The message has no known fields, so Write only re-emits extension data. A freshly built
  /// instance therefore writes zero bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBattleKickoutNotify message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleKickoutNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleKickoutNotify), ((object) message).GetType());
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Every field header counts as unknown and is stored in extension data. The message is created
  /// on the first header, or after the loop for empty input.
  /// </summary>
  private static Proto_JavaNet.S2CBattleKickoutNotify Read(Proto_JavaNet.S2CBattleKickoutNotify message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      if (message == null) {
        Proto_JavaNet.S2CBattleKickoutNotify __object = new Proto_JavaNet.S2CBattleKickoutNotify();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleKickoutNotify __object1 = new Proto_JavaNet.S2CBattleKickoutNotify();
      ProtoReader.NoteObject((object) __object1, reader);
      message = __object1;
    }
    return message;
  }
  /// <summary>
  /// Follows the same shape as the kick-out writer. Only stored extension data is written, after
  /// the exact-type check.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBattleLeave message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleLeave)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleLeave), ((object) message).GetType());
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Keeps every incoming field as extension data and always returns a non-null message.
  /// </summary>
  private static Proto_JavaNet.S2CBattleLeave Read(Proto_JavaNet.S2CBattleLeave message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      if (message == null) {
        Proto_JavaNet.S2CBattleLeave __object = new Proto_JavaNet.S2CBattleLeave();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleLeave __object1 = new Proto_JavaNet.S2CBattleLeave();
      ProtoReader.NoteObject((object) __object1, reader);
      message = __object1;
    }
    return message;
  }
  private static void Write(Proto_JavaNet.S2CBattleLoadFinishNotify message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleLoadFinishNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleLoadFinishNotify), ((object) message).GetType());
    // Each roleId is written as a separate field-1 varint, never in packed form. Example: [3, 5]
    // writes 0x08 0x03 0x08 0x05.
    List<int> roleIds = message.roleId;
    if (roleIds != null) foreach (int roleId in roleIds) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(roleId, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Reads roleId (field 1) into the message's list and keeps all other fields as extension data.
  /// </summary>
  private static Proto_JavaNet.S2CBattleLoadFinishNotify Read(Proto_JavaNet.S2CBattleLoadFinishNotify message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) if (num == 1) {
      if (message == null) {
        Proto_JavaNet.S2CBattleLoadFinishNotify __object = new Proto_JavaNet.S2CBattleLoadFinishNotify();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      List<int> list = message.roleId;
      if (list == null) {
        list = new List<int>();
      }
      // Both encodings of the repeated int are accepted. In unpacked form, each value has its own
      // Variant header, and the do/while consumes them. In packed form, a single String-typed
      // field 1 carries all the values: StartSubItem bounds that block, and HasSubValue reads
      // until it ends. Example: the packed [3, 5] arrives as 0x0A 0x02 0x03 0x05 and adds 3 and
      // then 5. Several blocks, of either form, all add to the same list.
      if (reader.WireType != WireType.String) {
        int __fieldNumber = reader.FieldNumber;
        do
          list.Add(reader.ReadInt32());
        while (reader.TryReadFieldHeader(__fieldNumber));
      } else {
        SubItemToken __token = ProtoReader.StartSubItem(reader);
        while (ProtoReader.HasSubValue(WireType.Variant, reader))
          list.Add(reader.ReadInt32());
        ProtoReader.EndSubItem(__token, reader);
      }
    } else {
      if (message == null) {
        Proto_JavaNet.S2CBattleLoadFinishNotify __object1 = new Proto_JavaNet.S2CBattleLoadFinishNotify();
        ProtoReader.NoteObject((object) __object1, reader);
        message = __object1;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleLoadFinishNotify __object2 = new Proto_JavaNet.S2CBattleLoadFinishNotify();
      ProtoReader.NoteObject((object) __object2, reader);
      message = __object2;
    }
    return message;
  }
  /// <summary>
  /// Each exit Target is written as a field-1 sub-message with header 0x0A. A null list writes no
  /// entries.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBattleRoleExit message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleRoleExit)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleRoleExit), ((object) message).GetType());
    List<Proto_JavaNet.Target> exitTargets = message.exitTargets;
    if (exitTargets != null) foreach (Proto_JavaNet.Target exitTarget in exitTargets) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      var token = ProtoWriter.StartSubItem((object)exitTarget, writer);
      ProtoSerializer.Write(exitTarget, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Reads repeated Target entries from field 1, each as a new object, and keeps other fields as
  /// extension data.
  /// </summary>
  private static Proto_JavaNet.S2CBattleRoleExit Read(Proto_JavaNet.S2CBattleRoleExit message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) if (num == 1) {
      if (message == null) {
        Proto_JavaNet.S2CBattleRoleExit __object = new Proto_JavaNet.S2CBattleRoleExit();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      List<Proto_JavaNet.Target> list = message.exitTargets;
      if (list == null) {
        list = new List<Proto_JavaNet.Target>();
      }
      int __fieldNumber = reader.FieldNumber;
      do {
        List<Proto_JavaNet.Target> __list = list;
        SubItemToken __token = ProtoReader.StartSubItem(reader);
        Proto_JavaNet.Target __item = ProtoSerializer.Read((Proto_JavaNet.Target) null, reader);
        ProtoReader.EndSubItem(__token, reader);
        __list.Add(__item);
      } while (reader.TryReadFieldHeader(__fieldNumber));
    } else {
      if (message == null) {
        Proto_JavaNet.S2CBattleRoleExit __object1 = new Proto_JavaNet.S2CBattleRoleExit();
        ProtoReader.NoteObject((object) __object1, reader);
        message = __object1;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleRoleExit __object2 = new Proto_JavaNet.S2CBattleRoleExit();
      ProtoReader.NoteObject((object) __object2, reader);
      message = __object2;
    }
    return message;
  }
  /// <summary>
  /// Writes no known fields, only the extension data held by the message.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBattleStartNotify message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleStartNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleStartNotify), ((object) message).GetType());
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Every field is stored as extension data, and a message with no fields still returns a new
  /// instance.
  /// </summary>
  private static Proto_JavaNet.S2CBattleStartNotify Read(Proto_JavaNet.S2CBattleStartNotify message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      if (message == null) {
        Proto_JavaNet.S2CBattleStartNotify __object = new Proto_JavaNet.S2CBattleStartNotify();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleStartNotify __object1 = new Proto_JavaNet.S2CBattleStartNotify();
      ProtoReader.NoteObject((object) __object1, reader);
      message = __object1;
    }
    return message;
  }
  /// <summary>
  /// serverTime goes out as a 64-bit varint under field 1 (header 0x08), and battleLeftTime as a
  /// 32-bit varint under field 2 (header 0x10). Both are written even when zero. Roles then follow
  /// as field-3 sub-messages with header 0x1A ((3 &lt;&lt; 3) | 2).
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBattleSync message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleSync)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleSync), ((object) message).GetType());
    long serverTime = message.serverTime;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(serverTime, writer);
    int battleLeftTime = message.battleLeftTime;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(battleLeftTime, writer);
    List<Proto_JavaNet.FightObj> roles = message.roles;
    if (roles != null) foreach (Proto_JavaNet.FightObj role in roles) {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      var token = ProtoWriter.StartSubItem((object)role, writer);
      ProtoSerializer.Write(role, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Reads serverTime, battleLeftTime and repeated roles into the given or a new message, and keeps
  /// unknown fields as extension data.
  /// </summary>
  private static Proto_JavaNet.S2CBattleSync Read(Proto_JavaNet.S2CBattleSync message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) if (num == 1) {
      if (message == null) {
        Proto_JavaNet.S2CBattleSync __object = new Proto_JavaNet.S2CBattleSync();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      // Field 1 is read with ReadInt64 to match WriteInt64 on the write side, so timestamps beyond
      // the 32-bit range keep their value.
      long __value = reader.ReadInt64();
      message.serverTime = __value;
    } else if (num == 2) {
      if (message == null) {
        Proto_JavaNet.S2CBattleSync __object12 = new Proto_JavaNet.S2CBattleSync();
        ProtoReader.NoteObject((object) __object12, reader);
        message = __object12;
      }
      int __value1 = reader.ReadInt32();
      message.battleLeftTime = __value1;
    } else if (num == 3) {
      if (message == null) {
        Proto_JavaNet.S2CBattleSync __object13 = new Proto_JavaNet.S2CBattleSync();
        ProtoReader.NoteObject((object) __object13, reader);
        message = __object13;
      }
      // Roles read as new FightObj items and are added in wire order. Consecutive field-3 headers
      // are consumed together.
      List<Proto_JavaNet.FightObj> list = message.roles;
      if (list == null) {
        list = new List<Proto_JavaNet.FightObj>();
      }
      int __fieldNumber = reader.FieldNumber;
      do {
        List<Proto_JavaNet.FightObj> __list = list;
        SubItemToken __token = ProtoReader.StartSubItem(reader);
        Proto_JavaNet.FightObj __item = ProtoSerializer.Read((Proto_JavaNet.FightObj) null, reader);
        ProtoReader.EndSubItem(__token, reader);
        __list.Add(__item);
      } while (reader.TryReadFieldHeader(__fieldNumber));
    } else {
      if (message == null) {
        Proto_JavaNet.S2CBattleSync __object14 = new Proto_JavaNet.S2CBattleSync();
        ProtoReader.NoteObject((object) __object14, reader);
        message = __object14;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleSync __object15 = new Proto_JavaNet.S2CBattleSync();
      ProtoReader.NoteObject((object) __object15, reader);
      message = __object15;
    }
    return message;
  }
  /// <summary>
  /// triggleId is always written under field 1, even when zero. Example: 0 writes 0x08 0x00.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBattleTriggle message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBattleTriggle)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBattleTriggle), ((object) message).GetType());
    int triggleId = message.triggleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(triggleId, writer);
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
  /// <summary>
  /// Reads triggleId from field 1, where the last occurrence wins, and stores every other field as
  /// extension data.
  /// </summary>
  private static Proto_JavaNet.S2CBattleTriggle Read(Proto_JavaNet.S2CBattleTriggle message, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) if (num == 1) {
      if (message == null) {
        Proto_JavaNet.S2CBattleTriggle __object = new Proto_JavaNet.S2CBattleTriggle();
        ProtoReader.NoteObject((object) __object, reader);
        message = __object;
      }
      int __value = reader.ReadInt32();
      message.triggleId = __value;
    } else {
      if (message == null) {
        Proto_JavaNet.S2CBattleTriggle __object1 = new Proto_JavaNet.S2CBattleTriggle();
        ProtoReader.NoteObject((object) __object1, reader);
        message = __object1;
      }
      reader.AppendExtensionData((IExtensible) message);
    }
    if (message == null) {
      Proto_JavaNet.S2CBattleTriggle __object2 = new Proto_JavaNet.S2CBattleTriggle();
      ProtoReader.NoteObject((object) __object2, reader);
      message = __object2;
    }
    return message;
  }
  /// <summary>
  /// The known fields go out in order: target (1) when non-null, buffType (2) and duration (3)
  /// always, speed (4) unless it is -1, stiffType (5) unless it is NULL, and attacker (6) when
  /// non-null. Extension data follows them.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CBuff message, ProtoWriter writer) {
    if (((object) message).GetType() != typeof(Proto_JavaNet.S2CBuff)) TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CBuff), ((object) message).GetType());
    Proto_JavaNet.Target target = message.target;
    if (target != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      var token = ProtoWriter.StartSubItem((object)target, writer);
      ProtoSerializer.Write(target, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    int buffType = message.buffType;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(buffType, writer);
    int duration = message.duration;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(duration, writer);
    int speed = message.speed;
    // -1 is treated as the default and skipped, so the output then has no field 4. Example: a
    // speed of 0 writes 0x20 0x00, while a speed of -1 writes nothing.
    if (speed != -1) {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(speed, writer);
    }
    Proto_JavaNet.StiffType stiffType = message.stiffType;
    // The enum is written as a fixed wire number rather than its CLR value: KNOCK_BACK writes 2
    // and KNOCK_BACK_POWER writes 3. A value outside the listed members goes to ThrowEnumException
    // instead of being written.
    if (stiffType != Proto_JavaNet.StiffType.NULL) {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      Proto_JavaNet.StiffType stiff = stiffType;
      if (stiff == Proto_JavaNet.StiffType.NULL) {
        ProtoWriter.WriteInt32(1, writer);
      } else if (stiff == Proto_JavaNet.StiffType.KNOCK_BACK) {
        ProtoWriter.WriteInt32(2, writer);
      } else if (stiff == Proto_JavaNet.StiffType.KNOCK_BACK_POWER) {
        ProtoWriter.WriteInt32(3, writer);
      } else {
        ProtoWriter.ThrowEnumException(writer, (object)stiff);
      }
    }
    // attacker uses field 6 with header 0x32 ((6 << 3) | 2). It is nested like target, and omitted
    // when null.
    Proto_JavaNet.Target attacker = message.attacker;
    if (attacker != null) {
      ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
      var token = ProtoWriter.StartSubItem((object)attacker, writer);
      ProtoSerializer.Write(attacker, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) message, writer);
  }
}
