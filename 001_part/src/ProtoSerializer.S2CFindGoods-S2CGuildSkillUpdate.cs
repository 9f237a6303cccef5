public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
    private static void Write(Proto_JavaNet.S2CFindGoods message, ProtoBuf.ProtoWriter writer) {
        // The check compares exact runtime types, so an instance of any class derived from
        // S2CFindGoods is rejected through ThrowUnexpectedSubtype instead of being written with
        // only the base fields. A null message already fails at the GetType call with a
        // NullReferenceException, so callers must pass a real instance.
        if (message.GetType() != typeof(Proto_JavaNet.S2CFindGoods)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CFindGoods), message.GetType()); }
        int allCount = message.allCount;
        // allCount is always written, even when it is zero. It goes out as field 1 with varint
        // wire type, so the tag byte is (1 << 3) | 0 = 0x08; a count of 3 becomes the two bytes
        // 0x08 0x03. A negative count follows the standard protobuf int32 rule and takes ten
        // varint bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(allCount, writer);
        System.Collections.Generic.List<Proto_JavaNet.Goods> goodsList = message.goodsList;
        // A null goodsList and an empty one give the same output: no field 2 bytes at all. A
        // reader therefore cannot tell the two cases apart.
        if (goodsList != null) {
            System.Collections.Generic.List<Proto_JavaNet.Goods> items = goodsList;
            foreach (Proto_JavaNet.Goods item in items) {
                // Each element gets its own field 2 header with length-delimited wire type, tag (2
                // << 3) | 2 = 0x12, so a list of five goods produces five separate tagged entries
                // rather than one packed block. A null element in the list is not filtered out
                // here.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region for the nested Goods. The token it
                // returns must be handed back to EndSubItem after the nested Write, so that the
                // length covering exactly the nested bytes is settled. Nesting these pairs out of
                // order corrupts the framing of everything after them.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept from an earlier Read are emitted last, after the known fields. A
        // message that round-trips through Read and Write therefore keeps fields this model does
        // not understand, though their position relative to known fields may change.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// The message parameter may be null or an existing instance. When it is non-null, fields found
    /// in the stream overwrite or extend that instance, and the same object is returned; when it is
    /// null, a new instance is created on the first field or at the end.
    /// </summary>
    private static Proto_JavaNet.S2CFindGoods Read(Proto_JavaNet.S2CFindGoods message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero when the current sub-item or the whole stream is exhausted,
        // which is the only exit from this loop. Fields may arrive in any order and may repeat; a
        // repeated scalar field simply leaves the last value read.
        while ((field = reader.ReadFieldHeader()) > 0) {
            int fieldNumber;
            if (field != 1) {
                if (field != 2) {
                    // Every branch creates the message lazily before touching it. The new instance
                    // is registered with the reader through NoteObject before any of its fields
                    // are filled, which is why the same three-step block is repeated in each
                    // branch instead of being hoisted once above the loop.
                    if (message == null)  {
                        Proto_JavaNet.S2CFindGoods created = new Proto_JavaNet.S2CFindGoods();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // A field number other than 1 or 2 is not discarded. Its raw bytes are stored
                    // on the message as extension data, and the Write method above appends them
                    // again when serializing.
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        Proto_JavaNet.S2CFindGoods created = new Proto_JavaNet.S2CFindGoods();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // Elements are appended to whatever list the message already holds, so reading
                    // into an existing instance adds to its goods rather than replacing them.
                    System.Collections.Generic.List<Proto_JavaNet.Goods> list = message.goodsList;
                    if (list == null) {
                        list = new System.Collections.Generic.List<Proto_JavaNet.Goods>();
                    }
                    // The current field number is remembered so that the do-while below can keep
                    // consuming elements while the next header carries the same number. Elements
                    // separated by other fields come back through the outer loop and reach this
                    // branch again.
                    fieldNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<Proto_JavaNet.Goods> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null existing value, so every Goods in the
                        // stream becomes a fresh object even when the list already holds items.
                        Proto_JavaNet.Goods item = Read((Proto_JavaNet.Goods)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // A stream carrying field 2 three times in a row runs this body three
                        // times within a single pass of the outer loop. TryReadFieldHeader
                        // consumes the next header only when it matches the remembered number;
                        // otherwise it leaves that header for the outer ReadFieldHeader.
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CFindGoods created = new Proto_JavaNet.S2CFindGoods();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ReadInt32 decodes the varint written by Write. A later field 1 in the same
                // stream overwrites this value, so the last occurrence wins.
                int allCount = reader.ReadInt32();
                message.allCount = allCount;
            }
        }
        // An empty payload never enters the loop body, yet a default instance with allCount of
        // zero is still returned, so callers never receive null from Read when they passed null.
        if (message == null) {
            Proto_JavaNet.S2CFindGoods created = new Proto_JavaNet.S2CFindGoods();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// S2CFindGoodsById carries a single nested Goods rather than a list. The same exact-type check
    /// rejects derived instances.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CFindGoodsById message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CFindGoodsById)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CFindGoodsById), message.GetType()); }
        Proto_JavaNet.Goods goods = message.goods;
        // A null goods writes no field 1 at all, not an empty sub-message, so on reading the goods
        // member of a fresh message stays at its default.
        if (goods != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(goods, writer);
            Write(goods, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    
    /// <summary>
    /// Unlike the list readers, this reader has only one known field. Everything else goes to
    /// extension data through the same lazy-create pattern used above.
    /// </summary>
    private static Proto_JavaNet.S2CFindGoodsById Read(Proto_JavaNet.S2CFindGoodsById message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    Proto_JavaNet.S2CFindGoodsById created = new Proto_JavaNet.S2CFindGoodsById();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CFindGoodsById created = new Proto_JavaNet.S2CFindGoodsById();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The existing Goods is passed into the nested Read, so a second field 1 in the
                // same stream merges into the object built by the first instead of replacing it.
                // The nested Read creates a new Goods only when none exists yet.
                Proto_JavaNet.Goods existing = message.goods;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Proto_JavaNet.Goods goods = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                Proto_JavaNet.Goods result = goods;
                // The nested Read shown for other types never returns null, so this guard only
                // protects against a Goods reader that does.
                if (result != null) {
                    message.goods = result;
                }
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CFindGoodsById created = new Proto_JavaNet.S2CFindGoodsById();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Field layout mirrors S2CFindGoods: allCount always written as varint field 1, then each
    /// PurchaseOrder as its own length-delimited field 2 entry, then extension data.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CFindOrder message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CFindOrder)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CFindOrder), message.GetType()); }
        int allCount = message.allCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(allCount, writer);
        System.Collections.Generic.List<Proto_JavaNet.PurchaseOrder> orders = message.orders;
        if (orders != null) {
            System.Collections.Generic.List<Proto_JavaNet.PurchaseOrder> items = orders;
            foreach (Proto_JavaNet.PurchaseOrder item in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decoding follows the same shape as the S2CFindGoods reader, with PurchaseOrder elements in
    /// field 2 and allCount in field 1. The same list, merge and default-instance rules apply.
    /// </summary>
    private static Proto_JavaNet.S2CFindOrder Read(Proto_JavaNet.S2CFindOrder message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int fieldNumber;
            if (field != 1) {
                if (field != 2) {
                    if (message == null) {
                        Proto_JavaNet.S2CFindOrder created = new Proto_JavaNet.S2CFindOrder();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        Proto_JavaNet.S2CFindOrder created = new Proto_JavaNet.S2CFindOrder();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    System.Collections.Generic.List<Proto_JavaNet.PurchaseOrder> list = message.orders;
                    if (list == null) {
                        list = new System.Collections.Generic.List<Proto_JavaNet.PurchaseOrder>();
                    }
                    // Consecutive field 2 entries are consumed inside the do-while;
                    // non-consecutive ones return here through the outer loop and are appended
                    // after earlier elements.
                    fieldNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<Proto_JavaNet.PurchaseOrder> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each order is decoded into a new PurchaseOrder because null is passed as
                        // the existing value.
                        Proto_JavaNet.PurchaseOrder item = Read((Proto_JavaNet.PurchaseOrder)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CFindOrder created = new Proto_JavaNet.S2CFindOrder();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int allCount = reader.ReadInt32();
                message.allCount = allCount;
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CFindOrder created = new Proto_JavaNet.S2CFindOrder();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// A single nested PurchaseOrder is written as field 1 only when order is non-null, followed by
    /// any extension data.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CFindOrderById message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CFindOrderById)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CFindOrderById), message.GetType()); }
        Proto_JavaNet.PurchaseOrder order = message.order;
        if (order != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(order, writer);
            Write(order, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// A repeated field 1 merges into the order already on the message, because that order is
    /// passed to the nested Read as the existing instance.
    /// </summary>
    private static Proto_JavaNet.S2CFindOrderById Read(Proto_JavaNet.S2CFindOrderById message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    Proto_JavaNet.S2CFindOrderById created = new Proto_JavaNet.S2CFindOrderById();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CFindOrderById created = new Proto_JavaNet.S2CFindOrderById();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Reading the current order first is what allows merging. With a fresh message
                // this is null and the nested Read builds a new PurchaseOrder.
                Proto_JavaNet.PurchaseOrder existing = message.order;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Proto_JavaNet.PurchaseOrder order = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                Proto_JavaNet.PurchaseOrder result = order;
                // The order member is only ever assigned a non-null result, so an order already on
                // the message is never cleared by this method.
                if (result != null) {
                    message.order = result;
                }
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CFindOrderById created = new Proto_JavaNet.S2CFindOrderById();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }

    /// <summary>
    /// The only known field is the repeated hero list in field 1. A message whose list is null or
    /// empty serializes to nothing but its extension data.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGetAllCountryMissionHeros message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGetAllCountryMissionHeros)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGetAllCountryMissionHeros), message.GetType()); }
        System.Collections.Generic.List<Proto_JavaNet.CountryMissionHero> heros = message.heros;
        if (heros != null) {
            System.Collections.Generic.List<Proto_JavaNet.CountryMissionHero> items = heros;
            foreach (Proto_JavaNet.CountryMissionHero item in items) {
                // Field 1 with length-delimited wire type yields tag byte (1 << 3) | 2 = 0x0A
                // before each hero's length prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes heroes from field 1 and sends every other field number to extension data. The list
    /// and default-instance behaviour matches the other list readers.
    /// </summary>
    private static Proto_JavaNet.S2CGetAllCountryMissionHeros Read(Proto_JavaNet.S2CGetAllCountryMissionHeros message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    Proto_JavaNet.S2CGetAllCountryMissionHeros created = new Proto_JavaNet.S2CGetAllCountryMissionHeros();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CGetAllCountryMissionHeros created = new Proto_JavaNet.S2CGetAllCountryMissionHeros();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Proto_JavaNet.CountryMissionHero> list = message.heros;
                if (list == null) {
                    list = new System.Collections.Generic.List<Proto_JavaNet.CountryMissionHero>();
                }
                // fieldNumber is declared here, inside the branch, because this reader has only
                // one list field and no scalar branch shares it.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Proto_JavaNet.CountryMissionHero> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each hero is decoded fresh from null, so existing heroes on the message are
                    // never modified in place, only appended after.
                    Proto_JavaNet.CountryMissionHero item = Read((Proto_JavaNet.CountryMissionHero)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CGetAllCountryMissionHeros created = new Proto_JavaNet.S2CGetAllCountryMissionHeros();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Field order on the wire is the friend list in field 1, then maxFriendNum in field 2, then
    /// extension data.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGetFriendList message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGetFriendList)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGetFriendList), message.GetType()); }
        System.Collections.Generic.List<Proto_JavaNet.FriendInfo> friends = message.friends;
        if (friends != null) {
            System.Collections.Generic.List<Proto_JavaNet.FriendInfo> items = friends;
            foreach (Proto_JavaNet.FriendInfo item in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // maxFriendNum is always written, so even an empty friend list produces the two bytes 0x10
        // 0x00 when the value is zero.
        int maxFriendNum = message.maxFriendNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(maxFriendNum, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Field 1 is the repeated FriendInfo list and field 2 the scalar maxFriendNum, the reverse of
    /// the S2CFindGoods layout. The branch order is swapped to match.
    /// </summary>
    private static Proto_JavaNet.S2CGetFriendList Read(Proto_JavaNet.S2CGetFriendList message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (message == null) {
                        Proto_JavaNet.S2CGetFriendList created = new Proto_JavaNet.S2CGetFriendList();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        Proto_JavaNet.S2CGetFriendList created = new Proto_JavaNet.S2CGetFriendList();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // A later field 2 overwrites an earlier one, so only the last maxFriendNum in
                    // the stream survives.
                    int maxFriendNum = reader.ReadInt32();
                    message.maxFriendNum = maxFriendNum;
                }
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CGetFriendList created = new Proto_JavaNet.S2CGetFriendList();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Proto_JavaNet.FriendInfo> list = message.friends;
                if (list == null) {
                    list = new System.Collections.Generic.List<Proto_JavaNet.FriendInfo>();
                }
                // Consecutive field 1 headers are consumed in the do-while without returning to
                // the outer loop, as in the other list readers.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Proto_JavaNet.FriendInfo> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Proto_JavaNet.FriendInfo item = Read((Proto_JavaNet.FriendInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CGetFriendList created = new Proto_JavaNet.S2CGetFriendList();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// A single scalar message: price is always written as varint field 1, even when zero, then any
    /// extension data.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGetPurchasePrice message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGetPurchasePrice)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGetPurchasePrice), message.GetType()); }
        int price = message.price;
        // For example, a price of 150 is written as tag 0x08 followed by the two varint bytes 0x96
        // 0x01, because 150 needs more than seven bits.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(price, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// The price field and unknown fields are the only two paths. An empty payload yields a default
    /// instance whose price is zero.
    /// </summary>
    private static Proto_JavaNet.S2CGetPurchasePrice Read(Proto_JavaNet.S2CGetPurchasePrice message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    Proto_JavaNet.S2CGetPurchasePrice created = new Proto_JavaNet.S2CGetPurchasePrice();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CGetPurchasePrice created = new Proto_JavaNet.S2CGetPurchasePrice();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // ReadInt32 decodes the varint; a ten-byte varint written for a negative price
                // decodes back to the same negative int32.
                int price = reader.ReadInt32();
                message.price = price;
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CGetPurchasePrice created = new Proto_JavaNet.S2CGetPurchasePrice();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// num is written first as varint field 1, then each RouletteInfo as a separate
    /// length-delimited field 2 entry, then extension data.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGetRoulette message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGetRoulette)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGetRoulette), message.GetType()); }
        int num = message.num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        System.Collections.Generic.List<Proto_JavaNet.RouletteInfo> rouletteInfo = message.rouletteInfo;
        // A null rouletteInfo list writes only num and the extension data.
        if (rouletteInfo != null) {
            System.Collections.Generic.List<Proto_JavaNet.RouletteInfo> items = rouletteInfo;
            foreach (Proto_JavaNet.RouletteInfo item in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Same two-field shape as the S2CFindGoods reader: a scalar num in field 1 and a repeated
    /// RouletteInfo list in field 2.
    /// </summary>
    private static Proto_JavaNet.S2CGetRoulette Read(Proto_JavaNet.S2CGetRoulette message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int fieldNumber;
            if (field != 1) {
                if (field != 2) {
                    if (message == null) {
                        Proto_JavaNet.S2CGetRoulette created = new Proto_JavaNet.S2CGetRoulette();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.AppendExtensionData(message);
                } else {
                    if (message == null) {
                        Proto_JavaNet.S2CGetRoulette created = new Proto_JavaNet.S2CGetRoulette();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    System.Collections.Generic.List<Proto_JavaNet.RouletteInfo> list = message.rouletteInfo;
                    if (list == null) {
                        list = new System.Collections.Generic.List<Proto_JavaNet.RouletteInfo>();
                    }
                    // The remembered field number lets the do-while take a run of field 2 entries
                    // in one pass; a field 1 between them ends the run and is handled by the outer
                    // loop.
                    fieldNumber = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List<Proto_JavaNet.RouletteInfo> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Proto_JavaNet.RouletteInfo item = Read((Proto_JavaNet.RouletteInfo)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CGetRoulette created = new Proto_JavaNet.S2CGetRoulette();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The last num read wins if field 1 occurs more than once.
                int num = reader.ReadInt32();
                message.num = num;
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CGetRoulette created = new Proto_JavaNet.S2CGetRoulette();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// The only known field is the repeated WorldMapInfo list in field 1, each element framed by
    /// its own length prefix.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGetWorldMap message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGetWorldMap)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGetWorldMap), message.GetType()); }
        System.Collections.Generic.List<Proto_JavaNet.WorldMapInfo> worldMapInfo = message.worldMapInfo;
        if (worldMapInfo != null) {
            System.Collections.Generic.List<Proto_JavaNet.WorldMapInfo> items = worldMapInfo;
            foreach (Proto_JavaNet.WorldMapInfo item in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes WorldMapInfo entries from field 1 into the message's existing list, with all other
    /// fields going to extension data.
    /// </summary>
    private static Proto_JavaNet.S2CGetWorldMap Read(Proto_JavaNet.S2CGetWorldMap message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    Proto_JavaNet.S2CGetWorldMap created = new Proto_JavaNet.S2CGetWorldMap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CGetWorldMap created = new Proto_JavaNet.S2CGetWorldMap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                System.Collections.Generic.List<Proto_JavaNet.WorldMapInfo> list = message.worldMapInfo;
                if (list == null) {
                    list = new System.Collections.Generic.List<Proto_JavaNet.WorldMapInfo>();
                }
                // As in the hero reader, fieldNumber is local to this branch because there is no
                // second known field.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<Proto_JavaNet.WorldMapInfo> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each map entry is decoded into a new WorldMapInfo since null is passed as
                    // the existing value.
                    Proto_JavaNet.WorldMapInfo item = Read((Proto_JavaNet.WorldMapInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CGetWorldMap created = new Proto_JavaNet.S2CGetWorldMap();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// guildId is a 64-bit value written as varint field 1, always present even when zero.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGuildCreate message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGuildCreate)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGuildCreate), message.GetType()); }
        long guildId = message.guildId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // WriteInt64 uses the plain varint form, so a guildId of 300 becomes tag 0x08 then 0xAC
        // 0x02, while a negative id takes ten bytes.
        ProtoBuf.ProtoWriter.WriteInt64(guildId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads guildId from field 1 with ReadInt64 to match the 64-bit writer. Reading it with
    /// ReadInt32 would fail on ids that need more than 32 bits.
    /// </summary>
    private static Proto_JavaNet.S2CGuildCreate Read(Proto_JavaNet.S2CGuildCreate message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    Proto_JavaNet.S2CGuildCreate created = new Proto_JavaNet.S2CGuildCreate();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CGuildCreate created = new Proto_JavaNet.S2CGuildCreate();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // A repeated field 1 overwrites guildId, so the last value in the stream is kept.
                long guildId = reader.ReadInt64();
                message.guildId = guildId;
            }
        }
        if (message == null) {
            Proto_JavaNet.S2CGuildCreate created = new Proto_JavaNet.S2CGuildCreate();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// Writes a single int32 position as varint field 1, always present, followed by extension
    /// data.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGuildSkillDelete message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGuildSkillDelete)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGuildSkillDelete), message.GetType()); }
        int position = message.position;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // A position of 0 still costs two bytes, 0x08 0x00, because the writer does not skip
        // default values.
        ProtoBuf.ProtoWriter.WriteInt32(position, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads position from field 1 and routes every other field number to extension data, using the
    /// same lazy-create pattern as the other readers.
    /// </summary>
    private static Proto_JavaNet.S2CGuildSkillDelete Read(Proto_JavaNet.S2CGuildSkillDelete message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    Proto_JavaNet.S2CGuildSkillDelete created = new Proto_JavaNet.S2CGuildSkillDelete();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                reader.AppendExtensionData(message);
            } else {
                if (message == null) {
                    Proto_JavaNet.S2CGuildSkillDelete created = new Proto_JavaNet.S2CGuildSkillDelete();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Without a field 1 in the stream, position stays at its default of zero on a new
                // message.
                int position = reader.ReadInt32();
                message.position = position;
            }
        }
        // An empty payload still produces an instance, so a delete message with no fields reads as
        // position zero rather than as null.
        if (message == null) {
            Proto_JavaNet.S2CGuildSkillDelete created = new Proto_JavaNet.S2CGuildSkillDelete();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    
    /// <summary>
    /// S2CGuildSkillUpdate carries a single nested GuildSkill in field 1. Derived message types are
    /// rejected by the same exact-type check.
    /// </summary>
    private static void Write(Proto_JavaNet.S2CGuildSkillUpdate message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(Proto_JavaNet.S2CGuildSkillUpdate)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.S2CGuildSkillUpdate), message.GetType()); }
        Proto_JavaNet.GuildSkill skill = message.skill;
        // When skill is null, no field 1 is written and the output holds only extension data,
        // possibly nothing at all.
        if (skill != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
            Write(skill, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data comes after the nested skill, matching the field-then-extension order
        // used by every writer in this class.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
