/*
 * Converts Proto_JavaNet message objects to and from the protocol buffer wire format with static
 * Read and Write overloads on a TypeModel subclass. Each Read loops over field headers until
 * ReadFieldHeader returns zero and switches on the field number. It creates the target object only
 * when first needed, and stores field numbers it does not recognise in the object's extension
 * data. Each Write emits its known fields in ascending field number and then replays that
 * extension data, so unrecognised fields survive a read and write cycle. The Hero writer nests
 * HeroBase, HeroSkill and HeroTraining values as length-prefixed sub-items by calling the matching
 * Write overload. The methods share no state beyond the reader or writer passed in.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;



#pragma warning disable CS1591

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{

	
	/// <summary>
	/// Fills value from the current message, or fills a new GoodsInfo when value is null, and
	/// returns it, so the result is never null. Each field overwrites its property, so a field
	/// number seen twice keeps its last value. Properties with no field on the wire keep whatever
	/// they already held.
	/// </summary>
	private static Proto_JavaNet.GoodsInfo Read(Proto_JavaNet.GoodsInfo value, ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns the next field number, or zero at the end of the message or
		// enclosing sub-item, which ends the loop. The wire type it reads is what the following
		// ReadInt32 or ReadInt64 call decodes against.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					// The object is created only once a field arrives. NoteObject then registers
					// it with the reader so that reference-tracked data read later can point back
					// to it. Every case repeats this guard because any field may be the first one
					// on the wire.
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					// Decodes a varint; for example, the bytes 0x08 0x2C arrive here as field 1
					// with the value 44.
					int _money1=source.ReadInt32();
					value.money1 = _money1;
					break;
				case 2:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _money2=source.ReadInt32();
					value.money2 = _money2;
					break;
				case 3:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _money3=source.ReadInt32();
					value.money3 = _money3;
					break;
				case 4:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _heroId=source.ReadInt32();
					value.heroId = _heroId;
					break;
				case 5:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _heroGrade=source.ReadInt32();
					value.heroGrade = _heroGrade;
					break;
				case 6:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _itemId=source.ReadInt32();
					value.itemId = _itemId;
					break;
				case 7:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _itemCount=source.ReadInt32();
					value.itemCount = _itemCount;
					break;
				default:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					// Any field number other than 1 to 7 is kept raw in the object's extension
					// data rather than dropped, so a later Write of this object can emit it again.
					source.AppendExtensionData(value);
					break;
			}
		}
		// Value is still null here only when it came in null and the message had no fields at all,
		// so an empty message yields a fresh GoodsInfo rather than null.
		if(value == null) { var tmp = new Proto_JavaNet.GoodsInfo(); ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}


	/// <summary>
	/// Writes all three fields every time, in field order 1, 2, 3, followed by any extension data.
	/// There is no -1 check here, so every field is always present on the wire.
	/// </summary>
	private static void Write(Proto_JavaNet.GoodsSubmit value, ProtoWriter writer)
	{
		
		// Only the exact GoodsSubmit type is accepted, because a subclass could carry members this
		// method does not write. value must not be null, since GetType on null throws
		// NullReferenceException.
		if(value.GetType() != typeof(Proto_JavaNet.GoodsSubmit)) ThrowUnexpectedSubtype(typeof(Proto_JavaNet.GoodsSubmit), value.GetType());
		
		long field_itemId = value.itemId;
		// A header is (field << 3) | wire type, so field 1 as Varint is the byte 0x08. An itemId
		// of 300 then follows as the varint bytes 0xAC 0x02.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(field_itemId, writer);
		
		int field_goodsCount = value.goodsCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// A negative goodsCount is written as a sign-extended 64-bit varint, so -1 takes ten bytes
		// here.
		ProtoWriter.WriteInt32(field_goodsCount, writer);
		
		int field_money1 = value.money1;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field_money1, writer);
		// Extension data goes after the known fields, so fields that Read placed there through its
		// default branch are written back unchanged.
		ProtoWriter.AppendExtensionData(value, writer);
	}


	/// <summary>
	/// Must agree with the GoodsSubmit writer on every field number and type. Field 1 is 64-bit on
	/// both sides, so changing only one side would break the pairing.
	/// </summary>
	private static Proto_JavaNet.GoodsSubmit Read(Proto_JavaNet.GoodsSubmit value, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsSubmit(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					long _itemId=source.ReadInt64();
					value.itemId = _itemId;
					break;
				case 2:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsSubmit(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _goodsCount=source.ReadInt32();
					value.goodsCount = _goodsCount;
					break;
				case 3:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsSubmit(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _money1=source.ReadInt32();
					value.money1 = _money1;
					break;
				default:
					if(value == null) { var tmp = new Proto_JavaNet.GoodsSubmit(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					source.AppendExtensionData(value);
					break;
			}
		}
		// Empty message case: returns a new GoodsSubmit holding its constructor defaults.
		if(value == null) { var tmp = new Proto_JavaNet.GoodsSubmit(); ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}


	/// <summary>
	/// id is always written. Every other int field is skipped when it holds exactly -1, and name is
	/// skipped when null or empty. A reader therefore sees those fields as absent and leaves the
	/// matching properties of its target object as they were.
	/// </summary>
	private static void Write(Proto_JavaNet.Guild value, ProtoWriter writer)
	{
		
		if(value.GetType() != typeof(Proto_JavaNet.Guild)) ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Guild), value.GetType());
		
		long field_id = value.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(field_id, writer);
		
		string field_name = value.name;
		// Null and an empty string are both left off the wire, so after a round trip the two
		// cannot be told apart.
		if (field_name != null)
		{
			if(field_name != "")
			{
				// Strings are length-delimited: the header 0x12 for field 2, then a varint byte
				// count, then the UTF-8 bytes. A name of "abc" therefore becomes 0x12 0x03
				// followed by three bytes.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(field_name, writer);
			}
		}
		
		int field_level = value.level;
		// Only -1 itself is skipped. Other negative values such as -2 are still written, each as a
		// ten-byte varint, and 5 is written as 0x18 0x05.
		if(field_level != -1)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_level, writer);
		}
		
		int field_curtExp = value.curtExp;
		if(field_curtExp != -1)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_curtExp, writer);
		}
		
		int field_maxExp = value.maxExp;
		if(field_maxExp != -1)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_maxExp, writer);
		}
		
		int field_curManual = value.curManual;
		if(field_curManual != -1)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_curManual, writer);
		}
		
		int field_maxManual = value.maxManual;
		if(field_maxManual != -1)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_maxManual, writer);
		}
		
		int field_money1 = value.money1;
		if(field_money1 != -1)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_money1, writer);
		}
		
		int field_money2 = value.money2;
		if(field_money2 != -1)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_money2, writer);
		}
		
		int field_money3 = value.money3;
		if(field_money3 != -1)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_money3, writer);
		}
		
		int field_talent = value.talent;
		if(field_talent != -1)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_talent, writer);
		}
		
		int field_elite = value.elite;
		if(field_elite != -1)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_elite, writer);
		}
		
		int field_fightHero1MiniId = value.fightHero1MiniId;
		if(field_fightHero1MiniId != -1)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_fightHero1MiniId, writer);
		}
		
		int field_fightHero2MiniId = value.fightHero2MiniId;
		if(field_fightHero2MiniId != -1)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_fightHero2MiniId, writer);
		}
		
		int field_fightHero3MiniId = value.fightHero3MiniId;
		if(field_fightHero3MiniId != -1)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_fightHero3MiniId, writer);
		}
		
		int field_prestige = value.prestige;
		if(field_prestige != -1)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_prestige, writer);
		}
		
		int field_honorScores = value.honorScores;
		if(field_honorScores != -1)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_honorScores, writer);
		}
		
		int field_lucky = value.lucky;
		if(field_lucky != -1)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_lucky, writer);
		}
		
		int field_vipLevel = value.vipLevel;
		if(field_vipLevel != -1)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_vipLevel, writer);
		}
		// Written after field 19, so any unrecognised fields kept from an earlier read follow all
		// known fields.
		ProtoWriter.AppendExtensionData(value, writer);
	}


	/// <summary>
	/// Reads Guild fields 1 to 19 into value and creates the object lazily, as the other readers
	/// do. Fields that the writer skipped because they held -1 or an empty name do not arrive.
	/// After reading into a new Guild, those properties hold the constructor's defaults.
	/// </summary>
	private static Proto_JavaNet.Guild Read(Proto_JavaNet.Guild value, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					long _id=source.ReadInt64();
					value.id = _id;
					break;
				case 2:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					string _name=source.ReadString();
					// A null result leaves the existing name in place. An empty string that
					// arrives on the wire is still assigned.
					if(_name != null) {value.name = _name;}
					break;
				case 3:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _level=source.ReadInt32();
					value.level = _level;
					break;
				case 4:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _curtExp=source.ReadInt32();
					value.curtExp = _curtExp;
					break;
				case 5:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _maxExp=source.ReadInt32();
					value.maxExp = _maxExp;
					break;
				case 6:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _curManual=source.ReadInt32();
					value.curManual = _curManual;
					break;
				case 7:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _maxManual=source.ReadInt32();
					value.maxManual = _maxManual;
					break;
				case 8:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _money1=source.ReadInt32();
					value.money1 = _money1;
					break;
				case 9:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _money2=source.ReadInt32();
					value.money2 = _money2;
					break;
				case 10:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _money3=source.ReadInt32();
					value.money3 = _money3;
					break;
				case 11:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _talent=source.ReadInt32();
					value.talent = _talent;
					break;
				case 12:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _elite=source.ReadInt32();
					value.elite = _elite;
					break;
				case 13:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _fightHero1MiniId=source.ReadInt32();
					value.fightHero1MiniId = _fightHero1MiniId;
					break;
				case 14:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _fightHero2MiniId=source.ReadInt32();
					value.fightHero2MiniId = _fightHero2MiniId;
					break;
				case 15:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _fightHero3MiniId=source.ReadInt32();
					value.fightHero3MiniId = _fightHero3MiniId;
					break;
				case 16:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _prestige=source.ReadInt32();
					value.prestige = _prestige;
					break;
				case 17:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _honorScores=source.ReadInt32();
					value.honorScores = _honorScores;
					break;
				case 18:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _lucky=source.ReadInt32();
					value.lucky = _lucky;
					break;
				case 19:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _vipLevel=source.ReadInt32();
					value.vipLevel = _vipLevel;
					break;
				default:
					if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					// Field numbers above 19 or otherwise unknown are stored in extension data, so
					// the Guild writer can replay them.
					source.AppendExtensionData(value);
					break;
			}
		}
		// Empty message case: returns a new Guild rather than null.
		if(value == null) { var tmp = new Proto_JavaNet.Guild(); ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}


	/// <summary>
	/// Like the GoodsSubmit writer, this writes all three fields every time, in field order, with
	/// no -1 check.
	/// </summary>
	private static void Write(Proto_JavaNet.GuildSkill value, ProtoWriter writer)
	{
		
		if(value.GetType() != typeof(Proto_JavaNet.GuildSkill)) ThrowUnexpectedSubtype(typeof(Proto_JavaNet.GuildSkill), value.GetType());
		
		int field_modelId = value.modelId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field_modelId, writer);
		
		int field_level = value.level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field_level, writer);
		
		int field_position = value.position;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(field_position, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}


	/// <summary>
	/// Reads modelId, level and position without checking which of them arrived, so a message
	/// without field 3 leaves value.position unchanged.
	/// </summary>
	private static Proto_JavaNet.GuildSkill Read(Proto_JavaNet.GuildSkill value, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if(value == null) { var tmp = new Proto_JavaNet.GuildSkill(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _modelId=source.ReadInt32();
					value.modelId = _modelId;
					break;
				case 2:
					if(value == null) { var tmp = new Proto_JavaNet.GuildSkill(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _level=source.ReadInt32();
					value.level = _level;
					break;
				case 3:
					if(value == null) { var tmp = new Proto_JavaNet.GuildSkill(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					int _position=source.ReadInt32();
					value.position = _position;
					break;
				default:
					if(value == null) { var tmp = new Proto_JavaNet.GuildSkill(); ProtoReader.NoteObject(tmp, source); value = tmp; }
					source.AppendExtensionData(value);
					break;
			}
		}
		if(value == null) { var tmp = new Proto_JavaNet.GuildSkill(); ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}


	/// <summary>
	/// Writes a Hero that holds nested data. base is a single sub-message in field 1, and skills
	/// and trainingPowers are repeated sub-messages in fields 3 and 12. Int fields 2 and 4 to 35
	/// are skipped when they hold -1. Everything is written in ascending field number, with
	/// extension data last.
	/// </summary>
	private static void Write(Proto_JavaNet.Hero value, ProtoWriter writer)
	{
		
		if(value.GetType() != typeof(Proto_JavaNet.Hero)) ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Hero), value.GetType());
		
		Proto_JavaNet.HeroBase field_base = value.@base;
		// A null base writes nothing, so field 1 is simply absent.
		if (field_base != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem opens a length-delimited nested message, and EndSubItem fills in its
			// length once the HeroBase body has been written. Tokens must be ended innermost
			// first, in the order they were opened.
			SubItemToken token_process = ProtoWriter.StartSubItem(field_base, writer);
			Write(field_base, writer);
			ProtoWriter.EndSubItem(token_process, writer);
		}
		
		int field_allTalent = value.allTalent;
		if(field_allTalent != -1)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_allTalent, writer);
		}
		
		List<Proto_JavaNet.HeroSkill> field_skills = value.skills;
		// A null list and an empty list both write nothing for field 3.
		if (field_skills != null)
		{
			List<Proto_JavaNet.HeroSkill>.Enumerator enumerator = field_skills.GetEnumerator();
			// Each skill gets its own field-3 header and length rather than one packed block, so
			// three skills produce three field-3 sub-messages in list order. The list must not
			// change during this loop, or the List enumerator throws InvalidOperationException.
			while (enumerator.MoveNext())
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token_process = ProtoWriter.StartSubItem(enumerator.Current, writer);
				Write(enumerator.Current, writer);
				ProtoWriter.EndSubItem(token_process, writer);
			}
		}
		
		int field_skillid1 = value.skillid1;
		// skillid1 to skillid3 follow the -1 rule, so an unset slot holding -1 is left off the
		// wire.
		if(field_skillid1 != -1)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_skillid1, writer);
		}
		
		int field_skillid2 = value.skillid2;
		if(field_skillid2 != -1)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_skillid2, writer);
		}
		
		int field_skillid3 = value.skillid3;
		if(field_skillid3 != -1)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_skillid3, writer);
		}
		
		int field_remainTalent = value.remainTalent;
		if(field_remainTalent != -1)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_remainTalent, writer);
		}
		
		int field_godId = value.godId;
		if(field_godId != -1)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_godId, writer);
		}
		
		int field_godLevel = value.godLevel;
		if(field_godLevel != -1)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_godLevel, writer);
		}
		
		int field_godElite = value.godElite;
		if(field_godElite != -1)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_godElite, writer);
		}
		
		int field_trainingCount = value.trainingCount;
		if(field_trainingCount != -1)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_trainingCount, writer);
		}
		
		List<Proto_JavaNet.HeroTraining> field_trainingPowers = value.trainingPowers;
		if (field_trainingPowers != null)
		{
			List<Proto_JavaNet.HeroTraining>.Enumerator enumerator = field_trainingPowers.GetEnumerator();
			// Same layout as skills: one field-12 sub-message for each HeroTraining, in list
			// order, through the HeroTraining Write overload.
			while (enumerator.MoveNext())
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				SubItemToken token_process = ProtoWriter.StartSubItem(enumerator.Current, writer);
				Write(enumerator.Current, writer);
				ProtoWriter.EndSubItem(token_process, writer);
			}
		}
		
		int field_addHp = value.addHp;
		if(field_addHp != -1)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addHp, writer);
		}
		
		int field_addMagic = value.addMagic;
		if(field_addMagic != -1)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addMagic, writer);
		}
		
		int field_addStr = value.addStr;
		if(field_addStr != -1)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addStr, writer);
		}
		
		int field_addAgi = value.addAgi;
		if(field_addAgi != -1)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addAgi, writer);
		}
		
		int field_addIlt = value.addIlt;
		if(field_addIlt != -1)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addIlt, writer);
		}
		
		int field_addMove = value.addMove;
		if(field_addMove != -1)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addMove, writer);
		}
		
		int field_addAttk = value.addAttk;
		if(field_addAttk != -1)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addAttk, writer);
		}
		
		int field_addDef = value.addDef;
		if(field_addDef != -1)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addDef, writer);
		}
		
		int field_addCritical = value.addCritical;
		if(field_addCritical != -1)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addCritical, writer);
		}
		
		int field_addToughness = value.addToughness;
		if(field_addToughness != -1)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addToughness, writer);
		}
		
		int field_addFrozenDef = value.addFrozenDef;
		if(field_addFrozenDef != -1)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addFrozenDef, writer);
		}
		
		int field_addBurningDef = value.addBurningDef;
		if(field_addBurningDef != -1)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addBurningDef, writer);
		}
		
		int field_addPosionDef = value.addPosionDef;
		if(field_addPosionDef != -1)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addPosionDef, writer);
		}
		
		int field_addParalysisDef = value.addParalysisDef;
		if(field_addParalysisDef != -1)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addParalysisDef, writer);
		}
		
		int field_addStiffDef = value.addStiffDef;
		if(field_addStiffDef != -1)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addStiffDef, writer);
		}
		
		int field_curHp = value.curHp;
		// curHp and curMp also follow the -1 rule, so a current value of exactly -1 is never sent,
		// while 0 is written as 0xE0 0x01 0x00.
		if(field_curHp != -1)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_curHp, writer);
		}
		
		int field_curMp = value.curMp;
		if(field_curMp != -1)
		{
			ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_curMp, writer);
		}
		
		int field_addFrozen = value.addFrozen;
		if(field_addFrozen != -1)
		{
			ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addFrozen, writer);
		}
		
		int field_addBurning = value.addBurning;
		if(field_addBurning != -1)
		{
			ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addBurning, writer);
		}
		
		int field_addPosion = value.addPosion;
		if(field_addPosion != -1)
		{
			ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addPosion, writer);
		}
		
		int field_addParalysis = value.addParalysis;
		if(field_addParalysis != -1)
		{
			ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addParalysis, writer);
		}
		
		int field_addDodgeDis = value.addDodgeDis;
		if(field_addDodgeDis != -1)
		{
			ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addDodgeDis, writer);
		}
		
		int field_addDodgeTime = value.addDodgeTime;
		if(field_addDodgeTime != -1)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
			ProtoWriter.WriteInt32(field_addDodgeTime, writer);
		}
		// Written after field 35, so any unrecognised fields kept from an earlier read come after
		// every known Hero field.
		ProtoWriter.AppendExtensionData(value, writer);
	}
}

#pragma warning restore CS1591
