/*
 * Converts a set of client request messages to and from the protobuf wire format, with one static
 * Read and one Write overload per message type. Each Read loops over field headers until
 * ReadFieldHeader returns zero, assigns known field numbers to the matching member and hands every
 * other field to the object's extension data. Each Write emits the known fields in field-number
 * order and then appends that stored extension data, so unknown fields survive a read followed by
 * a write. Reads create their target lazily, register it with the reader through NoteObject and
 * never return null. The mission type enum is mapped to 0 and 1 by explicit switches, and any
 * other number or enum value throws.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Fills a C2SFindGoods from the reader. When obj is passed in, values are merged into it;
  /// otherwise an instance is created. Fields 1 to 17 each carry one int32, except field 9, which
  /// is a string. A repeated field number overwrites the earlier value, and a field absent from the
  /// stream leaves its member at whatever value the object already had.
  /// </summary>
  private static Proto_JavaNet.C2SFindGoods Read(Proto_JavaNet.C2SFindGoods obj, ProtoReader reader)
  {
    int fieldNum;
    // ReadFieldHeader returns zero at the end of the message, which ends the loop. A positive
    // result is the number of the next field, and the matching case must consume that field's
    // payload.
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          // Each case creates the object only on the first field, so a passed-in obj is kept for
          // merging. NoteObject registers the new instance with the reader before any member is
          // set, so reference tracking sees the same object that is later filled and returned.
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.pageIndex = num;
          break;
        }
        case 2:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.pageSize = num;
          break;
        }
        case 3:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.rank_1 = num;
          break;
        }
        case 4:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.rank_2 = num;
          break;
        }
        case 5:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.rank_3 = num;
          break;
        }
        case 6:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.rank_4 = num;
          break;
        }
        case 7:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.sortType = num;
          break;
        }
        case 8:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.grade = num;
          break;
        }
        case 9:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          string str = reader.ReadString();
          // A null result leaves name unchanged, so an earlier value or the object's initial value
          // stays in place.
          if (str != null) obj.name = str;
          break;
        }
        case 10:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.job = num;
          break;
        }
        case 11:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.fightValueMin = num;
          break;
        }
        case 12:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.fightValueMax = num;
          break;
        }
        case 13:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.allMoneyMin = num;
          break;
        }
        case 14:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.allMoneyMax = num;
          break;
        }
        case 15:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.intensifyMin = num;
          break;
        }
        case 16:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.intensifyMax = num;
          break;
        }
        case 17:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          int num = reader.ReadInt32();
          obj.attrPowerType = num;
          break;
        }
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
          // Any field number other than 1 to 17 is not decoded here. Its raw bytes are stored in
          // obj's extension data, and a later Write of the same object appends them again. For
          // example, a field 20 in the stream is carried along verbatim rather than dropped.
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    // An empty message never enters the loop, so this line is where the instance is made. Zero
    // bytes of input therefore give a fresh C2SFindGoods rather than null.
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoods(), reader);
    return obj;
  }
  /// <summary>
  /// Writes goodsId as field 1, a varint int64, even when it is zero, followed by the stored
  /// unknown fields.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SFindGoodsById obj, ProtoWriter writer)
  {
    // Only the exact type is accepted. A subclass could carry members this method does not write,
    // so it throws instead of emitting a partial message.
    if (obj.GetType() != typeof (Proto_JavaNet.C2SFindGoodsById))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SFindGoodsById), obj.GetType());
    long goodsId = obj.goodsId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(goodsId, writer);
    // Extension data gathered by Read goes after the known field, so a message that is read and
    // written again keeps fields this class does not define.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Uses the same loop as the other readers, with a single int64 field. ReadInt64 matches the
  /// varint int64 that Write emits for field 1.
  /// </summary>
  private static Proto_JavaNet.C2SFindGoodsById Read(Proto_JavaNet.C2SFindGoodsById obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoodsById(), reader);
          long num = reader.ReadInt64();
          obj.goodsId = num;
          break;
        }
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoodsById(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindGoodsById(), reader);
    return obj;
  }
  /// <summary>
  /// Serializes the order search filter in field order 1 to 14. pageIndex and pageSize are always
  /// written. Every other field is left out when it holds its skip value, so for those fields the
  /// reader ends up with its own object's value rather than the sender's.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SFindOrder obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SFindOrder))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SFindOrder), obj.GetType());
    int pageIndex = obj.pageIndex;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(pageIndex, writer);
    int pageSize = obj.pageSize;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(pageSize, writer);
    // The rank filters are skipped when they are zero. For example, rank_1 = 0 and rank_2 = 3
    // emits only field 4 with value 3.
    int rank1 = obj.rank_1;
    if (rank1 != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(rank1, writer);
    }
    int rank2 = obj.rank_2;
    if (rank2 != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(rank2, writer);
    }
    int rank3 = obj.rank_3;
    if (rank3 != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(rank3, writer);
    }
    int rank4 = obj.rank_4;
    if (rank4 != 0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(rank4, writer);
    }
    // From here on, the int filters use -1 as the skip value instead of zero, so a zero is sent.
    // For example, sortType = 0 writes field 7 with value 0, while sortType = -1 writes nothing. A
    // negative int32 written as a varint would take ten bytes.
    int sortType = obj.sortType;
    if (sortType != -1)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(sortType, writer);
    }
    int grade = obj.grade;
    if (grade != -1)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(grade, writer);
    }
    string name = obj.name;
    // Null and the empty string are both left out, so the two cannot be told apart after a round
    // trip.
    if (name != null && name != "")
    {
      ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
      ProtoWriter.WriteString(name, writer);
    }
    int job = obj.job;
    if (job != -1)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(job, writer);
    }
    int fightValueMin = obj.fightValueMin;
    if (fightValueMin != -1)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
      ProtoWriter.WriteInt32(fightValueMin, writer);
    }
    int fightValueMax = obj.fightValueMax;
    if (fightValueMax != -1)
    {
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
      ProtoWriter.WriteInt32(fightValueMax, writer);
    }
    int allMoneyMin = obj.allMoneyMin;
    if (allMoneyMin != -1)
    {
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
      ProtoWriter.WriteInt32(allMoneyMin, writer);
    }
    int allMoneyMax = obj.allMoneyMax;
    if (allMoneyMax != -1)
    {
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
      ProtoWriter.WriteInt32(allMoneyMax, writer);
    }
    // Unknown fields collected on read are appended after field 14.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Maps fields 1 to 14 to the same members as the FindOrder writer. Compared with the FindGoods
  /// reader, there is no intensifyMin, intensifyMax or attrPowerType, so field numbers 15 to 17
  /// land in extension data here.
  /// </summary>
  private static Proto_JavaNet.C2SFindOrder Read(Proto_JavaNet.C2SFindOrder obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.pageIndex = num;
          break;
        }
        case 2:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.pageSize = num;
          break;
        }
        case 3:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.rank_1 = num;
          break;
        }
        case 4:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.rank_2 = num;
          break;
        }
        case 5:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.rank_3 = num;
          break;
        }
        case 6:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.rank_4 = num;
          break;
        }
        case 7:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.sortType = num;
          break;
        }
        case 8:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.grade = num;
          break;
        }
        case 9:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          string str = reader.ReadString();
          // As in the goods reader, a null string keeps the current name.
          if (str != null) obj.name = str;
          break;
        }
        case 10:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.job = num;
          break;
        }
        case 11:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.fightValueMin = num;
          break;
        }
        case 12:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.fightValueMax = num;
          break;
        }
        case 13:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.allMoneyMin = num;
          break;
        }
        case 14:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          int num = reader.ReadInt32();
          obj.allMoneyMax = num;
          break;
        }
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    // Guarantees a non-null result when the stream holds no fields at all.
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrder(), reader);
    return obj;
  }
  /// <summary>
  /// Has the same shape as the goods-by-id writer: orderId is always emitted as varint int64 field
  /// 1, then the extension data follows.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SFindOrderById obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SFindOrderById))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SFindOrderById), obj.GetType());
    long orderId = obj.orderId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(orderId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// The only known field is 1, orderId, read as int64. Everything else is kept as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SFindOrderById Read(Proto_JavaNet.C2SFindOrderById obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrderById(), reader);
          long num = reader.ReadInt64();
          obj.orderId = num;
          break;
        }
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrderById(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindOrderById(), reader);
    return obj;
  }
  /// <summary>
  /// The message has no fields of its own, so only stored unknown fields are written. An instance
  /// without extension data produces no output.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGetAllCountryMissionHeros obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SGetAllCountryMissionHeros))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SGetAllCountryMissionHeros), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// The switch has only a default branch, so any content is stored as extension data. An empty
  /// payload still returns a new instance through the final check.
  /// </summary>
  private static Proto_JavaNet.C2SGetAllCountryMissionHeros Read(Proto_JavaNet.C2SGetAllCountryMissionHeros obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetAllCountryMissionHeros(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetAllCountryMissionHeros(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the mission type as field 1 through an explicit mapping, Daily to 0 and CountryTask to
  /// 1. The wire numbers therefore come from this switch, not from the enum's underlying values.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGetCountryMission obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SGetCountryMission))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SGetCountryMission), obj.GetType());
    Proto_JavaNet.C2SGetCountryMission.MissionType missonType = obj.missonType;
    // The header goes out before the switch. When the enum value is unmapped, the exception is
    // raised after the header has already been written.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (missonType)
    {
      case Proto_JavaNet.C2SGetCountryMission.MissionType.Daily:
        ProtoWriter.WriteInt32(0, writer);
        break;
      case Proto_JavaNet.C2SGetCountryMission.MissionType.CountryTask:
        ProtoWriter.WriteInt32(1, writer);
        break;
      default:
        // Any other enum value throws, for example one produced by casting 2 to MissionType, and
        // no value is written for it.
        ProtoWriter.ThrowEnumException(writer, missonType);
        break;
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 holds the mission type number. Only 0 and 1 are accepted; any other number throws and
  /// stops the whole read rather than being kept as an unknown value. Other field numbers still go
  /// to extension data.
  /// </summary>
  private static Proto_JavaNet.C2SGetCountryMission Read(Proto_JavaNet.C2SGetCountryMission obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetCountryMission(), reader);
          int num = reader.ReadInt32();
          Proto_JavaNet.C2SGetCountryMission.MissionType missionType;
          switch (num)
          {
            case 0:
              missionType = Proto_JavaNet.C2SGetCountryMission.MissionType.Daily;
              break;
            case 1:
              missionType = Proto_JavaNet.C2SGetCountryMission.MissionType.CountryTask;
              break;
            default:
              reader.ThrowEnumException(typeof (Proto_JavaNet.C2SGetCountryMission.MissionType), num);
              // ThrowEnumException throws, so this default only keeps missionType definitely
              // assigned and never reaches obj.
              missionType = default(Proto_JavaNet.C2SGetCountryMission.MissionType);
              break;
          }
          Proto_JavaNet.C2SGetCountryMission.MissionType missionType1 = missionType;
          obj.missonType = missionType1;
          break;
        }
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetCountryMission(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetCountryMission(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the enum on its own, wrapped as field 1, using the same 0 and 1 mapping as the message
  /// writer. An unmapped value throws after the header is written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGetCountryMission.MissionType obj, ProtoWriter writer)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (obj)
    {
      case Proto_JavaNet.C2SGetCountryMission.MissionType.Daily:
        ProtoWriter.WriteInt32(0, writer);
        break;
      case Proto_JavaNet.C2SGetCountryMission.MissionType.CountryTask:
        ProtoWriter.WriteInt32(1, writer);
        break;
      default:
        ProtoWriter.ThrowEnumException(writer, obj);
        break;
    }
  }
  /// <summary>
  /// Reads only the varint value, with no field header, so the reader must already be positioned on
  /// the value's payload. The obj argument is ignored, and the result depends only on the number
  /// read. For example, 1 gives CountryTask and 2 throws.
  /// </summary>
  private static Proto_JavaNet.C2SGetCountryMission.MissionType Read(Proto_JavaNet.C2SGetCountryMission.MissionType obj, ProtoReader reader)
  {
    int num = reader.ReadInt32();
    Proto_JavaNet.C2SGetCountryMission.MissionType missionType;
    switch (num)
    {
      case 0:
        missionType = Proto_JavaNet.C2SGetCountryMission.MissionType.Daily;
        break;
      case 1:
        missionType = Proto_JavaNet.C2SGetCountryMission.MissionType.CountryTask;
        break;
      default:
        reader.ThrowEnumException(typeof (Proto_JavaNet.C2SGetCountryMission.MissionType), num);
        missionType = default(Proto_JavaNet.C2SGetCountryMission.MissionType);
        break;
    }
    Proto_JavaNet.C2SGetCountryMission.MissionType missionType1 = missionType;
    return missionType1;
  }
  /// <summary>
  /// The friend list request has no fields of its own. Only the type check and the stored extension
  /// data are written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGetFriendList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SGetFriendList))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SGetFriendList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field goes to extension data, and an instance is always returned, even for empty input.
  /// </summary>
  private static Proto_JavaNet.C2SGetFriendList Read(Proto_JavaNet.C2SGetFriendList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetFriendList(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetFriendList(), reader);
    return obj;
  }
  /// <summary>
  /// itemModelId goes out as varint int32 field 1 unconditionally, so a zero id is still sent.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGetPurchasePrice obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SGetPurchasePrice))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SGetPurchasePrice), obj.GetType());
    int itemModelId = obj.itemModelId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(itemModelId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// The single known field is read back into itemModelId. Unknown numbers are kept as extension
  /// data for the next Write.
  /// </summary>
  private static Proto_JavaNet.C2SGetPurchasePrice Read(Proto_JavaNet.C2SGetPurchasePrice obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetPurchasePrice(), reader);
          int num = reader.ReadInt32();
          obj.itemModelId = num;
          break;
        }
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetPurchasePrice(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetPurchasePrice(), reader);
    return obj;
  }
  /// <summary>
  /// locationId is always written as varint int32 field 1, even at zero, followed by the extension
  /// data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGetRoulette obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SGetRoulette))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SGetRoulette), obj.GetType());
    int locationId = obj.locationId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(locationId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads locationId from field 1. Other fields are stored as extension data, and a new instance
  /// is made if the stream is empty.
  /// </summary>
  private static Proto_JavaNet.C2SGetRoulette Read(Proto_JavaNet.C2SGetRoulette obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNum)
      {
        case 1:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetRoulette(), reader);
          int num = reader.ReadInt32();
          obj.locationId = num;
          break;
        }
        default:
        {
          if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetRoulette(), reader);
          reader.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetRoulette(), reader);
    return obj;
  }
  /// <summary>
  /// Like the other requests without fields, the world map request writes only its type check and
  /// any extension data captured by an earlier read.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGetWorldMap obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof (Proto_JavaNet.C2SGetWorldMap))
      TypeModel.ThrowUnexpectedSubtype(typeof (Proto_JavaNet.C2SGetWorldMap), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
}
