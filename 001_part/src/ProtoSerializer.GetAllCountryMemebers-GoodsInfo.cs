/*
 * Encodes and decodes a set of game messages to and from the protobuf wire format by hand, with
 * one static Write and Read pair per message type. Writers emit each known field with its field
 * number and wire type. They recurse into nested messages through StartSubItem and EndSubItem,
 * then finish by re-emitting any unknown fields kept from an earlier read. Readers loop over field
 * headers until the current message ends, create the target object on the first field, and send
 * unrecognised field numbers into extension data. Two command messages share one mapping from CMD
 * members to fixed integers and reject any other value in both directions.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Proto_JavaNet;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Writes each member as its own field 1 entry, so the list goes out as a repeated, unpacked
	/// message field. A null list writes nothing, so a receiver cannot tell it from an empty list.
	/// </summary>
	private static void Write(GetAllCountryMemebers.S2CMsg a, ProtoWriter b)
	{
		// Only the exact type is accepted. A subclass instance is refused because this writer
		// knows only these fields and would drop any fields the subclass adds.
		if (a.GetType() != typeof(GetAllCountryMemebers.S2CMsg))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetAllCountryMemebers.S2CMsg), a.GetType());
		}
		List<Proto_JavaNet.CountryMember> members = a.members;
		if (members != null)
		{
			using (List<Proto_JavaNet.CountryMember>.Enumerator enumerator = members.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Proto_JavaNet.CountryMember countryMember = enumerator.Current;
					// The header goes first, then the length-prefixed body. StartSubItem reserves
					// room for the length and EndSubItem fills it in after the member's own Write
					// has run, so these three calls must stay paired and in this order.
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(countryMember, b);
					ProtoSerializer.Write(countryMember, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		// Unknown fields captured when this object was read are written back after the known ones,
		// so a message passed through keeps data this code does not understand.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Passing null makes the reader build a new object, while passing an instance merges the
	/// incoming fields into it. The loop ends when ReadFieldHeader returns zero at the end of the
	/// current message or sub-message.
	/// </summary>
	private static GetAllCountryMemebers.S2CMsg Read(GetAllCountryMemebers.S2CMsg a, ProtoReader b)
	{
		for (int fieldNumber = b.ReadFieldHeader(); fieldNumber > 0; fieldNumber = b.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				// The object is created only when the first field arrives. NoteObject registers it
				// with the reader right after construction, before any of its fields are filled.
				if (a == null)
				{
					GetAllCountryMemebers.S2CMsg s2CMsg = new GetAllCountryMemebers.S2CMsg();
					ProtoReader.NoteObject(s2CMsg, b);
					a = s2CMsg;
				}
				List<Proto_JavaNet.CountryMember> list = a.members;
				if (list == null)
				{
					list = new List<Proto_JavaNet.CountryMember>();
				}
				// Remembers field 1 so the do-while can consume consecutive field 1 entries in one
				// pass. TryReadFieldHeader advances only when the next header matches; otherwise
				// the outer loop sees that header. A later, non-adjacent run of field 1 re-enters
				// this branch.
				int fieldNumber2 = b.FieldNumber;
				do
				{
					List<Proto_JavaNet.CountryMember> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Each element is read with null, so every entry becomes a new CountryMember
					// and is never merged into an earlier one.
					Proto_JavaNet.CountryMember item = ProtoSerializer.Read((Proto_JavaNet.CountryMember)null, b);
					ProtoReader.EndSubItem(token, b);
					list2.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber2));
			}
			else
			{
				if (a == null)
				{
					GetAllCountryMemebers.S2CMsg s2CMsg2 = new GetAllCountryMemebers.S2CMsg();
					ProtoReader.NoteObject(s2CMsg2, b);
					a = s2CMsg2;
				}
				// Any other field number is stored raw on the object rather than skipped, which
				// lets the writer re-emit it later.
				b.AppendExtensionData(a);
			}
		}
		// If the stream holds no fields, the loop never creates the object, so this step
		// guarantees a non-null result: an empty message decodes to a default instance.
		if (a == null)
		{
			GetAllCountryMemebers.S2CMsg s2CMsg3 = new GetAllCountryMemebers.S2CMsg();
			ProtoReader.NoteObject(s2CMsg3, b);
			a = s2CMsg3;
		}
		return a;
	}

	/// <summary>
	/// cmd is always written, even at its default, because this writer has no skip condition for
	/// it.
	/// </summary>
	private static void Write(GetCountryTreasuryAndSalary a, ProtoWriter b)
	{
		if (a.GetType() != typeof(GetCountryTreasuryAndSalary))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetCountryTreasuryAndSalary), a.GetType());
		}
		CMD cmd = a.cmd;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		// Each CMD member maps to a fixed wire integer; for example, CMD.SCGetAllCountryMemeber is
		// sent as 8316. Any other member value throws instead of writing a number the reader would
		// refuse. GetMinisters uses the identical table, so both messages agree on the encoding.
		switch (cmd)
		{
		case CMD.SCGetMinisters:
			ProtoWriter.WriteInt32(8314, b);
			break;
		case CMD.SCGetCountryTreasuryAndSalary:
			ProtoWriter.WriteInt32(8315, b);
			break;
		case CMD.SCGetAllCountryMemeber:
			ProtoWriter.WriteInt32(8316, b);
			break;
		case CMD.SCSetCoutrySalary:
			ProtoWriter.WriteInt32(8317, b);
			break;
		case CMD.SCSetCoutrySalary2:
			ProtoWriter.WriteInt32(8318, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, cmd);
			break;
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Decodes the same fixed integers back to CMD members. The local starts at the default member
	/// and is assigned only when a listed value matches.
	/// </summary>
	private static GetCountryTreasuryAndSalary Read(GetCountryTreasuryAndSalary a, ProtoReader b)
	{
		CMD cmd = default(CMD);
		for (int fieldNumber = b.ReadFieldHeader(); fieldNumber > 0; fieldNumber = b.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (a == null)
				{
					GetCountryTreasuryAndSalary getCountryTreasuryAndSalary = new GetCountryTreasuryAndSalary();
					ProtoReader.NoteObject(getCountryTreasuryAndSalary, b);
					a = getCountryTreasuryAndSalary;
				}
				// Each nested test checks one exact value. Any number outside 8314 to 8318 reaches
				// ThrowEnumException, so the message fails to decode rather than holding an
				// unlisted command.
				int num = b.ReadInt32();
				if (num != 8314)
				{
					if (num != 8315)
					{
						if (num != 8316)
						{
							if (num != 8317)
							{
								if (num != 8318)
								{
									b.ThrowEnumException(typeof(CMD), num);
								}
								else
								{
									cmd = CMD.SCSetCoutrySalary2;
								}
							}
							else
							{
								cmd = CMD.SCSetCoutrySalary;
							}
						}
						else
						{
							cmd = CMD.SCGetAllCountryMemeber;
						}
					}
					else
					{
						cmd = CMD.SCGetCountryTreasuryAndSalary;
					}
				}
				else
				{
					cmd = CMD.SCGetMinisters;
				}
				// If field 1 appears twice, the later value wins because each occurrence
				// overwrites a.cmd.
				a.cmd = cmd;
			}
			else
			{
				if (a == null)
				{
					GetCountryTreasuryAndSalary getCountryTreasuryAndSalary2 = new GetCountryTreasuryAndSalary();
					ProtoReader.NoteObject(getCountryTreasuryAndSalary2, b);
					a = getCountryTreasuryAndSalary2;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null)
		{
			GetCountryTreasuryAndSalary getCountryTreasuryAndSalary3 = new GetCountryTreasuryAndSalary();
			ProtoReader.NoteObject(getCountryTreasuryAndSalary3, b);
			a = getCountryTreasuryAndSalary3;
		}
		return a;
	}

	/// <summary>
	/// Salaries go out as repeated field 1 entries. The two treasury amounts follow as fields 2 and
	/// 3 and are left out when they are zero.
	/// </summary>
	private static void Write(GetCountryTreasuryAndSalary.S2CMsg a, ProtoWriter b)
	{
		if (a.GetType() != typeof(GetCountryTreasuryAndSalary.S2CMsg))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetCountryTreasuryAndSalary.S2CMsg), a.GetType());
		}
		List<GetCountryTreasuryAndSalary.Salary> salaries = a.salaries;
		if (salaries != null)
		{
			using (List<GetCountryTreasuryAndSalary.Salary>.Enumerator enumerator = salaries.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					GetCountryTreasuryAndSalary.Salary salary = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(salary, b);
					ProtoSerializer.Write(salary, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		int countryMoney2 = a.countryMoney2;
		// Zero is treated as the default and is not written. A reader that receives no field 2
		// leaves countryMoney2 at whatever value the new object starts with.
		if (countryMoney2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(countryMoney2, b);
		}
		int countryMoney3 = a.countryMoney3;
		if (countryMoney3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(countryMoney3, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fields may arrive in any order, and the nested tests only dispatch on the number: 1 goes to
	/// salaries, 2 to countryMoney2, 3 to countryMoney3, and anything else to extension data.
	/// </summary>
	private static GetCountryTreasuryAndSalary.S2CMsg Read(GetCountryTreasuryAndSalary.S2CMsg a, ProtoReader b)
	{
		for (int fieldNumber = b.ReadFieldHeader(); fieldNumber > 0; fieldNumber = b.ReadFieldHeader())
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (a == null)
						{
							GetCountryTreasuryAndSalary.S2CMsg s2CMsg = new GetCountryTreasuryAndSalary.S2CMsg();
							ProtoReader.NoteObject(s2CMsg, b);
							a = s2CMsg;
						}
						b.AppendExtensionData(a);
					}
					else
					{
						if (a == null)
						{
							GetCountryTreasuryAndSalary.S2CMsg s2CMsg2 = new GetCountryTreasuryAndSalary.S2CMsg();
							ProtoReader.NoteObject(s2CMsg2, b);
							a = s2CMsg2;
						}
						int num = b.ReadInt32();
						a.countryMoney3 = num;
					}
				}
				else
				{
					if (a == null)
					{
						GetCountryTreasuryAndSalary.S2CMsg s2CMsg3 = new GetCountryTreasuryAndSalary.S2CMsg();
						ProtoReader.NoteObject(s2CMsg3, b);
						a = s2CMsg3;
					}
					int num = b.ReadInt32();
					a.countryMoney2 = num;
				}
			}
			else
			{
				if (a == null)
				{
					GetCountryTreasuryAndSalary.S2CMsg s2CMsg4 = new GetCountryTreasuryAndSalary.S2CMsg();
					ProtoReader.NoteObject(s2CMsg4, b);
					a = s2CMsg4;
				}
				List<GetCountryTreasuryAndSalary.Salary> list = a.salaries;
				if (list == null)
				{
					list = new List<GetCountryTreasuryAndSalary.Salary>();
				}
				// Consecutive salary entries are read in one pass, the same way as the member
				// lists, and each one becomes a new Salary.
				int fieldNumber2 = b.FieldNumber;
				do
				{
					List<GetCountryTreasuryAndSalary.Salary> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					GetCountryTreasuryAndSalary.Salary item = ProtoSerializer.Read((GetCountryTreasuryAndSalary.Salary)null, b);
					ProtoReader.EndSubItem(token, b);
					list2.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (a == null)
		{
			GetCountryTreasuryAndSalary.S2CMsg s2CMsg5 = new GetCountryTreasuryAndSalary.S2CMsg();
			ProtoReader.NoteObject(s2CMsg5, b);
			a = s2CMsg5;
		}
		return a;
	}

	/// <summary>
	/// Writes title, money2 and money3 as fields 1 to 3, skipping zeros. For title 3, money2 0 and
	/// money3 500, only fields 1 and 3 go out. Decoding then yields title 3 and money3 500, with
	/// money2 left untouched.
	/// </summary>
	private static void Write(GetCountryTreasuryAndSalary.Salary a, ProtoWriter b)
	{
		if (a.GetType() != typeof(GetCountryTreasuryAndSalary.Salary))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetCountryTreasuryAndSalary.Salary), a.GetType());
		}
		int title = a.title;
		if (title != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(title, b);
		}
		int money = a.money2;
		if (money != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(money, b);
		}
		int money2 = a.money3;
		if (money2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(money2, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// These are plain scalar reads, so a repeated field number simply overwrites the earlier
	/// value.
	/// </summary>
	private static GetCountryTreasuryAndSalary.Salary Read(GetCountryTreasuryAndSalary.Salary a, ProtoReader b)
	{
		for (int fieldNumber = b.ReadFieldHeader(); fieldNumber > 0; fieldNumber = b.ReadFieldHeader())
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (a == null)
						{
							GetCountryTreasuryAndSalary.Salary salary = new GetCountryTreasuryAndSalary.Salary();
							ProtoReader.NoteObject(salary, b);
							a = salary;
						}
						b.AppendExtensionData(a);
					}
					else
					{
						if (a == null)
						{
							GetCountryTreasuryAndSalary.Salary salary2 = new GetCountryTreasuryAndSalary.Salary();
							ProtoReader.NoteObject(salary2, b);
							a = salary2;
						}
						int num = b.ReadInt32();
						a.money3 = num;
					}
				}
				else
				{
					if (a == null)
					{
						GetCountryTreasuryAndSalary.Salary salary3 = new GetCountryTreasuryAndSalary.Salary();
						ProtoReader.NoteObject(salary3, b);
						a = salary3;
					}
					int num = b.ReadInt32();
					a.money2 = num;
				}
			}
			else
			{
				if (a == null)
				{
					GetCountryTreasuryAndSalary.Salary salary4 = new GetCountryTreasuryAndSalary.Salary();
					ProtoReader.NoteObject(salary4, b);
					a = salary4;
				}
				int num = b.ReadInt32();
				a.title = num;
			}
		}
		if (a == null)
		{
			GetCountryTreasuryAndSalary.Salary salary5 = new GetCountryTreasuryAndSalary.Salary();
			ProtoReader.NoteObject(salary5, b);
			a = salary5;
		}
		return a;
	}

	/// <summary>
	/// Uses the same CMD table and the same always-written field 1 as GetCountryTreasuryAndSalary.
	/// </summary>
	private static void Write(GetMinisters a, ProtoWriter b)
	{
		if (a.GetType() != typeof(GetMinisters))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetMinisters), a.GetType());
		}
		CMD cmd = a.cmd;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		switch (cmd)
		{
		case CMD.SCGetMinisters:
			ProtoWriter.WriteInt32(8314, b);
			break;
		case CMD.SCGetCountryTreasuryAndSalary:
			ProtoWriter.WriteInt32(8315, b);
			break;
		case CMD.SCGetAllCountryMemeber:
			ProtoWriter.WriteInt32(8316, b);
			break;
		case CMD.SCSetCoutrySalary:
			ProtoWriter.WriteInt32(8317, b);
			break;
		case CMD.SCSetCoutrySalary2:
			ProtoWriter.WriteInt32(8318, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, cmd);
			break;
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Mirrors the GetCountryTreasuryAndSalary reader value for value. A change to the CMD table
	/// must be made in all four places: both writers and both readers.
	/// </summary>
	private static GetMinisters Read(GetMinisters a, ProtoReader b)
	{
		CMD cmd = default(CMD);
		for (int fieldNumber = b.ReadFieldHeader(); fieldNumber > 0; fieldNumber = b.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (a == null)
				{
					GetMinisters getMinisters = new GetMinisters();
					ProtoReader.NoteObject(getMinisters, b);
					a = getMinisters;
				}
				int num = b.ReadInt32();
				if (num != 8314)
				{
					if (num != 8315)
					{
						if (num != 8316)
						{
							if (num != 8317)
							{
								if (num != 8318)
								{
									b.ThrowEnumException(typeof(CMD), num);
								}
								else
								{
									cmd = CMD.SCSetCoutrySalary2;
								}
							}
							else
							{
								cmd = CMD.SCSetCoutrySalary;
							}
						}
						else
						{
							cmd = CMD.SCGetAllCountryMemeber;
						}
					}
					else
					{
						cmd = CMD.SCGetCountryTreasuryAndSalary;
					}
				}
				else
				{
					cmd = CMD.SCGetMinisters;
				}
				a.cmd = cmd;
			}
			else
			{
				if (a == null)
				{
					GetMinisters getMinisters2 = new GetMinisters();
					ProtoReader.NoteObject(getMinisters2, b);
					a = getMinisters2;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null)
		{
			GetMinisters getMinisters3 = new GetMinisters();
			ProtoReader.NoteObject(getMinisters3, b);
			a = getMinisters3;
		}
		return a;
	}

	/// <summary>
	/// Has the same shape as GetAllCountryMemebers.S2CMsg: repeated CountryMember entries under
	/// field 1, followed by the kept extension data.
	/// </summary>
	private static void Write(GetMinisters.S2CMsg a, ProtoWriter b)
	{
		if (a.GetType() != typeof(GetMinisters.S2CMsg))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetMinisters.S2CMsg), a.GetType());
		}
		List<Proto_JavaNet.CountryMember> members = a.members;
		if (members != null)
		{
			using (List<Proto_JavaNet.CountryMember>.Enumerator enumerator = members.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Proto_JavaNet.CountryMember countryMember = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(countryMember, b);
					ProtoSerializer.Write(countryMember, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads the member list in the same way as GetAllCountryMemebers.S2CMsg, with consecutive
	/// field 1 entries consumed in one pass.
	/// </summary>
	private static GetMinisters.S2CMsg Read(GetMinisters.S2CMsg a, ProtoReader b)
	{
		for (int fieldNumber = b.ReadFieldHeader(); fieldNumber > 0; fieldNumber = b.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (a == null)
				{
					GetMinisters.S2CMsg s2CMsg = new GetMinisters.S2CMsg();
					ProtoReader.NoteObject(s2CMsg, b);
					a = s2CMsg;
				}
				List<Proto_JavaNet.CountryMember> list = a.members;
				if (list == null)
				{
					list = new List<Proto_JavaNet.CountryMember>();
				}
				int fieldNumber2 = b.FieldNumber;
				do
				{
					List<Proto_JavaNet.CountryMember> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					Proto_JavaNet.CountryMember item = ProtoSerializer.Read((Proto_JavaNet.CountryMember)null, b);
					ProtoReader.EndSubItem(token, b);
					list2.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber2));
			}
			else
			{
				if (a == null)
				{
					GetMinisters.S2CMsg s2CMsg2 = new GetMinisters.S2CMsg();
					ProtoReader.NoteObject(s2CMsg2, b);
					a = s2CMsg2;
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null)
		{
			GetMinisters.S2CMsg s2CMsg3 = new GetMinisters.S2CMsg();
			ProtoReader.NoteObject(s2CMsg3, b);
			a = s2CMsg3;
		}
		return a;
	}

	/// <summary>
	/// goodsId is written unconditionally, so even an id of zero is on the wire. The int fields use
	/// -1 as the not-set marker and are skipped at that value.
	/// </summary>
	private static void Write(Proto_JavaNet.Goods a, ProtoWriter b)
	{
		if (a.GetType() != typeof(Proto_JavaNet.Goods))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.Goods), a.GetType());
		}
		long goodsId = a.goodsId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt64(goodsId, b);
		int goodsCount = a.goodsCount;
		// Only -1 is skipped here. Zero is a real value and is sent, unlike in Salary, where zero
		// is the skipped default.
		if (goodsCount != -1)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(goodsCount, b);
		}
		int money = a.money1;
		if (money != -1)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(money, b);
		}
		int tipMoney1 = a.tipMoney1;
		if (tipMoney1 != -1)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(tipMoney1, b);
		}
		int times = a.times;
		if (times != -1)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(times, b);
		}
		string ownerName = a.ownerName;
		// A null or empty owner name is omitted.
		if (ownerName != null && ownerName != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, b);
			ProtoWriter.WriteString(ownerName, b);
		}
		Item goodsItem = a.goodsItem;
		// goodsItem is nested as a length-prefixed sub-message written by the Item writer. A null
		// item means field 7 is absent.
		if (goodsItem != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(goodsItem, b);
			ProtoSerializer.Write(goodsItem, b);
			ProtoWriter.EndSubItem(token, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Dispatches fields 1 to 7 to goodsId, goodsCount, money1, tipMoney1, times, ownerName and
	/// goodsItem. Any other number becomes extension data.
	/// </summary>
	private static Proto_JavaNet.Goods Read(Proto_JavaNet.Goods a, ProtoReader b)
	{
		for (int fieldNumber = b.ReadFieldHeader(); fieldNumber > 0; fieldNumber = b.ReadFieldHeader())
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (a == null)
										{
											Proto_JavaNet.Goods goods = new Proto_JavaNet.Goods();
											ProtoReader.NoteObject(goods, b);
											a = goods;
										}
										b.AppendExtensionData(a);
									}
									else
									{
										if (a == null)
										{
											Proto_JavaNet.Goods goods2 = new Proto_JavaNet.Goods();
											ProtoReader.NoteObject(goods2, b);
											a = goods2;
										}
										// The existing goodsItem is passed in, so a repeated field
										// 7 merges into the same Item instead of replacing it. The
										// result is stored only when non-null, so an existing item
										// is never cleared here.
										Item value = a.goodsItem;
										SubItemToken token = ProtoReader.StartSubItem(b);
										Item item = ProtoSerializer.Read(value, b);
										ProtoReader.EndSubItem(token, b);
										Item item2 = item;
										if (item2 != null)
										{
											a.goodsItem = item2;
										}
									}
								}
								else
								{
									if (a == null)
									{
										Proto_JavaNet.Goods goods3 = new Proto_JavaNet.Goods();
										ProtoReader.NoteObject(goods3, b);
										a = goods3;
									}
									string text = b.ReadString();
									// ownerName is replaced only when a string came back.
									if (text != null)
									{
										a.ownerName = text;
									}
								}
							}
							else
							{
								if (a == null)
								{
									Proto_JavaNet.Goods goods4 = new Proto_JavaNet.Goods();
									ProtoReader.NoteObject(goods4, b);
									a = goods4;
								}
								int num = b.ReadInt32();
								a.times = num;
							}
						}
						else
						{
							if (a == null)
							{
								Proto_JavaNet.Goods goods5 = new Proto_JavaNet.Goods();
								ProtoReader.NoteObject(goods5, b);
								a = goods5;
							}
							int num = b.ReadInt32();
							a.tipMoney1 = num;
						}
					}
					else
					{
						if (a == null)
						{
							Proto_JavaNet.Goods goods6 = new Proto_JavaNet.Goods();
							ProtoReader.NoteObject(goods6, b);
							a = goods6;
						}
						int num = b.ReadInt32();
						a.money1 = num;
					}
				}
				else
				{
					if (a == null)
					{
						Proto_JavaNet.Goods goods7 = new Proto_JavaNet.Goods();
						ProtoReader.NoteObject(goods7, b);
						a = goods7;
					}
					int num = b.ReadInt32();
					a.goodsCount = num;
				}
			}
			else
			{
				if (a == null)
				{
					Proto_JavaNet.Goods goods8 = new Proto_JavaNet.Goods();
					ProtoReader.NoteObject(goods8, b);
					a = goods8;
				}
				// goodsId is read as a 64-bit varint to match the WriteInt64 the writer uses.
				long num2 = b.ReadInt64();
				a.goodsId = num2;
			}
		}
		if (a == null)
		{
			Proto_JavaNet.Goods goods9 = new Proto_JavaNet.Goods();
			ProtoReader.NoteObject(goods9, b);
			a = goods9;
		}
		return a;
	}

	/// <summary>
	/// Writes the seven int fields of GoodsInfo as fields 1 to 7, each skipped at -1. For money1
	/// 100 with every other field at -1, the output is a single field 1 varint followed by any kept
	/// extension data.
	/// </summary>
	private static void Write(GoodsInfo a, ProtoWriter b)
	{
		if (a.GetType() != typeof(GoodsInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GoodsInfo), a.GetType());
		}
		int money = a.money1;
		if (money != -1)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(money, b);
		}
		int money2 = a.money2;
		if (money2 != -1)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(money2, b);
		}
		int money3 = a.money3;
		if (money3 != -1)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(money3, b);
		}
		int heroId = a.heroId;
		if (heroId != -1)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(heroId, b);
		}
		int heroGrade = a.heroGrade;
		if (heroGrade != -1)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(heroGrade, b);
		}
		int itemId = a.itemId;
		if (itemId != -1)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(itemId, b);
		}
		int itemCount = a.itemCount;
		if (itemCount != -1)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(itemCount, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
}
