/*
 * Reads and writes protocol-buffer messages for four Proto_JavaNet types through the protobuf-net
 * ProtoReader and ProtoWriter: ColiseumNotify is only read here, Country and CountryMember are
 * both written and read, and CountryMission is only written. Each Write first checks the exact
 * runtime type. It then emits numbered fields in ascending order, leaves out most fields whose
 * value equals a skip value, and finally appends any stored extension data. Each Read loops over
 * field headers until the reader reports none left, creates the target object the first time it is
 * needed, and keeps unknown field numbers as extension data. A Write and Read pair for one type
 * must agree on field numbers and wire types, or values land in the wrong member.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Fills instance, or a new ColiseumNotify when instance is null, from source. A field absent
	/// from the stream is never assigned, so passing an existing instance merges the message into
	/// it and leaves the other members as they were.
	/// </summary>
	private static global::Proto_JavaNet.ColiseumNotify Read(global::Proto_JavaNet.ColiseumNotify instance, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader yields the next field number, and zero or less ends the loop. An empty
		// payload therefore skips the loop entirely and reaches the creation step after it.
		while((fieldNumber = source.ReadFieldHeader()) > 0)
{
			int num2;
			switch (fieldNumber)
			{
				// Any field number other than 1 to 6 is not discarded: AppendExtensionData stores
				// the raw field on the object as extension data, so a later write of the object
				// can carry it along.
				default:
					if (instance == null)
					{
						// The object is created only when the first field arrives. NoteObject
						// registers it with the reader before any of its members are set, and
						// every case repeats this guard because any field may come first.
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
					}
					source.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
					}
					// Int32 fields are read as varints and assigned without a check. If the same
					// field number appears twice in the stream, the last value read wins.
					num2 = source.ReadInt32();
					instance.honorScores = num2;
					break;
				case 2:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
					}
					num2 = source.ReadInt32();
					instance.athleticsScores = num2;
					break;
				case 3:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
					}
					string propertyValue = source.ReadString();
					// A null from ReadString leaves playerName at its previous value instead of
					// overwriting it with null. An empty string is still assigned.
					if (propertyValue != null)
					{
						instance.playerName = propertyValue;
					}
					break;
				}
				case 4:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
					}
					num2 = source.ReadInt32();
					instance.fighting = num2;
					break;
				case 5:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
					}
					num2 = source.ReadInt32();
					instance.heroTypeId = num2;
					break;
				case 6:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
					}
					num2 = source.ReadInt32();
					instance.totalDamage = num2;
					break;
			}
		}
		// Reached with a null instance only when no field header was read and no object was passed
		// in. The caller then gets a fresh ColiseumNotify with its initial values instead of null.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Proto_JavaNet.ColiseumNotify(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes Country fields 1 to 19 to dest in ascending order. Fields equal to their skip value
	/// produce no bytes, and the Country reader below then leaves those members at whatever value
	/// the target object starts with.
	/// </summary>
	private static void Write(global::Proto_JavaNet.Country instance, ProtoWriter dest)
	{
		// Only an exact Country is accepted. A subclass instance makes ThrowUnexpectedSubtype
		// raise an exception before anything is written, because this writer knows only Country's
		// own members.
		if(instance.GetType() != typeof(global::Proto_JavaNet.Country)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.Country), instance.GetType());
		// countryId is written even when it is 0, unlike the integer fields after it, so field 1
		// is present in every Country message this produces.
		int num1 = instance.countryId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num1, dest);
		string str2 = instance.countryName;
		// countryName is skipped only when null, while kingName below is skipped for both null and
		// empty. An empty countryName still costs a one-byte header and a zero length byte.
		if (str2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(str2, dest);
		}
		string str = instance.kingName;
		if ((str != null) && !(str == ""))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}
		int num2 = instance.population;
		// Zero-valued integers are omitted. For example, population 0 writes nothing, while
		// population 150 writes a one-byte header followed by the two-byte varint 0x96 0x01.
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num = instance.populationMax;
		// populationMax uses -1 rather than 0 as its skip value: -1 writes nothing, while 0 is
		// written as a header plus one zero byte. WriteInt32 encodes negatives as ten-byte
		// varints, so any other negative value here takes eleven bytes.
		if (num != -1)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		int num3 = instance.heroCnt;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = instance.money2;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		int num5 = instance.money1;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		int num6 = instance.god;
		if (num6 != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num6, dest);
		}
		int num7 = instance.countryLv;
		if (num7 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num7, dest);
		}
		int num8 = instance.businessLv;
		if (num8 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num8, dest);
		}
		int num9 = instance.militaryLv;
		if (num9 != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num9, dest);
		}
		int num10 = instance.teachnologyLv;
		if (num10 != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num10, dest);
		}
		int num11 = instance.faithLv;
		if (num11 != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num11, dest);
		}
		int num12 = instance.developmentType;
		if (num12 != 0)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num12, dest);
		}
		int num13 = instance.winningCnt;
		if (num13 != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num13, dest);
		}
		int num14 = instance.failCnt;
		if (num14 != 0)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num14, dest);
		}
		string str3 = instance.citizenBulletin;
		// citizenBulletin and officerBulletin follow the kingName rule: a null or empty value
		// writes nothing, so a reader cannot tell an empty bulletin from an absent one.
		if ((str3 != null) && !(str3 == ""))
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
			ProtoWriter.WriteString(str3, dest);
		}
		string str4 = instance.officerBulletin;
		if ((str4 != null) && !(str4 == ""))
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
			ProtoWriter.WriteString(str4, dest);
		}
		// Extension data kept by an earlier Read, such as unknown field numbers, goes after field
		// 19. Unrecognised fields therefore survive a read-then-write round trip, at the end of
		// the message.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Uses the same lazy-creation loop as the ColiseumNotify reader for fields 1 to 19. Any other
	/// number becomes extension data, and an empty stream still returns a new Country.
	/// </summary>
	private static global::Proto_JavaNet.Country Read(global::Proto_JavaNet.Country instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
{
			// num2 and str are shared across all cases. Each case assigns them before use, so no
			// value carries over from one field to the next.
			int num2;
			string str;
			switch (fieldNumber)
			{
				default:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					source.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.countryId = num2;
					break;
				case 2:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					str = source.ReadString();
					// A null from ReadString leaves countryName unchanged. Fields 3, 18 and 19
					// below follow the same rule.
					if (str != null)
					{
						instance.countryName = str;
					}
					break;
				case 3:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					str = source.ReadString();
					if (str != null)
					{
						instance.kingName = str;
					}
					break;
				case 4:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.population = num2;
					break;
				case 5:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					// populationMax takes whatever value arrives, including -1 if a sender writes
					// it. When field 5 is absent, the member is never touched.
					instance.populationMax = num2;
					break;
				case 6:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.heroCnt = num2;
					break;
				case 7:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.money2 = num2;
					break;
				case 8:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.money1 = num2;
					break;
				case 9:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.god = num2;
					break;
				case 10:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.countryLv = num2;
					break;
				case 11:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.businessLv = num2;
					break;
				case 12:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.militaryLv = num2;
					break;
				case 13:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.teachnologyLv = num2;
					break;
				case 14:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.faithLv = num2;
					break;
				case 15:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.developmentType = num2;
					break;
				case 16:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.winningCnt = num2;
					break;
				case 17:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					num2 = source.ReadInt32();
					instance.failCnt = num2;
					break;
				case 18:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					str = source.ReadString();
					if (str != null)
					{
						instance.citizenBulletin = str;
					}
					break;
				case 19:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
					}
					str = source.ReadString();
					if (str != null)
					{
						instance.officerBulletin = str;
					}
					break;
			}
		}
		// Guarantees a non-null result when the stream held no fields and no instance was
		// supplied.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Proto_JavaNet.Country(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes CountryMember fields 1 to 15 in order. Integer fields are skipped at 0, name is
	/// skipped only when null, and declaration and countryName are skipped when null or empty.
	/// </summary>
	private static void Write(global::Proto_JavaNet.CountryMember instance, ProtoWriter dest)
	{
		// Rejects subclasses of CountryMember for the same reason as the Country writer.
		if(instance.GetType() != typeof(global::Proto_JavaNet.CountryMember)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.CountryMember), instance.GetType());
		// pid is a 64-bit value written with WriteInt64. Like Country's field 1, it is written
		// even when 0.
		long num1 = instance.pid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num1, dest);
		string str = instance.name;
		if (str != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}
		int num2 = instance.level;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num = instance.title;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		string str2 = instance.declaration;
		// An empty declaration is treated like a missing one and produces no bytes. name above, by
		// contrast, is written when empty.
		if ((str2 != null) && !(str2 == ""))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(str2, dest);
		}
		int num3 = instance.contribution;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = instance.twContribution;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		int num5 = instance.lwContribution;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		int num6 = instance.vipLevel;
		if (num6 != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num6, dest);
		}
		string str3 = instance.countryName;
		if ((str3 != null) && !(str3 == ""))
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(str3, dest);
		}
		int num7 = instance.countryFundMoney2;
		if (num7 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num7, dest);
		}
		int num8 = instance.countryFundMoney3;
		if (num8 != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num8, dest);
		}
		int num9 = instance.personalMoney2;
		if (num9 != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num9, dest);
		}
		int num10 = instance.personalMoney3;
		if (num10 != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num10, dest);
		}
		int num11 = instance.ranking;
		if (num11 != 0)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num11, dest);
		}
		// Appends stored extension data after field 15, so unknown fields kept by a previous read
		// are sent again.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads CountryMember fields 1 to 15 with the same loop, lazy creation, extension handling and
	/// null-string rule as the Country reader.
	/// </summary>
	private static global::Proto_JavaNet.CountryMember Read(global::Proto_JavaNet.CountryMember instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
{
			long num2;
			switch (fieldNumber)
			{
				default:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					source.AppendExtensionData(instance);
					break;
				case 1:
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					// Field 1 must stay ReadInt64 to match WriteInt64 in the writer, so
					// identifiers beyond the 32-bit range come back whole.
					num2 = source.ReadInt64();
					instance.pid = num2;
					break;
				case 2:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					string propertyValue = source.ReadString();
					// A null string leaves name as it was. Fields 5 and 10 below behave the same
					// way.
					if (propertyValue != null)
					{
						instance.name = propertyValue;
					}
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					// Each case declares its own local inside a braced block instead of sharing
					// one variable. The result is the same as in the Country reader.
					int num3 = source.ReadInt32();
					instance.level = num3;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num4 = source.ReadInt32();
					instance.title = num4;
					break;
				}
				case 5:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					string str2 = source.ReadString();
					if (str2 != null)
					{
						instance.declaration = str2;
					}
					break;
				}
				case 6:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num5 = source.ReadInt32();
					instance.contribution = num5;
					break;
				}
				case 7:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num6 = source.ReadInt32();
					instance.twContribution = num6;
					break;
				}
				case 8:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num7 = source.ReadInt32();
					instance.lwContribution = num7;
					break;
				}
				case 9:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num8 = source.ReadInt32();
					instance.vipLevel = num8;
					break;
				}
				case 10:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					string str3 = source.ReadString();
					if (str3 != null)
					{
						instance.countryName = str3;
					}
					break;
				}
				case 11:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num9 = source.ReadInt32();
					instance.countryFundMoney2 = num9;
					break;
				}
				case 12:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num10 = source.ReadInt32();
					instance.countryFundMoney3 = num10;
					break;
				}
				case 13:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num11 = source.ReadInt32();
					instance.personalMoney2 = num11;
					break;
				}
				case 14:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num12 = source.ReadInt32();
					instance.personalMoney3 = num12;
					break;
				}
				case 15:
				{
					if (instance == null)
					{
						ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
					}
					int num13 = source.ReadInt32();
					instance.ranking = num13;
					break;
				}
			}
		}
		// Without this step, an empty stream with no instance passed in would return null.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Proto_JavaNet.CountryMember(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes CountryMission fields 1 to 16. Three of them are enums that are translated to fixed
	/// wire numbers, and each enum is skipped when it equals its zero member.
	/// </summary>
	private static void Write(global::Proto_JavaNet.CountryMission instance, ProtoWriter dest)
	{
		// Only an exact CountryMission is accepted. A subclass instance makes
		// ThrowUnexpectedSubtype raise an exception.
		if(instance.GetType() != typeof(global::Proto_JavaNet.CountryMission)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto_JavaNet.CountryMission), instance.GetType());
		// id is written even when 0, so field 1 is present in every CountryMission message.
		int num1 = instance.id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num1, dest);
		global::Proto_JavaNet.CountryMission.Type enumValue2 = instance.type;
		// type is left out when it is Construction, which the switch maps to wire value 0.
		// Economize is written as header 2 followed by the varint 1.
		if(enumValue2 != global::Proto_JavaNet.CountryMission.Type.Construction) // optional
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			// The switch sends each enum member to a fixed number instead of casting, so the wire
			// value stays the same if the C# enum's underlying values change. Any member not
			// listed makes ThrowEnumException raise an error.
			switch (enumValue2)
			{
				case global::Proto_JavaNet.CountryMission.Type.Construction:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case global::Proto_JavaNet.CountryMission.Type.Economize:
					ProtoWriter.WriteInt32(1, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, enumValue2);
					break;
			}

		}
		global::Proto_JavaNet.CountryMission.Property enumValue1 = instance.property;
		// property is left out when it is Civilian. Officer is sent as 1 and General as 2.
		if(enumValue1 != global::Proto_JavaNet.CountryMission.Property.Civilian) // optional
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			switch (enumValue1)
			{
				case global::Proto_JavaNet.CountryMission.Property.Civilian:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case global::Proto_JavaNet.CountryMission.Property.Officer:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case global::Proto_JavaNet.CountryMission.Property.General:
					ProtoWriter.WriteInt32(2, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, enumValue1);
					break;
			}

		}
		int num2 = instance.exp;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num = instance.exp_x;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		// The req_item and honor fields alternate on the wire as pairs 6 and 7, 8 and 9, 10 and
		// 11. Each is skipped independently when 0, so one half of a pair can be present without
		// the other.
		int num3 = instance.req_item1;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = instance.honor1;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		int num5 = instance.req_item2;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num5, dest);
		}
		int num6 = instance.honor2;
		if (num6 != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num6, dest);
		}
		int num7 = instance.req_item3;
		if (num7 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num7, dest);
		}
		int num8 = instance.honor3;
		if (num8 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num8, dest);
		}
		int num9 = instance.target;
		if (num9 != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num9, dest);
		}
		int num10 = instance.money2;
		if (num10 != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num10, dest);
		}
		int num11 = instance.money3;
		if (num11 != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num11, dest);
		}
		global::Proto_JavaNet.DevelopmentType enumValue = instance.building;
		// building uses DevelopmentType and is skipped when it is Office. Shop, Army, Military and
		// Teach map to 1 to 4. For example, Army writes a one-byte header for field 15 and then
		// the value 2.
		if(enumValue != global::Proto_JavaNet.DevelopmentType.Office) // optional
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			switch (enumValue)
			{
				case global::Proto_JavaNet.DevelopmentType.Office:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case global::Proto_JavaNet.DevelopmentType.Shop:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case global::Proto_JavaNet.DevelopmentType.Army:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case global::Proto_JavaNet.DevelopmentType.Military:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case global::Proto_JavaNet.DevelopmentType.Teach:
					ProtoWriter.WriteInt32(4, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, enumValue);
					break;
			}

		}
		int num12 = instance.level;
		// level is the last numbered field. It follows building in field order even though it is a
		// plain integer with skip value 0.
		if (num12 != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num12, dest);
		}
		// Stored extension data is appended after field 16, after all known fields.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
