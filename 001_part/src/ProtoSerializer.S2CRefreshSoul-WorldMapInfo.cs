/*
 * Encodes and decodes server-to-client messages and their nested records in the protocol buffers
 * wire format, as overloads on the ProtoSerializer type model. Every Write for a message class
 * rejects subclasses and emits fields in ascending field-number order. It wraps nested messages in
 * length-prefixed sub-items handled by the overload for the nested type, and ends by writing back
 * unknown fields kept from an earlier read. Each message Read loops over field headers until the
 * message or sub-item ends, creates the instance on first need or merges into one passed in, and
 * keeps unrecognised fields as extension data. The enum overloads map members to fixed wire
 * numbers and throw for anything outside that mapping.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Writes recruitIds as a repeated integer field. An empty list writes nothing for field 1, so
  /// the message can encode to zero bytes apart from any kept unknown fields.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CRefreshSoul obj, ProtoWriter writer)
  {
    // Only the exact type is accepted and a derived instance throws here, since the fields below
    // cover only this type's members and anything a subclass adds would not be written.
    if (obj.GetType() != typeof(Proto_JavaNet.S2CRefreshSoul))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CRefreshSoul), obj.GetType());
    // Each id gets its own header rather than one packed block. Ids {5, 7} become the bytes 08 05
    // 08 07, where tag 08 is field 1 shifted left three bits with varint wire type 0. The list
    // must be non-null for the foreach.
    foreach (int item in obj.recruitIds)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(item, writer);
    }
    // Replays fields that an earlier Read could not match and stored on the object, so a decode
    // followed by an encode keeps fields this code does not know.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes into obj when one is given, so fields present in the stream overwrite or add to its
  /// current values; with null it builds a fresh instance. The instance is returned so the caller
  /// can store it, which matters when null came in.
  /// </summary>
  private static Proto_JavaNet.S2CRefreshSoul Read(Proto_JavaNet.S2CRefreshSoul obj, ProtoReader reader)
  {
    int fieldNum;
    // ReadFieldHeader yields zero at the end of the data or of the enclosing sub-item, and that is
    // what stops the loop for nested messages.
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      // The instance is made at the first field and registered with the reader before any value is
      // stored into it.
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CRefreshSoul(), reader);
      switch (fieldNum)
      {
        case 1:
          // Accepts both encodings of a repeated integer: a length-delimited packed block holding
          // several varints, or one varint per header. For ids {5, 7}, packed is 0A 02 05 07 and
          // unpacked is 08 05 08 07, and both add 5 then 7.
          if (reader.WireType == WireType.String)
          {
            // The token bounds the inner loop to the packed block's length and EndSubItem closes
            // that bound, so the two calls must pair.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.recruitIds.Add(reader.ReadInt32());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.recruitIds.Add(reader.ReadInt32());
          break;
        // Unknown field numbers are not dropped but kept on the object as extension data, which
        // the matching Write emits again.
        default: reader.AppendExtensionData(obj); break;
      }
    }
    // A message with no fields at all still returns an instance, either the one passed in or a new
    // registered one, so the result is never null.
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CRefreshSoul(), reader);
    return obj;
  }
  /// <summary>
  /// Sends the two nested records only when set, each as a length-delimited sub-item, then sends
  /// sceneType unconditionally.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CSceneRefurbish obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CSceneRefurbish))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CSceneRefurbish), obj.GetType());
    if (obj.battleData != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // The token ties this start to EndSubItem so the writer can put the length in front of the
      // nested bytes once they are known; the nested Write must run between the two calls.
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.battleData, writer);
      Write(obj.battleData, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    if (obj.sceneData != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token2 = ProtoWriter.StartSubItem(obj.sceneData, writer);
      Write(obj.sceneData, writer);
      ProtoWriter.EndSubItem(token2, writer);
    }
    // Written even when zero, so sceneType 0 still costs the two bytes 18 00 (field 3, varint).
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.sceneType, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CSceneRefurbish Read(Proto_JavaNet.S2CSceneRefurbish obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSceneRefurbish(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The current battleData is handed to the nested Read and its return value replaces the
          // field, so a null field gets whatever instance that Read produces.
          obj.battleData = Read(obj.battleData, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.sceneData = Read(obj.sceneData, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        // If field 3 appears more than once, the last value read is kept.
        case 3: obj.sceneType = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSceneRefurbish(), reader);
    return obj;
  }
  /// <summary>
  /// Both scalars are always written: battleLeftTime as a varint at field 1 and isLock at field 2.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CScreenLock obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CScreenLock))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CScreenLock), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.battleLeftTime, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    // A boolean goes out as a one-byte varint, 0 or 1, so isLock true is written as 10 01.
    ProtoWriter.WriteBoolean(obj.isLock, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CScreenLock Read(Proto_JavaNet.S2CScreenLock obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CScreenLock(), reader);
      switch (fieldNum)
      {
        case 1: obj.battleLeftTime = reader.ReadInt32(); break;
        case 2: obj.isLock = reader.ReadBoolean(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CScreenLock(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each goods record as its own field 1 entry, in list order. An empty list writes no
  /// field 1 at all, so a reader cannot tell an empty list from an absent one.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CSellMyList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CSellMyList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CSellMyList), obj.GetType());
    // Precondition: goodsList is non-null, since the foreach reads it directly.
    foreach (Proto_JavaNet.Goods item in obj.goodsList)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field 1 occurrence becomes one new element, appended in stream order.
  /// </summary>
  private static Proto_JavaNet.S2CSellMyList Read(Proto_JavaNet.S2CSellMyList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSellMyList(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Passing null forces a new Goods per occurrence. The list is appended to and never
          // cleared, so reading into an instance that already holds goods keeps the old entries
          // ahead of the new ones.
          obj.goodsList.Add(Read((Proto_JavaNet.Goods)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSellMyList(), reader);
    return obj;
  }
  /// <summary>
  /// Uses the same layout as S2CSellMyList, with goods records repeated under field 1, so the two
  /// messages share one byte form.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CSellSubmit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CSellSubmit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CSellSubmit), obj.GetType());
    foreach (Proto_JavaNet.Goods item in obj.goodsList)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CSellSubmit Read(Proto_JavaNet.S2CSellSubmit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSellSubmit(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.goodsList.Add(Read((Proto_JavaNet.Goods)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSellSubmit(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the optional goodWillObj record first, then five integers that are always sent, even at
  /// zero.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CShopBuy obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CShopBuy))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CShopBuy), obj.GetType());
    // A null goodWillObj leaves field 1 out; on the reading side the field then keeps whatever the
    // instance already held.
    if (obj.goodWillObj != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.goodWillObj, writer);
      Write(obj.goodWillObj, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    // Varints grow with the value. Goodwill 300 is written as 10 AC 02: the tag for field 2, then
    // two payload bytes.
    ProtoWriter.WriteInt32(obj.goodwill, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemId, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.personalNow, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.shopId, writer);
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.totalNow, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CShopBuy Read(Proto_JavaNet.S2CShopBuy obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CShopBuy(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The current goodWillObj is passed down and the returned record is stored back into the
          // field.
          obj.goodWillObj = Read(obj.goodWillObj, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        // Cases need not arrive in the order Write uses. Any order decodes to the same values, and
        // the last copy of a repeated scalar wins.
        case 2: obj.goodwill = reader.ReadInt32(); break;
        case 3: obj.itemId = reader.ReadInt32(); break;
        case 4: obj.personalNow = reader.ReadInt32(); break;
        case 5: obj.shopId = reader.ReadInt32(); break;
        case 6: obj.totalNow = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CShopBuy(), reader);
    return obj;
  }
  /// <summary>
  /// All three integers are written even at zero, so a refresh always carries explicit values for
  /// itemId, shopId and totalNow.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CShopItemRefresh obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CShopItemRefresh))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CShopItemRefresh), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.shopId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.totalNow, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CShopItemRefresh Read(Proto_JavaNet.S2CShopItemRefresh obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CShopItemRefresh(), reader);
      switch (fieldNum)
      {
        case 1: obj.itemId = reader.ReadInt32(); break;
        case 2: obj.shopId = reader.ReadInt32(); break;
        case 3: obj.totalNow = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CShopItemRefresh(), reader);
    return obj;
  }
  /// <summary>
  /// Writes goodwill, then the repeated items, then two more scalars, following field-number order;
  /// Read does not rely on this order.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CShopList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CShopList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CShopList), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.goodwill, writer);
    // Each ShopItem is a separate field 2 sub-item, and items must be non-null for the foreach.
    foreach (Proto_JavaNet.ShopItem item in obj.items)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    // refurbishIimeSec is sent as a plain varint. A negative value would take ten bytes, because
    // int32 varints are sign-extended to 64 bits.
    ProtoWriter.WriteInt32(obj.refurbishIimeSec, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.shopId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CShopList Read(Proto_JavaNet.S2CShopList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CShopList(), reader);
      switch (fieldNum)
      {
        case 1: obj.goodwill = reader.ReadInt32(); break;
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Each field 2 sub-item appends one ShopItem decoded from a fresh instance.
          obj.items.Add(Read((Proto_JavaNet.ShopItem)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 3: obj.refurbishIimeSec = reader.ReadInt32(); break;
        case 4: obj.shopId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CShopList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes angle, the optional point record, skillId and skillLv, then the optional target record;
  /// only the two records can be left out.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CSkillNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CSkillNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CSkillNotify), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // angle is sent as a signed varint without zigzag, so 90 costs one payload byte while -90
    // costs ten.
    ProtoWriter.WriteInt32(obj.angle, writer);
    // A null point omits field 2, but the other fields keep their numbers, so the reader simply
    // never sees case 2.
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token2 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token2, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.skillId, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.skillLv, writer);
    if (obj.target != null)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      SubItemToken token5 = ProtoWriter.StartSubItem(obj.target, writer);
      Write(obj.target, writer);
      ProtoWriter.EndSubItem(token5, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CSkillNotify Read(Proto_JavaNet.S2CSkillNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSkillNotify(), reader);
      switch (fieldNum)
      {
        case 1: obj.angle = reader.ReadInt32(); break;
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The existing point goes to the nested Read and its result replaces the field, so two
          // copies of field 2 both pass through that Read in turn.
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 3: obj.skillId = reader.ReadInt32(); break;
        case 4: obj.skillLv = reader.ReadInt32(); break;
        case 5:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.target = Read(obj.target, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CSkillNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Writes two totals, both always sent as varints at fields 1 and 2.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CStallEnd obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CStallEnd))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CStallEnd), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.allMoney1, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.allSellCount, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CStallEnd Read(Proto_JavaNet.S2CStallEnd obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallEnd(), reader);
      switch (fieldNum)
      {
        case 1: obj.allMoney1 = reader.ReadInt32(); break;
        case 2: obj.allSellCount = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallEnd(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each sell log as a repeated field 1 sub-item, in list order.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CStallGetLog obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CStallGetLog))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CStallGetLog), obj.GetType());
    foreach (Proto_JavaNet.StallSellLog item in obj.logs)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CStallGetLog Read(Proto_JavaNet.S2CStallGetLog obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallGetLog(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Each occurrence appends a freshly decoded log; logs already in a passed-in instance
          // stay in front.
          obj.logs.Add(Read((Proto_JavaNet.StallSellLog)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallGetLog(), reader);
    return obj;
  }
  /// <summary>
  /// Has the same shape as the stall log message but with StallGoods elements, each written as a
  /// separate field 1 sub-item.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CStallGoodsList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CStallGoodsList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CStallGoodsList), obj.GetType());
    foreach (Proto_JavaNet.StallGoods item in obj.goodsList)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CStallGoodsList Read(Proto_JavaNet.S2CStallGoodsList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallGoodsList(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.goodsList.Add(Read((Proto_JavaNet.StallGoods)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallGoodsList(), reader);
    return obj;
  }
  /// <summary>
  /// Carries allMoney1 and allSellCount under the same field numbers 1 and 2 as S2CStallEnd, and
  /// adds isOver as field 3 and an optional log record as field 4.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CStallNotice obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CStallNotice))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CStallNotice), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.allMoney1, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.allSellCount, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isOver, writer);
    // The log record is omitted when null, so a notice with only totals is three short fields.
    if (obj.log != null)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      SubItemToken token4 = ProtoWriter.StartSubItem(obj.log, writer);
      Write(obj.log, writer);
      ProtoWriter.EndSubItem(token4, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CStallNotice Read(Proto_JavaNet.S2CStallNotice obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallNotice(), reader);
      switch (fieldNum)
      {
        case 1: obj.allMoney1 = reader.ReadInt32(); break;
        case 2: obj.allSellCount = reader.ReadInt32(); break;
        case 3: obj.isOver = reader.ReadBoolean(); break;
        case 4:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The nested Read gets the current log, and its result is stored back.
          obj.log = Read(obj.log, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStallNotice(), reader);
    return obj;
  }
  /// <summary>
  /// Uses the same numbers and names as S2CSkillNotify for angle, point and target (fields 1, 2 and
  /// 5); fields 3 and 4 carry statusStiff and stiffTime instead of the skill values.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CStiffSyncNotify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CStiffSyncNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CStiffSyncNotify), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.angle, writer);
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token2 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token2, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    // statusStiff is written as a raw integer; the StiffType number table is not applied here, so
    // the value goes out unchanged.
    ProtoWriter.WriteInt32(obj.statusStiff, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.stiffTime, writer);
    if (obj.target != null)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      SubItemToken token5 = ProtoWriter.StartSubItem(obj.target, writer);
      Write(obj.target, writer);
      ProtoWriter.EndSubItem(token5, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CStiffSyncNotify Read(Proto_JavaNet.S2CStiffSyncNotify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStiffSyncNotify(), reader);
      switch (fieldNum)
      {
        case 1: obj.angle = reader.ReadInt32(); break;
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 3: obj.statusStiff = reader.ReadInt32(); break;
        case 4: obj.stiffTime = reader.ReadInt32(); break;
        case 5:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.target = Read(obj.target, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStiffSyncNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Has no known fields and writes only kept extension data, so an instance without any encodes to
  /// zero bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CStopRoulette obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CStopRoulette))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CStopRoulette), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CStopRoulette Read(Proto_JavaNet.S2CStopRoulette obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStopRoulette(), reader);
      // With no cases to match, every field read is stored as extension data, which also keeps the
      // loop consuming the stream.
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CStopRoulette(), reader);
    return obj;
  }
  /// <summary>
  /// Writes each task record as its own field 1 sub-item, in list order.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CTaskList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CTaskList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTaskList), obj.GetType());
    foreach (Proto_JavaNet.TaskObj item in obj.tasks)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CTaskList Read(Proto_JavaNet.S2CTaskList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTaskList(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Appends one TaskObj per occurrence, in stream order.
          obj.tasks.Add(Read((Proto_JavaNet.TaskObj)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTaskList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes a single integer, type, always as field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CTeamDisband obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CTeamDisband))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTeamDisband), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CTeamDisband Read(Proto_JavaNet.S2CTeamDisband obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamDisband(), reader);
      switch (fieldNum)
      {
        case 1: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamDisband(), reader);
    return obj;
  }
  /// <summary>
  /// Wraps one optional player record under field 1; a null player leaves only extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CTeamPlayerIn obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CTeamPlayerIn))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTeamPlayerIn), obj.GetType());
    if (obj.player != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.player, writer);
      Write(obj.player, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CTeamPlayerIn Read(Proto_JavaNet.S2CTeamPlayerIn obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamPlayerIn(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The nested Read receives the current player, so a second field 1 passes the earlier
          // record back in rather than starting from null.
          obj.player = Read(obj.player, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamPlayerIn(), reader);
    return obj;
  }
  /// <summary>
  /// playerId is a 64-bit varint, which ids beyond int range need; a playerId of 2^40 takes six
  /// payload bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CTeamPlayerOut obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CTeamPlayerOut))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTeamPlayerOut), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CTeamPlayerOut Read(Proto_JavaNet.S2CTeamPlayerOut obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamPlayerOut(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamPlayerOut(), reader);
    return obj;
  }
  /// <summary>
  /// Wraps the whole team record under field 1 and omits it when myTeam is null.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CTeamUpdateAll obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CTeamUpdateAll))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTeamUpdateAll), obj.GetType());
    if (obj.myTeam != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.myTeam, writer);
      Write(obj.myTeam, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CTeamUpdateAll Read(Proto_JavaNet.S2CTeamUpdateAll obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamUpdateAll(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.myTeam = Read(obj.myTeam, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamUpdateAll(), reader);
    return obj;
  }
  /// <summary>
  /// Has the same single 64-bit playerId at field 1 as S2CTeamPlayerOut, so the two messages share
  /// one byte form.
  /// </summary>
  private static void Write(Proto_JavaNet.S2CTeamUpdateCaptain obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.S2CTeamUpdateCaptain))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CTeamUpdateCaptain), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.S2CTeamUpdateCaptain Read(Proto_JavaNet.S2CTeamUpdateCaptain obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamUpdateCaptain(), reader);
      switch (fieldNum)
      {
        case 1: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.S2CTeamUpdateCaptain(), reader);
    return obj;
  }
  /// <summary>
  /// Writes id, then name only when it has text, then status and tag.
  /// </summary>
  private static void Write(Proto_JavaNet.SceneLine obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.SceneLine))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.SceneLine), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.id, writer);
    // Null and empty names both leave field 2 out. After a round trip, name holds whatever the new
    // instance starts with, not necessarily the value that was sent.
    if (obj.name != null && obj.name != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(obj.name, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.status, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.tag, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.SceneLine Read(Proto_JavaNet.SceneLine obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.SceneLine(), reader);
      switch (fieldNum)
      {
        case 1: obj.id = reader.ReadInt32(); break;
        // ReadString reads the length-delimited UTF-8 text of field 2.
        case 2: obj.name = reader.ReadString(); break;
        case 3: obj.status = reader.ReadInt32(); break;
        case 4: obj.tag = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.SceneLine(), reader);
    return obj;
  }
  /// <summary>
  /// Writes a player record in which gx, gy and status use -1 as the value left off the wire. level
  /// and playerId are always written, and the two strings are skipped when null or empty.
  /// </summary>
  private static void Write(Proto_JavaNet.ScenePlayer obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.ScenePlayer))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.ScenePlayer), obj.GetType());
    if (obj.fightHero != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.fightHero, writer);
      Write(obj.fightHero, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    // gx is omitted only at exactly -1, so 0 and -2 are written. A reader then leaves gx at the
    // instance's starting value, so -1 survives a round trip only if that starting value is -1.
    if (obj.gx != -1)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.gx, writer);
    }
    if (obj.gy != -1)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.gy, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.level, writer);
    if (obj.name != null && obj.name != "")
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(obj.name, writer);
    }
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    // playerId goes out as a 64-bit varint at field 6, matching ReadInt64 in case 6.
    ProtoWriter.WriteInt64(obj.playerId, writer);
    if (obj.shopName != null && obj.shopName != "")
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
      ProtoWriter.WriteString(obj.shopName, writer);
    }
    // Follows the same -1 rule as gx and gy: status 0 is sent as 40 00, while status -1 is not
    // sent.
    if (obj.status != -1)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.status, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.ScenePlayer Read(Proto_JavaNet.ScenePlayer obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ScenePlayer(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // fightHero is read through the nested Read with its current value, and the result is
          // stored back.
          obj.fightHero = Read(obj.fightHero, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2: obj.gx = reader.ReadInt32(); break;
        case 3: obj.gy = reader.ReadInt32(); break;
        case 4: obj.level = reader.ReadInt32(); break;
        case 5: obj.name = reader.ReadString(); break;
        case 6: obj.playerId = reader.ReadInt64(); break;
        case 7: obj.shopName = reader.ReadString(); break;
        case 8: obj.status = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ScenePlayer(), reader);
    return obj;
  }
  /// <summary>
  /// Writes three integer amounts at fields 1 to 3, always, so zero amounts are explicit on the
  /// wire.
  /// </summary>
  private static void Write(Proto_JavaNet.ShopGoodWill obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.ShopGoodWill))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.ShopGoodWill), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money1, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money2, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money3, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.ShopGoodWill Read(Proto_JavaNet.ShopGoodWill obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ShopGoodWill(), reader);
      switch (fieldNum)
      {
        case 1: obj.money1 = reader.ReadInt32(); break;
        case 2: obj.money2 = reader.ReadInt32(); break;
        case 3: obj.money3 = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ShopGoodWill(), reader);
    return obj;
  }
  /// <summary>
  /// Writes an item id with its personal and total counters; the same three values appear in
  /// S2CShopBuy under fields 3, 4 and 6.
  /// </summary>
  private static void Write(Proto_JavaNet.ShopItem obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.ShopItem))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.ShopItem), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.personalNow, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.totalNow, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.ShopItem Read(Proto_JavaNet.ShopItem obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ShopItem(), reader);
      switch (fieldNum)
      {
        case 1: obj.itemId = reader.ReadInt32(); break;
        case 2: obj.personalNow = reader.ReadInt32(); break;
        case 3: obj.totalNow = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.ShopItem(), reader);
    return obj;
  }
  /// <summary>
  /// goodsId is 64-bit while goodsCount and money1 are 32-bit; the optional goodsItem record sits
  /// between them as field 3.
  /// </summary>
  private static void Write(Proto_JavaNet.StallGoods obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.StallGoods))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.StallGoods), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.goodsCount, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.goodsId, writer);
    if (obj.goodsItem != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token3 = ProtoWriter.StartSubItem(obj.goodsItem, writer);
      Write(obj.goodsItem, writer);
      ProtoWriter.EndSubItem(token3, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money1, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.StallGoods Read(Proto_JavaNet.StallGoods obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.StallGoods(), reader);
      switch (fieldNum)
      {
        case 1: obj.goodsCount = reader.ReadInt32(); break;
        case 2: obj.goodsId = reader.ReadInt64(); break;
        case 3:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // A later copy of field 3 is handed the record from the earlier one through the nested
          // Read.
          obj.goodsItem = Read(obj.goodsItem, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 4: obj.money1 = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.StallGoods(), reader);
    return obj;
  }
  /// <summary>
  /// Writes a sale record: count, a 64-bit itemId, itemModelId and money1, then playerName when it
  /// has text.
  /// </summary>
  private static void Write(Proto_JavaNet.StallSellLog obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.StallSellLog))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.StallSellLog), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.count, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemModelId, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money1, writer);
    // Null and empty playerName are both omitted, so a reader cannot tell them apart.
    if (obj.playerName != null && obj.playerName != "")
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(obj.playerName, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.StallSellLog Read(Proto_JavaNet.StallSellLog obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.StallSellLog(), reader);
      switch (fieldNum)
      {
        case 1: obj.count = reader.ReadInt32(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        case 3: obj.itemModelId = reader.ReadInt32(); break;
        case 4: obj.money1 = reader.ReadInt32(); break;
        case 5: obj.playerName = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.StallSellLog(), reader);
    return obj;
  }
  /// <summary>
  /// Shares count, itemId and money1 with StallSellLog, but money1 is field 3 here and field 4
  /// there, so the two layouts are not interchangeable.
  /// </summary>
  private static void Write(Proto_JavaNet.StallSubmit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.StallSubmit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.StallSubmit), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.count, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.money1, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.StallSubmit Read(Proto_JavaNet.StallSubmit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.StallSubmit(), reader);
      switch (fieldNum)
      {
        case 1: obj.count = reader.ReadInt32(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        case 3: obj.money1 = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.StallSubmit(), reader);
    return obj;
  }
  /// <summary>
  /// Writes a StiffType as field 1 carrying a wire number chosen by the switch, independent of the
  /// member's own numeric value; enums cannot be subclassed, so no subtype check is made.
  /// </summary>
  private static void Write(Proto_JavaNet.StiffType obj, ProtoWriter writer)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (obj)
    {
      // NULL maps to 1, KNOCK_BACK to 2 and KNOCK_BACK_POWER to 3, so no member writes 0.
      case Proto_JavaNet.StiffType.NULL: ProtoWriter.WriteInt32(1, writer); break;
      case Proto_JavaNet.StiffType.KNOCK_BACK: ProtoWriter.WriteInt32(2, writer); break;
      case Proto_JavaNet.StiffType.KNOCK_BACK_POWER: ProtoWriter.WriteInt32(3, writer); break;
      // Any other value, such as an integer cast to StiffType with no named member, throws instead
      // of being written.
      default: ProtoWriter.ThrowEnumException(writer, obj); break;
    }
  }
  /// <summary>
  /// Reverses the table above: reads a number and returns the member it stands for.
  /// </summary>
  private static Proto_JavaNet.StiffType Read(Proto_JavaNet.StiffType obj, ProtoReader reader)
  {
    int num = reader.ReadInt32();
    // For wire value 2 this returns KNOCK_BACK, while 0, 4 or a negative number reach the default
    // branch.
    switch (num)
    {
      case 1: return Proto_JavaNet.StiffType.NULL;
      case 2: return Proto_JavaNet.StiffType.KNOCK_BACK;
      case 3: return Proto_JavaNet.StiffType.KNOCK_BACK_POWER;
      default:
        // The throw call reports the enum type and the unmatched number; the return after it only
        // gives that branch a value.
        reader.ThrowEnumException(typeof(Proto_JavaNet.StiffType), num);
        return default(Proto_JavaNet.StiffType);
    }
  }
  /// <summary>
  /// All five Target fields are always written: groupId, id and partid are 32-bit, guildId is
  /// 64-bit, and type is sent as its underlying integer.
  /// </summary>
  private static void Write(Proto_JavaNet.Target obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.Target))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Target), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.groupId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.guildId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.id, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.partid, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    // type is cast straight to int, so the wire holds the enum's own numeric value, unlike
    // StiffType, whose members go through a number table.
    ProtoWriter.WriteInt32((int)obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.Target Read(Proto_JavaNet.Target obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Target(), reader);
      switch (fieldNum)
      {
        case 1: obj.groupId = reader.ReadInt32(); break;
        case 2: obj.guildId = reader.ReadInt64(); break;
        case 3: obj.id = reader.ReadInt32(); break;
        case 4: obj.partid = reader.ReadInt32(); break;
        // The cast back to ACTOR_TYPE checks nothing, so a number with no named member is stored
        // as is instead of throwing.
        case 5: obj.type = (ACTOR_TYPE)reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Target(), reader);
    return obj;
  }
  private static void Write(Proto_JavaNet.TargetType obj, ProtoWriter writer)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (obj)
    {
      default: ProtoWriter.ThrowEnumException(writer, obj); break;
    }
  }
  private static Proto_JavaNet.TargetType Read(Proto_JavaNet.TargetType obj, ProtoReader reader)
  {
    int num = reader.ReadInt32();
    switch (num)
    {
      default:
        reader.ThrowEnumException(typeof(Proto_JavaNet.TargetType), num);
        return default(Proto_JavaNet.TargetType);
    }
  }
  /// <summary>
  /// Writes six always-present fields for one task. isCanAccepted is the only boolean and goes out
  /// as 18 01 when true.
  /// </summary>
  private static void Write(Proto_JavaNet.TaskObj obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.TaskObj))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.TaskObj), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.allFinishedTimes, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.finishedTimes, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isCanAccepted, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.maxPoint, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.maxRating, writer);
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pointsid, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.TaskObj Read(Proto_JavaNet.TaskObj obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.TaskObj(), reader);
      switch (fieldNum)
      {
        case 1: obj.allFinishedTimes = reader.ReadInt32(); break;
        case 2: obj.finishedTimes = reader.ReadInt32(); break;
        case 3: obj.isCanAccepted = reader.ReadBoolean(); break;
        case 4: obj.maxPoint = reader.ReadInt32(); break;
        case 5: obj.maxRating = reader.ReadInt32(); break;
        case 6: obj.pointsid = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.TaskObj(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the captain id first, then each member as a ScenePlayer sub-item under field 2, in list
  /// order.
  /// </summary>
  private static void Write(Proto_JavaNet.Team obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.Team))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Team), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.captainPlayerId, writer);
    // players must be non-null. Each member goes through the ScenePlayer Write above, so its -1
    // and empty-string omissions apply per member.
    foreach (Proto_JavaNet.ScenePlayer item in obj.players)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.Team Read(Proto_JavaNet.Team obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Team(), reader);
      switch (fieldNum)
      {
        case 1: obj.captainPlayerId = reader.ReadInt64(); break;
        case 2:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Each field 2 sub-item becomes one new ScenePlayer appended to players.
          obj.players.Add(Read((Proto_JavaNet.ScenePlayer)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.Team(), reader);
    return obj;
  }
  /// <summary>
  /// Writes two fields, always: id as a varint and isMeet as a 0 or 1 varint at field 2.
  /// </summary>
  private static void Write(Proto_JavaNet.WorldMapInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.WorldMapInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.WorldMapInfo), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.id, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isMeet, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static Proto_JavaNet.WorldMapInfo Read(Proto_JavaNet.WorldMapInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.WorldMapInfo(), reader);
      switch (fieldNum)
      {
        case 1: obj.id = reader.ReadInt32(); break;
        case 2: obj.isMeet = reader.ReadBoolean(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    // An empty WorldMapInfo message still yields an instance, with id and isMeet left at that
    // instance's starting values.
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.WorldMapInfo(), reader);
    return obj;
  }
}
