/*
 * Converts five message types to and from protocol-buffer bytes by hand through protobuf-net's
 * ProtoWriter and ProtoReader: FightObj, FightViewObj, FriendInfo, GetAllCountryMemebers and its
 * nested C2SMsg. Each Write emits fields in ascending field-number order. Nested messages (Target,
 * PartObj, HeroSkill) are wrapped in StartSubItem/EndSubItem and passed to the matching overload
 * of Write or Read, chosen by static type. Each Read walks field headers until the reader reports
 * the end, creates the instance the first time one is needed, and registers it with NoteObject.
 * Unknown fields are kept as extension data, and Write appends them again at the end, so they
 * survive a read-then-write cycle. Types differ in which values are skipped as "absent": -1 for
 * FightObj, 0 or false for FightViewObj and C2SMsg, while FriendInfo skips only a null name.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Proto_JavaNet;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Every int field uses -1 as the "not set" value and is then left out of the output. A real
	/// value of -1 therefore cannot be sent; the reader just keeps whatever its instance already
	/// holds. Field number 12 is never written, and Read sends a 12 to extension data.
	/// </summary>
	private static void Write(FightObj obj, ProtoWriter writer)
	{
		// Only the exact type may be written. A derived instance makes ThrowUnexpectedSubtype
		// throw before any bytes are written, instead of being sent in the base shape.
		if (obj.GetType() != typeof(FightObj))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FightObj), obj.GetType());
		}
		if (obj.target != null)
		{
			// Field 1 is length-delimited. StartSubItem reserves the length prefix, the Target
			// overload writes the body, and EndSubItem fills in the length, so these three calls
			// must stay paired and in this order.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(obj.target, writer);
			ProtoSerializer.Write(obj.target, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// A tableId of 5 is written as the header for field 2, varint type, followed by the varint
		// 5. A tableId of -1 writes nothing.
		if (obj.tableId != -1)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.tableId, writer);
		}
		if (obj.level != -1)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.level, writer);
		}
		if (obj.px != -1)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.px, writer);
		}
		if (obj.py != -1)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.py, writer);
		}
		if (obj.posFace != -1)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.posFace, writer);
		}
		if (obj.maxHp != -1)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.maxHp, writer);
		}
		if (obj.curHp != -1)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.curHp, writer);
		}
		if (obj.maxMagic != -1)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.maxMagic, writer);
		}
		if (obj.curMagic != -1)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.curMagic, writer);
		}
		if (obj.moveSpeed != -1)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.moveSpeed, writer);
		}
		// Repeated field 13 is not packed: each part gets its own header and its own
		// length-delimited body. A null list writes nothing, and so does an empty one, so a reader
		// cannot tell the two apart.
		if (obj.parts != null)
		{
			List<PartObj> parts = obj.parts;
			foreach (PartObj current in parts)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current, writer);
				ProtoSerializer.Write(current, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// Field 14 comes after the repeated field 13, which keeps the ascending field order that
		// Read's dispatch does not depend on but the writer keeps throughout.
		if (obj.npcId != -1)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.npcId, writer);
		}
		// Skills follow the same unpacked repeated pattern as parts, under field 15, with one
		// header and one sub-item for each HeroSkill.
		if (obj.skills != null)
		{
			List<HeroSkill> skills = obj.skills;
			foreach (HeroSkill current2 in skills)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				SubItemToken token3 = ProtoWriter.StartSubItem(current2, writer);
				ProtoSerializer.Write(current2, writer);
				ProtoWriter.EndSubItem(token3, writer);
			}
		}
		// This test is inverted compared with the other fields: the flag is written only when it
		// is false, so false counts as the value to send and true as the absent one. A message
		// built from an instance whose flag is true carries no field 16 at all.
		if (!obj.isPlayOpenAni)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(obj.isPlayOpenAni, writer);
		}
		if (obj.heroGrade != -1)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.heroGrade, writer);
		}
		// Any unknown fields captured during an earlier Read are written back last, after all
		// known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Merges into obj when the caller passes one, otherwise builds a new FightObj. Each branch
	/// creates the instance only when it is still null, so a merge target is never replaced. Fields
	/// missing from the stream keep their existing values.
	/// </summary>
	private static FightObj Read(FightObj obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														if (num != 13)
														{
															if (num != 14)
															{
																if (num != 15)
																{
																	if (num != 16)
																	{
																		if (num != 17)
																		{
																			// Any field number not handled above, including 12
																			// and anything above 17, is stored as extension data
																			// instead of being dropped or causing an error.
																			if (obj == null)
																			{
																				FightObj fightObj = new FightObj();
																				ProtoReader.NoteObject(fightObj, reader);
																				obj = fightObj;
																			}
																			reader.AppendExtensionData(obj);
																		}
																		else
																		{
																			if (obj == null)
																			{
																				FightObj fightObj = new FightObj();
																				ProtoReader.NoteObject(fightObj, reader);
																				obj = fightObj;
																			}
																			int heroGrade = reader.ReadInt32();
																			obj.heroGrade = heroGrade;
																		}
																	}
																	else
																	{
																		if (obj == null)
																		{
																			FightObj fightObj = new FightObj();
																			ProtoReader.NoteObject(fightObj, reader);
																			obj = fightObj;
																		}
																		bool isPlayOpenAni = reader.ReadBoolean();
																		obj.isPlayOpenAni = isPlayOpenAni;
																	}
																}
																else
																{
																	if (obj == null)
																	{
																		FightObj fightObj = new FightObj();
																		ProtoReader.NoteObject(fightObj, reader);
																		obj = fightObj;
																	}
																	List<HeroSkill> list = obj.skills;
																	if (list == null)
																	{
																		list = new List<HeroSkill>();
																	}
																	// The current field number is remembered so the
																	// do/while can keep reading consecutive entries of
																	// the same repeated field. TryReadFieldHeader moves
																	// on only when the next header carries this same
																	// number, so three skill entries in a row are read
																	// in a single pass through this branch.
																	int fieldNumber = reader.FieldNumber;
																	do
																	{
																		List<HeroSkill> skillList = list;
																		SubItemToken token3 = ProtoReader.StartSubItem(reader);
																		// Passing null makes the HeroSkill overload build a
																		// new element for each entry instead of merging into
																		// an existing one.
																		HeroSkill value = ProtoSerializer.Read((HeroSkill)null, reader);
																		ProtoReader.EndSubItem(token3, reader);
																		skillList.Add(value);
																	}
																	while (reader.TryReadFieldHeader(fieldNumber));
																}
															}
															else
															{
																if (obj == null)
																{
																	FightObj fightObj = new FightObj();
																	ProtoReader.NoteObject(fightObj, reader);
																	obj = fightObj;
																}
																int npcId = reader.ReadInt32();
																obj.npcId = npcId;
															}
														}
														else
														{
															if (obj == null)
															{
																FightObj fightObj = new FightObj();
																ProtoReader.NoteObject(fightObj, reader);
																obj = fightObj;
															}
															List<PartObj> list2 = obj.parts;
															if (list2 == null)
															{
																list2 = new List<PartObj>();
															}
															int fieldNumber2 = reader.FieldNumber;
															do
															{
																List<PartObj> partList = list2;
																SubItemToken token4 = ProtoReader.StartSubItem(reader);
																// Each part, like each skill, is read into a new
																// instance inside its own sub-item token. EndSubItem
																// checks that the nested read finished exactly at
																// the sub-item's end.
																PartObj value2 = ProtoSerializer.Read((PartObj)null, reader);
																ProtoReader.EndSubItem(token4, reader);
																partList.Add(value2);
															}
															while (reader.TryReadFieldHeader(fieldNumber2));
														}
													}
													else
													{
														if (obj == null)
														{
															FightObj fightObj = new FightObj();
															ProtoReader.NoteObject(fightObj, reader);
															obj = fightObj;
														}
														int moveSpeed = reader.ReadInt32();
														obj.moveSpeed = moveSpeed;
													}
												}
												else
												{
													if (obj == null)
													{
														FightObj fightObj = new FightObj();
														ProtoReader.NoteObject(fightObj, reader);
														obj = fightObj;
													}
													int curMagic = reader.ReadInt32();
													obj.curMagic = curMagic;
												}
											}
											else
											{
												if (obj == null)
												{
													FightObj fightObj = new FightObj();
													ProtoReader.NoteObject(fightObj, reader);
													obj = fightObj;
												}
												int maxMagic = reader.ReadInt32();
												obj.maxMagic = maxMagic;
											}
										}
										else
										{
											if (obj == null)
											{
												FightObj fightObj = new FightObj();
												ProtoReader.NoteObject(fightObj, reader);
												obj = fightObj;
											}
											int curHp = reader.ReadInt32();
											obj.curHp = curHp;
										}
									}
									else
									{
										if (obj == null)
										{
											FightObj fightObj = new FightObj();
											ProtoReader.NoteObject(fightObj, reader);
											obj = fightObj;
										}
										int maxHp = reader.ReadInt32();
										obj.maxHp = maxHp;
									}
								}
								else
								{
									if (obj == null)
									{
										FightObj fightObj = new FightObj();
										ProtoReader.NoteObject(fightObj, reader);
										obj = fightObj;
									}
									int posFace = reader.ReadInt32();
									obj.posFace = posFace;
								}
							}
							else
							{
								if (obj == null)
								{
									FightObj fightObj = new FightObj();
									ProtoReader.NoteObject(fightObj, reader);
									obj = fightObj;
								}
								int py = reader.ReadInt32();
								obj.py = py;
							}
						}
						else
						{
							if (obj == null)
							{
								FightObj fightObj = new FightObj();
								ProtoReader.NoteObject(fightObj, reader);
								obj = fightObj;
							}
							int px = reader.ReadInt32();
							obj.px = px;
						}
					}
					else
					{
						if (obj == null)
						{
							FightObj fightObj = new FightObj();
							ProtoReader.NoteObject(fightObj, reader);
							obj = fightObj;
						}
						int level = reader.ReadInt32();
						obj.level = level;
					}
				}
				else
				{
					if (obj == null)
					{
						FightObj fightObj = new FightObj();
						ProtoReader.NoteObject(fightObj, reader);
						obj = fightObj;
					}
					int tableId = reader.ReadInt32();
					obj.tableId = tableId;
				}
			}
			else
			{
				if (obj == null)
				{
					FightObj fightObj = new FightObj();
					ProtoReader.NoteObject(fightObj, reader);
					obj = fightObj;
				}
				// The existing target is passed in so its fields are merged with the incoming
				// ones. A null result does not overwrite the current reference.
				Target existingTarget = obj.target;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				Target target = ProtoSerializer.Read(existingTarget, reader);
				ProtoReader.EndSubItem(token, reader);
				Target target2 = target;
				if (target2 != null)
				{
					obj.target = target2;
				}
			}
		}
		// An empty payload never enters the loop, yet it still returns a fresh, registered
		// FightObj rather than null.
		if (obj == null)
		{
			FightObj fightObj = new FightObj();
			ProtoReader.NoteObject(fightObj, reader);
			obj = fightObj;
		}
		return obj;
	}
	/// <summary>
	/// Here 0 and false mean absent, unlike the -1 used by FightObj. A miss with hpChange 0 and
	/// critical false writes only the target, attacker and skill. Field numbers 4 to 6 are never
	/// written.
	/// </summary>
	private static void Write(FightViewObj obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(FightViewObj))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FightViewObj), obj.GetType());
		}
		if (obj.target != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(obj.target, writer);
			ProtoSerializer.Write(obj.target, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// A negative hpChange such as -50 is written as a 32-bit varint. The protocol sign-extends
		// negative values, so it takes ten bytes on the wire.
		if (obj.hpChange != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.hpChange, writer);
		}
		if (obj.critical)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(obj.critical, writer);
		}
		// The attacker is a Target like the target field, but it goes out under field 7 and gets
		// its own sub-item token.
		if (obj.attacker != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(obj.attacker, writer);
			ProtoSerializer.Write(obj.attacker, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		if (obj.isDead)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(obj.isDead, writer);
		}
		// A single HeroSkill sub-message under field 9, unlike FightObj's repeated skills.
		if (obj.skill != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(obj.skill, writer);
			ProtoSerializer.Write(obj.skill, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		if (obj.comboIndex != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(obj.comboIndex, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Follows the same lazy-creation and merge pattern as the FightObj reader. Field numbers other
	/// than 1, 2, 3, 7, 8, 9 and 10 become extension data.
	/// </summary>
	private static FightViewObj Read(FightViewObj obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 7)
						{
							if (num != 8)
							{
								if (num != 9)
								{
									if (num != 10)
									{
										if (obj == null)
										{
											FightViewObj fightViewObj = new FightViewObj();
											ProtoReader.NoteObject(fightViewObj, reader);
											obj = fightViewObj;
										}
										reader.AppendExtensionData(obj);
									}
									else
									{
										if (obj == null)
										{
											FightViewObj fightViewObj = new FightViewObj();
											ProtoReader.NoteObject(fightViewObj, reader);
											obj = fightViewObj;
										}
										int comboIndex = reader.ReadInt32();
										obj.comboIndex = comboIndex;
									}
								}
								else
								{
									if (obj == null)
									{
										FightViewObj fightViewObj = new FightViewObj();
										ProtoReader.NoteObject(fightViewObj, reader);
										obj = fightViewObj;
									}
									// The existing skill is handed to the nested read so the
									// incoming fields merge into it. Only a non-null result
									// replaces the reference.
									HeroSkill existingSkill = obj.skill;
									SubItemToken token3 = ProtoReader.StartSubItem(reader);
									HeroSkill heroSkill = ProtoSerializer.Read(existingSkill, reader);
									ProtoReader.EndSubItem(token3, reader);
									HeroSkill heroSkill2 = heroSkill;
									if (heroSkill2 != null)
									{
										obj.skill = heroSkill2;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									FightViewObj fightViewObj = new FightViewObj();
									ProtoReader.NoteObject(fightViewObj, reader);
									obj = fightViewObj;
								}
								bool isDead = reader.ReadBoolean();
								obj.isDead = isDead;
							}
						}
						else
						{
							if (obj == null)
							{
								FightViewObj fightViewObj = new FightViewObj();
								ProtoReader.NoteObject(fightViewObj, reader);
								obj = fightViewObj;
							}
							// The attacker is merged the same way as the target. The two Target
							// fields are kept apart only by their field numbers, 7 and 1.
							Target existingAttacker = obj.attacker;
							SubItemToken token2 = ProtoReader.StartSubItem(reader);
							Target target = ProtoSerializer.Read(existingAttacker, reader);
							ProtoReader.EndSubItem(token2, reader);
							Target target2 = target;
							if (target2 != null)
							{
								obj.attacker = target2;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							FightViewObj fightViewObj = new FightViewObj();
							ProtoReader.NoteObject(fightViewObj, reader);
							obj = fightViewObj;
						}
						bool critical = reader.ReadBoolean();
						obj.critical = critical;
					}
				}
				else
				{
					if (obj == null)
					{
						FightViewObj fightViewObj = new FightViewObj();
						ProtoReader.NoteObject(fightViewObj, reader);
						obj = fightViewObj;
					}
					int hpChange = reader.ReadInt32();
					obj.hpChange = hpChange;
				}
			}
			else
			{
				if (obj == null)
				{
					FightViewObj fightViewObj = new FightViewObj();
					ProtoReader.NoteObject(fightViewObj, reader);
					obj = fightViewObj;
				}
				Target existingTarget = obj.target;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				Target target = ProtoSerializer.Read(existingTarget, reader);
				ProtoReader.EndSubItem(token, reader);
				Target target2 = target;
				if (target2 != null)
				{
					obj.target = target2;
				}
			}
		}
		if (obj == null)
		{
			FightViewObj fightViewObj = new FightViewObj();
			ProtoReader.NoteObject(fightViewObj, reader);
			obj = fightViewObj;
		}
		return obj;
	}
	/// <summary>
	/// Every scalar is written unconditionally, defaults included. A FriendInfo with id 0 and level
	/// 0 still sends both fields, each as a one-byte header followed by a one-byte zero varint.
	/// Only a null name is left out.
	/// </summary>
	private static void Write(FriendInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(FriendInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FriendInfo), obj.GetType());
		}
		// The id and offlineSecond are 64-bit varints, while level, vipLevel and state are 32-bit.
		long num = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(num, writer);
		string text = obj.name;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		int num2 = obj.level;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.vipLevel;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
		int num4 = obj.state;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
		// The online flag is always written, so a false value is sent explicitly as a zero varint
		// instead of being left out.
		bool flag = obj.isOnline;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(flag, writer);
		long num5 = obj.offlineSecond;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt64(num5, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fields that are absent keep the values of the instance passed in, or of a new FriendInfo
	/// when none is given.
	/// </summary>
	private static FriendInfo Read(FriendInfo obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (obj == null)
										{
											FriendInfo friendInfo = new FriendInfo();
											ProtoReader.NoteObject(friendInfo, reader);
											obj = friendInfo;
										}
										reader.AppendExtensionData(obj);
									}
									else
									{
										if (obj == null)
										{
											FriendInfo friendInfo = new FriendInfo();
											ProtoReader.NoteObject(friendInfo, reader);
											obj = friendInfo;
										}
										long offlineSecond = reader.ReadInt64();
										obj.offlineSecond = offlineSecond;
									}
								}
								else
								{
									if (obj == null)
									{
										FriendInfo friendInfo = new FriendInfo();
										ProtoReader.NoteObject(friendInfo, reader);
										obj = friendInfo;
									}
									bool isOnline = reader.ReadBoolean();
									obj.isOnline = isOnline;
								}
							}
							else
							{
								if (obj == null)
								{
									FriendInfo friendInfo = new FriendInfo();
									ProtoReader.NoteObject(friendInfo, reader);
									obj = friendInfo;
								}
								int state = reader.ReadInt32();
								obj.state = state;
							}
						}
						else
						{
							if (obj == null)
							{
								FriendInfo friendInfo = new FriendInfo();
								ProtoReader.NoteObject(friendInfo, reader);
								obj = friendInfo;
							}
							int vipLevel = reader.ReadInt32();
							obj.vipLevel = vipLevel;
						}
					}
					else
					{
						if (obj == null)
						{
							FriendInfo friendInfo = new FriendInfo();
							ProtoReader.NoteObject(friendInfo, reader);
							obj = friendInfo;
						}
						int level = reader.ReadInt32();
						obj.level = level;
					}
				}
				else
				{
					if (obj == null)
					{
						FriendInfo friendInfo = new FriendInfo();
						ProtoReader.NoteObject(friendInfo, reader);
						obj = friendInfo;
					}
					// The name is assigned only when ReadString returns a non-null value, so an
					// existing name is not cleared to null.
					string text = reader.ReadString();
					if (text != null)
					{
						obj.name = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					FriendInfo friendInfo = new FriendInfo();
					ProtoReader.NoteObject(friendInfo, reader);
					obj = friendInfo;
				}
				long id = reader.ReadInt64();
				obj.id = id;
			}
		}
		if (obj == null)
		{
			FriendInfo friendInfo = new FriendInfo();
			ProtoReader.NoteObject(friendInfo, reader);
			obj = friendInfo;
		}
		return obj;
	}
	/// <summary>
	/// Field 1 is always written, and each CMD member is mapped to an explicit wire number:
	/// CMD_GET_RANK_INFO goes out as 8314, through to CMD_COUNTRY_CHANGE as 8318. The header is
	/// written before the switch, so an unmapped value throws through ThrowEnumException after that
	/// header and abandons the message.
	/// </summary>
	private static void Write(GetAllCountryMemebers obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GetAllCountryMemebers))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetAllCountryMemebers), obj.GetType());
		}
		CMD cmd = obj.cmd;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (cmd)
		{
		case CMD.CMD_GET_RANK_INFO:
			ProtoWriter.WriteInt32(8314, writer);
			break;
		case CMD.CMD_GET_PEAK_VALUE:
			ProtoWriter.WriteInt32(8315, writer);
			break;
		case CMD.CMD_GET_OFFLIEN_VALUE:
			ProtoWriter.WriteInt32(8316, writer);
			break;
		case CMD.CMD_SET_OFFLIEN_VALUE:
			ProtoWriter.WriteInt32(8317, writer);
			break;
		case CMD.CMD_COUNTRY_CHANGE:
			ProtoWriter.WriteInt32(8318, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, cmd);
			break;
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static GetAllCountryMemebers Read(GetAllCountryMemebers obj, ProtoReader reader)
	{
		// Holds the decoded command. If field 1 appears more than once, each occurrence overwrites
		// it and the last one wins.
		CMD cmd = default(CMD);
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					GetAllCountryMemebers getAllCountryMemebers = new GetAllCountryMemebers();
					ProtoReader.NoteObject(getAllCountryMemebers, reader);
					obj = getAllCountryMemebers;
				}
				// Any field other than 1 is kept as extension data, so it is written back after
				// cmd by the Write above.
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					GetAllCountryMemebers getAllCountryMemebers = new GetAllCountryMemebers();
					ProtoReader.NoteObject(getAllCountryMemebers, reader);
					obj = getAllCountryMemebers;
				}
				// Maps the wire number back to its enum member, the reverse of the switch in
				// Write. For example, 8316 becomes CMD_GET_OFFLIEN_VALUE, and a number outside
				// 8314 to 8318 throws through ThrowEnumException.
				int value = reader.ReadInt32();
				if (value != 8314)
				{
					if (value != 8315)
					{
						if (value != 8316)
						{
							if (value != 8317)
							{
								if (value != 8318)
								{
									reader.ThrowEnumException(typeof(CMD), value);
								}
								else
								{
									cmd = CMD.CMD_COUNTRY_CHANGE;
								}
							}
							else
							{
								cmd = CMD.CMD_SET_OFFLIEN_VALUE;
							}
						}
						else
						{
							cmd = CMD.CMD_GET_OFFLIEN_VALUE;
						}
					}
					else
					{
						cmd = CMD.CMD_GET_PEAK_VALUE;
					}
				}
				else
				{
					cmd = CMD.CMD_GET_RANK_INFO;
				}
				// The result is assigned only inside the field-1 branch. A message without field 1
				// leaves obj.cmd as it was.
				obj.cmd = cmd;
			}
		}
		if (obj == null)
		{
			GetAllCountryMemebers getAllCountryMemebers = new GetAllCountryMemebers();
			ProtoReader.NoteObject(getAllCountryMemebers, reader);
			obj = getAllCountryMemebers;
		}
		return obj;
	}
	/// <summary>
	/// Zero page values are left out. A request for pageIndex 0 and pageSize 20 writes only field
	/// 2, and the reader then keeps its own pageIndex instead of receiving an explicit 0.
	/// </summary>
	private static void Write(GetAllCountryMemebers.C2SMsg obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GetAllCountryMemebers.C2SMsg))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetAllCountryMemebers.C2SMsg), obj.GetType());
		}
		int pageIndex = obj.pageIndex;
		if (pageIndex != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(pageIndex, writer);
		}
		int pageSize = obj.pageSize;
		if (pageSize != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(pageSize, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fields 1 and 2 go to pageIndex and pageSize, and everything else to extension data. An empty
	/// message yields a new C2SMsg whose page values are whatever the type sets by default.
	/// </summary>
	private static GetAllCountryMemebers.C2SMsg Read(GetAllCountryMemebers.C2SMsg obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						GetAllCountryMemebers.C2SMsg c2SMsg = new GetAllCountryMemebers.C2SMsg();
						ProtoReader.NoteObject(c2SMsg, reader);
						obj = c2SMsg;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						GetAllCountryMemebers.C2SMsg c2SMsg = new GetAllCountryMemebers.C2SMsg();
						ProtoReader.NoteObject(c2SMsg, reader);
						obj = c2SMsg;
					}
					int pageSize = reader.ReadInt32();
					obj.pageSize = pageSize;
				}
			}
			else
			{
				if (obj == null)
				{
					GetAllCountryMemebers.C2SMsg c2SMsg = new GetAllCountryMemebers.C2SMsg();
					ProtoReader.NoteObject(c2SMsg, reader);
					obj = c2SMsg;
				}
				int pageIndex = reader.ReadInt32();
				obj.pageIndex = pageIndex;
			}
		}
		// This guarantees a non-null result even when the stream contained no fields at all,
		// matching the other readers.
		if (obj == null)
		{
			GetAllCountryMemebers.C2SMsg c2SMsg = new GetAllCountryMemebers.C2SMsg();
			ProtoReader.NoteObject(c2SMsg, reader);
			obj = c2SMsg;
		}
		return obj;
	}
}
