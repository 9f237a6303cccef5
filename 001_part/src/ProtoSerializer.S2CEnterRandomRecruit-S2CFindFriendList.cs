/*
 * Converts a group of server-to-client messages between their in-memory objects and protobuf wire
 * encoding, with one static Write and one Read overload per message type. Each Write checks the
 * exact runtime type, emits every field as a header followed by a value, and wraps nested messages
 * in StartSubItem/EndSubItem so they go out length-prefixed. Each Read loops over field headers
 * until the reader returns zero, dispatches on the field number, and calls the matching nested
 * Read overload of the same class. Field numbers a Read does not handle are stored on the instance
 * through IExtensible and written back at the end of the next Write, so unknown fields survive a
 * round trip. No state is shared between calls beyond the reader or writer passed in.
 */
using System;
using System.Collections.Generic;
using Proto_JavaNet;


public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes S2CEnterRandomRecruit, whose two fields are both varint int32, into instance, or
    /// into a new object when instance is null. A non-null instance is merged: a field present on
    /// the wire overwrites the old value, and a field that is absent keeps it. If a field number
    /// repeats, the last occurrence wins because each case simply reassigns. For example, the bytes
    /// 08 05 10 3C give freeCount 5 and freeTime 60, since header 0x08 is field 1 and 0x10 is field
    /// 2, both varint.
    /// </summary>
    private static global::Proto_JavaNet.S2CEnterRandomRecruit Read(global::Proto_JavaNet.S2CEnterRandomRecruit instance, global::ProtoBuf.ProtoReader source)

    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
        // which ends the loop; each case must consume its value so that the next header is read
        // from the right position.
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                // The object is created lazily on the first field and passed to NoteObject, which
                // registers it with the reader before any field is assigned; every case repeats
                // this so that whichever field arrives first creates the object.
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRandomRecruit()), source);
                }
                instance.freeCount = source.ReadInt32();
                break;
            case 2:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRandomRecruit()), source);
                }
                instance.freeTime = source.ReadInt32();
                break;
            // Any other field number, including one added to the message later, is not dropped:
            // AppendExtensionData copies its raw bytes onto the instance so that a later Write can
            // emit it again.
            default:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRandomRecruit()), source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                break;
        }
        // An empty message, such as a zero-length sub-item, never enters the loop body, so this
        // still returns a fresh default object rather than null.
        if (instance == null) {
            ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRandomRecruit()), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes S2CEnterRoomNotify, whose only field is an optional nested BattleData written as
    /// field 1 with wire type String, so its header byte is (1 &lt;&lt; 3) | 2 = 0x0A.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CEnterRoomNotify instance, global::ProtoBuf.ProtoWriter dest)
    
    {
        // Only the exact type is accepted; a subclass makes ThrowUnexpectedSubtype throw, because
        // this writer would drop any fields the subclass adds.
        if (((object)instance).GetType() != typeof(global::Proto_JavaNet.S2CEnterRoomNotify))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CEnterRoomNotify), ((object)instance).GetType());
        }
        global::Proto_JavaNet.BattleData tmpBattleData;
        // A null battleData writes nothing for field 1, so a reader sees the field as absent
        // rather than as an empty BattleData.
        if((tmpBattleData = instance.battleData) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem reserves a length prefix and EndSubItem fills it in after the nested
            // Write has run, so the token must be closed in the same order it was opened.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpBattleData, dest);
            Write(tmpBattleData, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Called last, so unknown fields kept from an earlier Read are re-emitted after all known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Decodes S2CEnterRoomNotify. The BattleData sub-message is read inside
    /// StartSubItem/EndSubItem, which limit the nested Read to the declared length and then check
    /// that it was fully consumed.
    /// </summary>
    private static global::Proto_JavaNet.S2CEnterRoomNotify Read(global::Proto_JavaNet.S2CEnterRoomNotify instance, global::ProtoBuf.ProtoReader source)

    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
            {
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRoomNotify()), source);
                }
                // The current battleData is passed in so that a repeated field 1 merges into the
                // existing BattleData instead of replacing it.
                global::Proto_JavaNet.BattleData obj = instance.battleData;
                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Proto_JavaNet.BattleData value = Read(obj, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // The result is stored only when the nested Read returns a non-null object, so an
                // existing battleData is never cleared here.
                if (value != null) {
                    instance.battleData = value;
                }
                break;
            }
            default:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRoomNotify()), source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                break;
        }
        if (instance == null) {
            ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRoomNotify()), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes S2CEnterRouletteItem, whose list of RouletteItemInfo goes out as repeated field 1,
    /// one length-prefixed entry per element in list order.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CEnterRouletteItem instance, global::ProtoBuf.ProtoWriter dest)
    
    {
        if (((object)instance).GetType() != typeof(global::Proto_JavaNet.S2CEnterRouletteItem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CEnterRouletteItem), ((object)instance).GetType());
        }
        List<global::Proto_JavaNet.RouletteItemInfo> tmpRouletteItemInfo;
        // A null list and an empty list both emit no field 1 at all, so a reader cannot tell them
        // apart.
        if((tmpRouletteItemInfo = instance.rouletteItemInfo) != null) {
            foreach (global::Proto_JavaNet.RouletteItemInfo item in tmpRouletteItemInfo)
            {
                // The header is written again for every element because repeated message fields
                // cannot be packed; three items give three separate 0x0A-prefixed entries.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Decodes S2CEnterRouletteItem, appending each RouletteItemInfo entry to the list it has in
    /// hand in wire order.
    /// </summary>
    private static global::Proto_JavaNet.S2CEnterRouletteItem Read(global::Proto_JavaNet.S2CEnterRouletteItem instance, global::ProtoBuf.ProtoReader source)

    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
            {
                List<global::Proto_JavaNet.RouletteItemInfo> tmpRouletteItemInfo;
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRouletteItem()), source);
                }
                if ((tmpRouletteItemInfo = instance.rouletteItemInfo) == null) {
                    tmpRouletteItemInfo = new List<global::Proto_JavaNet.RouletteItemInfo>();
                }
                // The current field number is saved so that TryReadFieldHeader below consumes the
                // next header only when it is the same field, letting consecutive entries be read
                // in one pass.
                int num = source.FieldNumber;
                // A do-while is used because the header of the first entry has already been read
                // by the outer loop; if the next header is a different field, TryReadFieldHeader
                // leaves it for the outer loop.
                do {
                    List<global::Proto_JavaNet.RouletteItemInfo> obj2 = tmpRouletteItemInfo;
                    global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each element is read into a fresh object by passing null, so entries never
                    // merge into one another.
                    global::Proto_JavaNet.RouletteItemInfo element = Read((global::Proto_JavaNet.RouletteItemInfo)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    obj2.Add(element);
                }
                while (source.TryReadFieldHeader(num));
                break;
            }
            default:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRouletteItem()), source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                break;
        }
        if (instance == null) {
            ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CEnterRouletteItem()), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes S2CExchangeSoul, whose two int32 fields are always written, even when zero, as
    /// fields 1 and 2 with wire type Varint.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CExchangeSoul instance, global::ProtoBuf.ProtoWriter dest)
    
    {
        if (((object)instance).GetType() != typeof(global::Proto_JavaNet.S2CExchangeSoul))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CExchangeSoul), ((object)instance).GetType());
        }
        int tmpNewRecruitSoulId;
        // For example, newRecruitSoulId 3 and recruitSoulId 7 give the bytes 08 03 10 07; a
        // negative value takes ten bytes, because int32 varints are sign-extended to 64 bits.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpNewRecruitSoulId = instance.newRecruitSoulId, dest);
        int tmpRecruitSoulId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpRecruitSoulId = instance.recruitSoulId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Decodes S2CExchangeSoul; a field missing from the wire keeps the default or current value of
    /// the instance, so a freshly created object reads it as zero.
    /// </summary>
    private static global::Proto_JavaNet.S2CExchangeSoul Read(global::Proto_JavaNet.S2CExchangeSoul instance, global::ProtoBuf.ProtoReader source)

    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExchangeSoul()), source);
                }
                instance.newRecruitSoulId = source.ReadInt32();
                break;
            case 2:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExchangeSoul()), source);
                }
                instance.recruitSoulId = source.ReadInt32();
                break;
            default:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExchangeSoul()), source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                break;
        }
        if (instance == null) {
            ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExchangeSoul()), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes S2CExtractAttachmentByType: repeated int64 ids as field 1, five int32 reward amounts
    /// as fields 2 to 6, and repeated MailItem sub-messages as field 7.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CExtractAttachmentByType instance, global::ProtoBuf.ProtoWriter dest)
    
    {
        if (((object)instance).GetType() != typeof(global::Proto_JavaNet.S2CExtractAttachmentByType))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CExtractAttachmentByType), ((object)instance).GetType());
        }
        List<long> tmpIds;
        if((tmpIds = instance.ids) != null) {
            // Each id is written with its own varint header rather than as one packed block; the
            // Read below accepts both forms.
            foreach (long item in tmpIds)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(item, dest);
            }
        }
        int tmpGiveMoney;
        // Unlike the always-written fields of S2CExchangeSoul and S2CFightEndNotify, each amount
        // here is skipped when it is zero, so a reader creating a new object sees the same zero
        // from the default.
        if((tmpGiveMoney = instance.giveMoney1) != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpGiveMoney, dest);
        }
        int tmpGiveMoney2;
        if((tmpGiveMoney2 = instance.giveMoney2) != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpGiveMoney2, dest);
        }
        int tmpGiveMoney3;
        if((tmpGiveMoney3 = instance.giveMoney3) != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpGiveMoney3, dest);
        }
        int tmpGiveElite;
        if((tmpGiveElite = instance.giveElite) != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpGiveElite, dest);
        }
        int tmpGivePrestige;
        if((tmpGivePrestige = instance.givePrestige) != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpGivePrestige, dest);
        }
        List<global::Proto_JavaNet.MailItem> tmpItems;
        if((tmpItems = instance.items) != null) {
            foreach (global::Proto_JavaNet.MailItem item2 in tmpItems)
            {
                // Field 7 with wire type String has the header byte (7 << 3) | 2 = 0x3A, followed
                // by each MailItem's length and bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item2, dest);
                Write(item2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Decodes S2CExtractAttachmentByType, appending ids and MailItem entries in wire order and
    /// overwriting the reward amounts whenever their fields appear.
    /// </summary>
    private static global::Proto_JavaNet.S2CExtractAttachmentByType Read(global::Proto_JavaNet.S2CExtractAttachmentByType instance, global::ProtoBuf.ProtoReader source)

    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
            {
                List<long> tmpIds;
                int num;
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                if ((tmpIds = instance.ids) == null) {
                    tmpIds = new List<long>();
                }
                // Field 1 may arrive unpacked, as one varint per header, or packed, as a single
                // length-delimited block of varints; the wire type tells which one was sent.
                if (source.WireType != global::ProtoBuf.WireType.String)
                {
                    // In the unpacked form, consecutive headers for field 1 are consumed here, so
                    // ids 5 and 9 sent as 08 05 08 09 are both added in one pass.
                    num = source.FieldNumber;
                    do {
                        tmpIds.Add(source.ReadInt64());
                    }
                    while (source.TryReadFieldHeader(num));
                }
                else
                {
                    // In the packed form, HasSubValue keeps returning true until the block's
                    // declared length is used up; for example, 0A 02 05 09 yields ids 5 and 9.
                    global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                        tmpIds.Add(source.ReadInt64());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                break;
            }
            // Fields 2 to 6 each hold one int32 reward amount read as a varint; a repeat of any of
            // them replaces the earlier value.
            case 2:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                instance.giveMoney1 = source.ReadInt32();
                break;
            case 3:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                instance.giveMoney2 = source.ReadInt32();
                break;
            case 4:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                instance.giveMoney3 = source.ReadInt32();
                break;
            case 5:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                instance.giveElite = source.ReadInt32();
                break;
            case 6:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                instance.givePrestige = source.ReadInt32();
                break;
            // MailItem entries are read as separate length-prefixed sub-messages, each into a new
            // object, and consecutive field 7 headers are consumed together.
            case 7:
            {
                List<global::Proto_JavaNet.MailItem> tmpItems;
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                if ((tmpItems = instance.items) == null) {
                    tmpItems = new List<global::Proto_JavaNet.MailItem>();
                }
                int num2 = source.FieldNumber;
                do {
                    List<global::Proto_JavaNet.MailItem> obj = tmpItems;
                    global::ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Proto_JavaNet.MailItem element = Read((global::Proto_JavaNet.MailItem)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    obj.Add(element);
                }
                while (source.TryReadFieldHeader(num2));
                break;
            }
            default:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                break;
        }
        if (instance == null) {
            ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CExtractAttachmentByType()), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes S2CFightEndNotify. Fields 1 to 13 are scalars written unconditionally, isWin as a 0
    /// or 1 varint and the rest as int32 varints; ItemList and HeroList follow as repeated
    /// sub-messages 14 and 15.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CFightEndNotify instance, global::ProtoBuf.ProtoWriter dest)
    
    {
        if (((object)instance).GetType() != typeof(global::Proto_JavaNet.S2CFightEndNotify))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CFightEndNotify), ((object)instance).GetType());
        }
        bool tmpIsWin;
        // Writing every scalar, even zero or false, makes each one present on the wire, so a Read
        // merging into an existing instance always overwrites these thirteen values.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmpIsWin = instance.isWin, dest);
        int tmpTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpTime = instance.time, dest);
        int tmpHighestDamage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpHighestDamage = instance.highestDamage, dest);
        int tmpPartLose;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpPartLose = instance.partLose, dest);
        int tmpSceneLose;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpSceneLose = instance.sceneLose, dest);
        int tmpScore;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpScore = instance.score, dest);
        int tmpRating;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpRating = instance.rating, dest);
        int tmpGuildManual;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpGuildManual = instance.guildManual, dest);
        int tmpGuildLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpGuildLevel = instance.guildLevel, dest);
        int tmpRewardExp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpRewardExp = instance.rewardExp, dest);
        int tmpRoleExp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpRoleExp = instance.roleExp, dest);
        int tmpMoney;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        // Field 12 carries money2 and field 13 carries money3; the temporary names differ from the
        // member names, so the field number is the one to check when changing this mapping.
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpMoney = instance.money2, dest);
        int tmpMoney2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmpMoney2 = instance.money3, dest);
        List<global::Proto_JavaNet.ItemCount> tmpItemList;
        if((tmpItemList = instance.ItemList) != null) {
            foreach (global::Proto_JavaNet.ItemCount item in tmpItemList)
            {
                // Field 14 with wire type String gives the header byte 14 * 8 + 2 = 114 (0x72),
                // which still fits in one varint byte; field numbers above 15 would need two.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::Proto_JavaNet.HeroInfo> tmpHeroList;
        if((tmpHeroList = instance.HeroList) != null) {
            foreach (global::Proto_JavaNet.HeroInfo item2 in tmpHeroList)
            {
                // HeroInfo entries go out last as field 15, header byte 0x7A, one length-prefixed
                // sub-message per hero in list order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item2, dest);
                Write(item2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Decodes S2CFightEndNotify: one case per scalar field, with each value replacing the previous
    /// one, plus two repeated-message cases for items and heroes.
    /// </summary>
    private static global::Proto_JavaNet.S2CFightEndNotify Read(global::Proto_JavaNet.S2CFightEndNotify instance, global::ProtoBuf.ProtoReader source)

    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                // ReadBoolean treats the varint as true when it is non-zero.
                instance.isWin = source.ReadBoolean();
                break;
            case 2:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.time = source.ReadInt32();
                break;
            case 3:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.highestDamage = source.ReadInt32();
                break;
            case 4:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.partLose = source.ReadInt32();
                break;
            case 5:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.sceneLose = source.ReadInt32();
                break;
            case 6:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.score = source.ReadInt32();
                break;
            case 7:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.rating = source.ReadInt32();
                break;
            case 8:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.guildManual = source.ReadInt32();
                break;
            case 9:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.guildLevel = source.ReadInt32();
                break;
            case 10:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.rewardExp = source.ReadInt32();
                break;
            case 11:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.roleExp = source.ReadInt32();
                break;
            case 12:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.money2 = source.ReadInt32();
                break;
            case 13:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                instance.money3 = source.ReadInt32();
                break;
            // ItemCount entries are read into fresh objects and appended in wire order;
            // consecutive field 14 headers are consumed here before control returns to the outer
            // loop.
            case 14:
            {
                List<global::Proto_JavaNet.ItemCount> tmpItemList;
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                if ((tmpItemList = instance.ItemList) == null) {
                    tmpItemList = new List<global::Proto_JavaNet.ItemCount>();
                }
                int num = source.FieldNumber;
                do {
                    List<global::Proto_JavaNet.ItemCount> obj = tmpItemList;
                    global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Proto_JavaNet.ItemCount element = Read((global::Proto_JavaNet.ItemCount)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    obj.Add(element);
                }
                while (source.TryReadFieldHeader(num));
                break;
            }
            // HeroInfo entries follow the same pattern as field 14; if item and hero entries are
            // interleaved on the wire, each run is read separately and still lands in the right
            // list.
            case 15:
            {
                List<global::Proto_JavaNet.HeroInfo> tmpHeroList;
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                if ((tmpHeroList = instance.HeroList) == null) {
                    tmpHeroList = new List<global::Proto_JavaNet.HeroInfo>();
                }
                int num3 = source.FieldNumber;
                do {
                    List<global::Proto_JavaNet.HeroInfo> obj4 = tmpHeroList;
                    global::ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Proto_JavaNet.HeroInfo element = Read((global::Proto_JavaNet.HeroInfo)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    obj4.Add(element);
                }
                while (source.TryReadFieldHeader(num3));
                break;
            }
            default:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                break;
        }
        if (instance == null) {
            ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFightEndNotify()), source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes S2CFindFriendList as repeated FriendInfo sub-messages under field 1, with nothing
    /// emitted for a null or empty list.
    /// </summary>
    private static void Write(global::Proto_JavaNet.S2CFindFriendList instance, global::ProtoBuf.ProtoWriter dest)
    
    {
        if (((object)instance).GetType() != typeof(global::Proto_JavaNet.S2CFindFriendList))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.S2CFindFriendList), ((object)instance).GetType());
        }
        List<global::Proto_JavaNet.FriendInfo> tmpFriends;
        if((tmpFriends = instance.friends) != null) {
            foreach (global::Proto_JavaNet.FriendInfo item in tmpFriends)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    
    /// <summary>
    /// Decodes S2CFindFriendList, reading each FriendInfo into a new object and appending it in
    /// wire order.
    /// </summary>
    private static global::Proto_JavaNet.S2CFindFriendList Read(global::Proto_JavaNet.S2CFindFriendList instance, global::ProtoBuf.ProtoReader source)

    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
            {
                List<global::Proto_JavaNet.FriendInfo> tmpFriends;
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFindFriendList()), source);
                }
                if ((tmpFriends = instance.friends) == null) {
                    tmpFriends = new List<global::Proto_JavaNet.FriendInfo>();
                }
                // The saved field number ends the inner loop at the first header that is not field
                // 1, which the outer loop then handles.
                int num = source.FieldNumber;
                do {
                    List<global::Proto_JavaNet.FriendInfo> obj = tmpFriends;
                    global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Proto_JavaNet.FriendInfo element = Read((global::Proto_JavaNet.FriendInfo)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    obj.Add(element);
                }
                while (source.TryReadFieldHeader(num));
                break;
            }
            default:
                if (instance == null) {
                    ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFindFriendList()), source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                break;
        }
        // A message with no fields, or one holding only unknown fields handled by the default
        // branch, still produces a non-null instance.
        if (instance == null) {
            ProtoBuf.ProtoReader.NoteObject((instance = new global::Proto_JavaNet.S2CFindFriendList()), source);
        }
        return instance;
    }
}
