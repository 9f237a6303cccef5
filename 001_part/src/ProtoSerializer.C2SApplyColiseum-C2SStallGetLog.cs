/*
 * The Write and Read overloads that the other parts of this model lack, in the same shape: each
 * Write refuses a subclass, emits the known fields in ascending field number (sub-messages
 * between StartSubItem and EndSubItem) and re-emits the unknown fields the object carried; each
 * Read creates the message at the first field, registers it with NoteObject and keeps unknown
 * fields as extension data. Where no Write or Read of a message stood, its fields come from the
 * client's uses of the message and are numbered from 1 in ordinal order of their names.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Routes a value to its typed Write by the integer key the model gave its type. Each case casts
  /// value to one exact class. A value whose runtime type differs from the case's class throws
  /// InvalidCastException before anything is written. For example, case 93 only accepts a C2SLogin,
  /// so knownTypes must map that type to 93 for a login to serialize.
  /// </summary>
  protected override void Serialize(int key, object value, ProtoWriter dest)
  {
    // Keys run from 0 to 336 without gaps, one per listed type, nested types included. Adding a
    // type means adding a case here and an entry with the same number in knownTypes. If the two
    // disagree, values are sent to the wrong Write and fail in the cast.
    switch (key)
    {
      case 0: Write((Proto_JavaNet.AchievementObj)value, dest); return;
      case 1: Write((Proto_JavaNet.ActivityObj)value, dest); return;
      case 2: Write((Proto_JavaNet.AppointMinister)value, dest); return;
      // A nested type has its own key. This is the inner C2SMsg of AppointMinister, separate from
      // the outer AppointMinister at key 2, and each reaches its own Write overload.
      case 3: Write((Proto_JavaNet.AppointMinister.C2SMsg)value, dest); return;
      case 4: Write((Proto_JavaNet.AreaInfo)value, dest); return;
      case 5: Write((Proto_JavaNet.BattleData)value, dest); return;
      case 6: Write((Proto_JavaNet.C2SAchievementList)value, dest); return;
      case 7: Write((Proto_JavaNet.C2SAchievementReceive)value, dest); return;
      case 8: Write((Proto_JavaNet.C2SActivityList)value, dest); return;
      case 9: Write((Proto_JavaNet.C2SActivityReceive)value, dest); return;
      case 10: Write((Proto_JavaNet.C2SAddFriend)value, dest); return;
      case 11: Write((Proto_JavaNet.C2SApplyColiseum)value, dest); return;
      case 12: Write((Proto_JavaNet.C2SApplyJoinCountry)value, dest); return;
      case 13: Write((Proto_JavaNet.C2SAreaList)value, dest); return;
      case 14: Write((Proto_JavaNet.C2SAreaTriggle)value, dest); return;
      case 15: Write((Proto_JavaNet.C2SBattleLeave)value, dest); return;
      case 16: Write((Proto_JavaNet.C2SBattleLoadFinish)value, dest); return;
      case 17: Write((Proto_JavaNet.C2SBoxOption)value, dest); return;
      case 18: Write((Proto_JavaNet.C2SBulletHit)value, dest); return;
      case 19: Write((Proto_JavaNet.C2SBuyGoods)value, dest); return;
      case 20: Write((Proto_JavaNet.C2SCheckLogin)value, dest); return;
      case 21: Write((Proto_JavaNet.C2SChooseDevelopType)value, dest); return;
      case 22: Write((Proto_JavaNet.C2SCityLineList)value, dest); return;
      case 23: Write((Proto_JavaNet.C2SCleanItemNewTag)value, dest); return;
      case 24: Write((Proto_JavaNet.C2SCountryCandiatesInfo)value, dest); return;
      case 25: Write((Proto_JavaNet.C2SCountryInfo)value, dest); return;
      case 26: Write((Proto_JavaNet.C2SCountryMemberInfo)value, dest); return;
      case 27: Write((Proto_JavaNet.C2SDeleteFriend)value, dest); return;
      case 28: Write((Proto_JavaNet.C2SDeleteMial)value, dest); return;
      case 29: Write((Proto_JavaNet.C2SDestructionBroken)value, dest); return;
      case 30: Write((Proto_JavaNet.C2SDonateItem)value, dest); return;
      case 31: Write((Proto_JavaNet.C2SElectAtkMapPoint)value, dest); return;
      case 32: Write((Proto_JavaNet.C2SElectGod)value, dest); return;
      case 33: Write((Proto_JavaNet.C2SEmptyMessage)value, dest); return;
      case 34: Write((Proto_JavaNet.C2SEnterBattle)value, dest); return;
      case 35: Write((Proto_JavaNet.C2SEnterColiseum)value, dest); return;
      case 36: Write((Proto_JavaNet.C2SEnterColiseumRank)value, dest); return;
      case 37: Write((Proto_JavaNet.C2SEnterExchangeSoul)value, dest); return;
      case 38: Write((Proto_JavaNet.C2SEnterHunting)value, dest); return;
      case 39: Write((Proto_JavaNet.C2SEnterMap)value, dest); return;
      case 40: Write((Proto_JavaNet.C2SEnterRandomRecruit)value, dest); return;
      case 41: Write((Proto_JavaNet.C2SEnterRoom)value, dest); return;
      case 42: Write((Proto_JavaNet.C2SEnterRouletteItem)value, dest); return;
      case 43: Write((Proto_JavaNet.C2SEvent)value, dest); return;
      case 44: Write((Proto_JavaNet.C2SExchangeHero)value, dest); return;
      case 45: Write((Proto_JavaNet.C2SExchangeMoney)value, dest); return;
      case 46: Write((Proto_JavaNet.C2SExchangeSoul)value, dest); return;
      case 47: Write((Proto_JavaNet.C2SExtractAttachment)value, dest); return;
      case 48: Write((Proto_JavaNet.C2SExtractAttachmentByType)value, dest); return;
      case 49: Write((Proto_JavaNet.C2SFindFriendList)value, dest); return;
      case 50: Write((Proto_JavaNet.C2SFindGoods)value, dest); return;
      case 51: Write((Proto_JavaNet.C2SFindGoodsById)value, dest); return;
      case 52: Write((Proto_JavaNet.C2SFindOrder)value, dest); return;
      case 53: Write((Proto_JavaNet.C2SFindOrderById)value, dest); return;
      case 54: Write((Proto_JavaNet.C2SGetAllCountryMissionHeros)value, dest); return;
      case 55: Write((Proto_JavaNet.C2SGetCountryMission)value, dest); return;
      case 56: Write((Proto_JavaNet.C2SGetCountryMission.MissionType)value, dest); return;
      case 57: Write((Proto_JavaNet.C2SGetFriendList)value, dest); return;
      case 58: Write((Proto_JavaNet.C2SGetPurchasePrice)value, dest); return;
      case 59: Write((Proto_JavaNet.C2SGetRoulette)value, dest); return;
      case 60: Write((Proto_JavaNet.C2SGetWorldMap)value, dest); return;
      case 61: Write((Proto_JavaNet.C2SGodhoodReset)value, dest); return;
      case 62: Write((Proto_JavaNet.C2SGodhoodUp)value, dest); return;
      case 63: Write((Proto_JavaNet.C2SGuildCreate)value, dest); return;
      case 64: Write((Proto_JavaNet.C2SGuildLogin)value, dest); return;
      case 65: Write((Proto_JavaNet.C2SGuildSkillDelete)value, dest); return;
      case 66: Write((Proto_JavaNet.C2SGuildSkillLearn)value, dest); return;
      case 67: Write((Proto_JavaNet.C2SHeartBeatMeg)value, dest); return;
      case 68: Write((Proto_JavaNet.C2SHeroAdvanced)value, dest); return;
      case 69: Write((Proto_JavaNet.C2SHeroCreate)value, dest); return;
      case 70: Write((Proto_JavaNet.C2SHeroForBuilding)value, dest); return;
      case 71: Write((Proto_JavaNet.C2SHeroInfo)value, dest); return;
      case 72: Write((Proto_JavaNet.C2SHeroInfoFind)value, dest); return;
      case 73: Write((Proto_JavaNet.C2SHeroList)value, dest); return;
      case 74: Write((Proto_JavaNet.C2SHeroSkillLearn)value, dest); return;
      case 75: Write((Proto_JavaNet.C2SHeroSkillReset)value, dest); return;
      case 76: Write((Proto_JavaNet.C2SItemCompositen)value, dest); return;
      case 77: Write((Proto_JavaNet.C2SItemEquip)value, dest); return;
      case 78: Write((Proto_JavaNet.C2SItemEquipAuto)value, dest); return;
      case 79: Write((Proto_JavaNet.C2SItemIdentify)value, dest); return;
      case 80: Write((Proto_JavaNet.C2SItemInlay)value, dest); return;
      case 81: Write((Proto_JavaNet.C2SItemList)value, dest); return;
      case 82: Write((Proto_JavaNet.C2SItemRepickGem)value, dest); return;
      case 83: Write((Proto_JavaNet.C2SItemResolve)value, dest); return;
      case 84: Write((Proto_JavaNet.C2SItemSell)value, dest); return;
      case 85: Write((Proto_JavaNet.C2SItemStrengthen)value, dest); return;
      case 86: Write((Proto_JavaNet.C2SItemUnload)value, dest); return;
      case 87: Write((Proto_JavaNet.C2SItemUse)value, dest); return;
      case 88: Write((Proto_JavaNet.C2SJoinFinalBattle)value, dest); return;
      case 89: Write((Proto_JavaNet.C2SJoinFinalBattle.Sequence)value, dest); return;
      case 90: Write((Proto_JavaNet.C2SJoinOutpostBattle)value, dest); return;
      case 91: Write((Proto_JavaNet.C2SKingSetFinalBattleTeam)value, dest); return;
      case 92: Write((Proto_JavaNet.C2SLeaveMap)value, dest); return;
      case 93: Write((Proto_JavaNet.C2SLogin)value, dest); return;
      case 94: Write((Proto_JavaNet.C2SLoginServerCheck)value, dest); return;
      case 95: Write((Proto_JavaNet.C2SMailGetNum)value, dest); return;
      case 96: Write((Proto_JavaNet.C2SMailList)value, dest); return;
      case 97: Write((Proto_JavaNet.C2SMapMove)value, dest); return;
      case 98: Write((Proto_JavaNet.C2SMove)value, dest); return;
      case 99: Write((Proto_JavaNet.C2SMoveStop)value, dest); return;
      case 100: Write((Proto_JavaNet.C2SNewHeroBuy)value, dest); return;
      case 101: Write((Proto_JavaNet.C2SNewHeroList)value, dest); return;
      case 102: Write((Proto_JavaNet.C2SOffShielding)value, dest); return;
      case 103: Write((Proto_JavaNet.C2SOpenHuntChests)value, dest); return;
      case 104: Write((Proto_JavaNet.C2SOrderCancel)value, dest); return;
      case 105: Write((Proto_JavaNet.C2SOrderMyList)value, dest); return;
      case 106: Write((Proto_JavaNet.C2SOrderSubmit)value, dest); return;
      case 107: Write((Proto_JavaNet.C2SPkHuntBoss)value, dest); return;
      case 108: Write((Proto_JavaNet.C2SProbeHunting)value, dest); return;
      case 109: Write((Proto_JavaNet.C2SProvide)value, dest); return;
      case 110: Write((Proto_JavaNet.C2SQuitColiseum)value, dest); return;
      case 111: Write((Proto_JavaNet.C2SRandomRecruit)value, dest); return;
      case 112: Write((Proto_JavaNet.C2SReadMail)value, dest); return;
      case 113: Write((Proto_JavaNet.C2SReceiveHuntChests)value, dest); return;
      case 114: Write((Proto_JavaNet.C2SRefreshSoul)value, dest); return;
      case 115: Write((Proto_JavaNet.C2SResetRouletteCount)value, dest); return;
      case 116: Write((Proto_JavaNet.C2SSceneRefurbish)value, dest); return;
      case 117: Write((Proto_JavaNet.C2SSellCancel)value, dest); return;
      case 118: Write((Proto_JavaNet.C2SSellMyList)value, dest); return;
      case 119: Write((Proto_JavaNet.C2SSellSubmit)value, dest); return;
      case 120: Write((Proto_JavaNet.C2SSendGmMail)value, dest); return;
      case 121: Write((Proto_JavaNet.C2SSendPlayerMail)value, dest); return;
      case 122: Write((Proto_JavaNet.C2SSetFithtHero)value, dest); return;
      case 123: Write((Proto_JavaNet.C2SSetHeroSkillPos)value, dest); return;
      case 124: Write((Proto_JavaNet.C2SShieldingFriend)value, dest); return;
      case 125: Write((Proto_JavaNet.C2SShopBuy)value, dest); return;
      case 126: Write((Proto_JavaNet.C2SShopList)value, dest); return;
      case 127: Write((Proto_JavaNet.C2SSkill)value, dest); return;
      case 128: Write((Proto_JavaNet.C2SStallBuy)value, dest); return;
      case 129: Write((Proto_JavaNet.C2SStallEnd)value, dest); return;
      case 130: Write((Proto_JavaNet.C2SStallGetLog)value, dest); return;
      case 131: Write((Proto_JavaNet.C2SStallGoodsList)value, dest); return;
      case 132: Write((Proto_JavaNet.C2SStallStart)value, dest); return;
      case 133: Write((Proto_JavaNet.C2SStiffSync)value, dest); return;
      case 134: Write((Proto_JavaNet.C2SStopRoulette)value, dest); return;
      case 135: Write((Proto_JavaNet.C2STaskList)value, dest); return;
      case 136: Write((Proto_JavaNet.C2STeamChangeCaptain)value, dest); return;
      case 137: Write((Proto_JavaNet.C2STeamExit)value, dest); return;
      case 138: Write((Proto_JavaNet.C2STeamInvite)value, dest); return;
      case 139: Write((Proto_JavaNet.C2STeamRemoveMember)value, dest); return;
      case 140: Write((Proto_JavaNet.C2STestCode)value, dest); return;
      case 141: Write((Proto_JavaNet.C2STextChat)value, dest); return;
      case 142: Write((Proto_JavaNet.C2STriaining)value, dest); return;
      case 143: Write((Proto_JavaNet.C2STriainingReset)value, dest); return;
      case 144: Write((Proto_JavaNet.C2STriainingSave)value, dest); return;
      case 145: Write((Proto_JavaNet.C2SVoiceChat)value, dest); return;
      case 146: Write((Proto_JavaNet.C2SVoteForKing)value, dest); return;
      case 147: Write((Proto_JavaNet.C2SWithdrawOutpostTeam)value, dest); return;
      case 148: Write((Proto_JavaNet.C2SWithdrowMissionHero)value, dest); return;
      case 149: Write((Proto_JavaNet.ChatMsgInfo)value, dest); return;
      case 150: Write((Proto_JavaNet.CMD)value, dest); return;
      case 151: Write((Proto_JavaNet.ColiseumNotify)value, dest); return;
      case 152: Write((Proto_JavaNet.Country)value, dest); return;
      case 153: Write((Proto_JavaNet.CountryMember)value, dest); return;
      case 154: Write((Proto_JavaNet.CountryMission)value, dest); return;
      case 155: Write((Proto_JavaNet.CountryMission.Property)value, dest); return;
      case 156: Write((Proto_JavaNet.CountryMission.Type)value, dest); return;
      case 157: Write((Proto_JavaNet.CountryMissionHero)value, dest); return;
      case 158: Write((Proto_JavaNet.DefineMeg)value, dest); return;
      case 159: Write((Proto_JavaNet.DevelopmentType)value, dest); return;
      case 160: Write((Proto_JavaNet.DonateMoney)value, dest); return;
      case 161: Write((Proto_JavaNet.DonateMoney.C2SMsg)value, dest); return;
      case 162: Write((Proto_JavaNet.EmitterCreate)value, dest); return;
      case 163: Write((Proto_JavaNet.FightObj)value, dest); return;
      case 164: Write((Proto_JavaNet.FightViewObj)value, dest); return;
      case 165: Write((Proto_JavaNet.FriendInfo)value, dest); return;
      case 166: Write((Proto_JavaNet.GetAllCountryMemebers)value, dest); return;
      case 167: Write((Proto_JavaNet.GetAllCountryMemebers.C2SMsg)value, dest); return;
      case 168: Write((Proto_JavaNet.GetAllCountryMemebers.S2CMsg)value, dest); return;
      case 169: Write((Proto_JavaNet.GetCountryTreasuryAndSalary)value, dest); return;
      case 170: Write((Proto_JavaNet.GetCountryTreasuryAndSalary.S2CMsg)value, dest); return;
      case 171: Write((Proto_JavaNet.GetCountryTreasuryAndSalary.Salary)value, dest); return;
      case 172: Write((Proto_JavaNet.GetMinisters)value, dest); return;
      case 173: Write((Proto_JavaNet.GetMinisters.S2CMsg)value, dest); return;
      case 174: Write((Proto_JavaNet.Goods)value, dest); return;
      case 175: Write((Proto_JavaNet.GoodsInfo)value, dest); return;
      case 176: Write((Proto_JavaNet.GoodsSubmit)value, dest); return;
      case 177: Write((Proto_JavaNet.Guild)value, dest); return;
      case 178: Write((Proto_JavaNet.GuildSkill)value, dest); return;
      case 179: Write((Proto_JavaNet.Hero)value, dest); return;
      case 180: Write((Proto_JavaNet.HeroBase)value, dest); return;
      case 181: Write((Proto_JavaNet.HeroHp)value, dest); return;
      case 182: Write((Proto_JavaNet.HeroInfo)value, dest); return;
      case 183: Write((Proto_JavaNet.HeroSkill)value, dest); return;
      case 184: Write((Proto_JavaNet.HeroTraining)value, dest); return;
      case 185: Write((Proto_JavaNet.HuntingPointInfo)value, dest); return;
      case 186: Write((Proto_JavaNet.Item)value, dest); return;
      case 187: Write((Proto_JavaNet.ItemCount)value, dest); return;
      case 188: Write((Proto_JavaNet.Mail)value, dest); return;
      case 189: Write((Proto_JavaNet.MailBase)value, dest); return;
      case 190: Write((Proto_JavaNet.MailItem)value, dest); return;
      case 191: Write((Proto_JavaNet.MailNum)value, dest); return;
      case 192: Write((Proto_JavaNet.MapPoint)value, dest); return;
      case 193: Write((Proto_JavaNet.MapPoint.Type)value, dest); return;
      case 194: Write((Proto_JavaNet.MessageBoxSenderPlayer)value, dest); return;
      case 195: Write((Proto_JavaNet.OrderSubmit)value, dest); return;
      case 196: Write((Proto_JavaNet.OutpostHero)value, dest); return;
      case 197: Write((Proto_JavaNet.PartObj)value, dest); return;
      case 198: Write((Proto_JavaNet.Point)value, dest); return;
      case 199: Write((Proto_JavaNet.PurchaseOrder)value, dest); return;
      case 200: Write((Proto_JavaNet.RankInfo)value, dest); return;
      case 201: Write((Proto_JavaNet.RouletteInfo)value, dest); return;
      case 202: Write((Proto_JavaNet.RouletteItemInfo)value, dest); return;
      case 203: Write((Proto_JavaNet.S2CAchievementList)value, dest); return;
      case 204: Write((Proto_JavaNet.S2CAchievementReceive)value, dest); return;
      case 205: Write((Proto_JavaNet.S2CActivityList)value, dest); return;
      case 206: Write((Proto_JavaNet.S2CActivityReceive)value, dest); return;
      case 207: Write((Proto_JavaNet.S2CAnimationDamageNotify)value, dest); return;
      case 208: Write((Proto_JavaNet.S2CAnimationPlayNotify)value, dest); return;
      case 209: Write((Proto_JavaNet.S2CAreaList)value, dest); return;
      case 210: Write((Proto_JavaNet.S2CAttritubeNotify)value, dest); return;
      case 211: Write((Proto_JavaNet.S2CBattleEmitterCreateNotify)value, dest); return;
      case 212: Write((Proto_JavaNet.S2CBattleKickoutNotify)value, dest); return;
      case 213: Write((Proto_JavaNet.S2CBattleLeave)value, dest); return;
      case 214: Write((Proto_JavaNet.S2CBattleLoadFinishNotify)value, dest); return;
      case 215: Write((Proto_JavaNet.S2CBattleRoleExit)value, dest); return;
      case 216: Write((Proto_JavaNet.S2CBattleStartNotify)value, dest); return;
      case 217: Write((Proto_JavaNet.S2CBattleSync)value, dest); return;
      case 218: Write((Proto_JavaNet.S2CBattleTriggle)value, dest); return;
      case 219: Write((Proto_JavaNet.S2CBuff)value, dest); return;
      case 220: Write((Proto_JavaNet.S2CBulletHitNotify)value, dest); return;
      case 221: Write((Proto_JavaNet.S2CChatCommonMsg)value, dest); return;
      case 222: Write((Proto_JavaNet.S2CChatResultMsg)value, dest); return;
      case 223: Write((Proto_JavaNet.S2CCheckLogin)value, dest); return;
      case 224: Write((Proto_JavaNet.S2CCityLineList)value, dest); return;
      case 225: Write((Proto_JavaNet.S2CCommontMsg)value, dest); return;
      case 226: Write((Proto_JavaNet.S2CCountryCandiatesInfo)value, dest); return;
      case 227: Write((Proto_JavaNet.S2CCountryInfo)value, dest); return;
      case 228: Write((Proto_JavaNet.S2CCountryMemberInfo)value, dest); return;
      case 229: Write((Proto_JavaNet.S2CCountryMission)value, dest); return;
      case 230: Write((Proto_JavaNet.S2CDataSender)value, dest); return;
      case 231: Write((Proto_JavaNet.S2CEnterBattleNotify)value, dest); return;
      case 232: Write((Proto_JavaNet.S2CEnterColiseum)value, dest); return;
      case 233: Write((Proto_JavaNet.S2CEnterColiseumRank)value, dest); return;
      case 234: Write((Proto_JavaNet.S2CEnterExchangeSoul)value, dest); return;
      case 235: Write((Proto_JavaNet.S2CEnterHunting)value, dest); return;
      case 236: Write((Proto_JavaNet.S2CEnterMap)value, dest); return;
      case 237: Write((Proto_JavaNet.S2CEnterRandomRecruit)value, dest); return;
      case 238: Write((Proto_JavaNet.S2CEnterRoomNotify)value, dest); return;
      case 239: Write((Proto_JavaNet.S2CEnterRouletteItem)value, dest); return;
      case 240: Write((Proto_JavaNet.S2CExchangeSoul)value, dest); return;
      case 241: Write((Proto_JavaNet.S2CExtractAttachmentByType)value, dest); return;
      case 242: Write((Proto_JavaNet.S2CFightEndNotify)value, dest); return;
      case 243: Write((Proto_JavaNet.S2CFindFriendList)value, dest); return;
      case 244: Write((Proto_JavaNet.S2CFindGoods)value, dest); return;
      case 245: Write((Proto_JavaNet.S2CFindGoodsById)value, dest); return;
      case 246: Write((Proto_JavaNet.S2CFindOrder)value, dest); return;
      case 247: Write((Proto_JavaNet.S2CFindOrderById)value, dest); return;
      case 248: Write((Proto_JavaNet.S2CGetAllCountryMissionHeros)value, dest); return;
      case 249: Write((Proto_JavaNet.S2CGetFriendList)value, dest); return;
      case 250: Write((Proto_JavaNet.S2CGetPurchasePrice)value, dest); return;
      case 251: Write((Proto_JavaNet.S2CGetRoulette)value, dest); return;
      case 252: Write((Proto_JavaNet.S2CGetWorldMap)value, dest); return;
      case 253: Write((Proto_JavaNet.S2CGuildCreate)value, dest); return;
      case 254: Write((Proto_JavaNet.S2CGuildSkillDelete)value, dest); return;
      case 255: Write((Proto_JavaNet.S2CGuildSkillUpdate)value, dest); return;
      case 256: Write((Proto_JavaNet.S2CGuildUPdateNotify)value, dest); return;
      case 257: Write((Proto_JavaNet.S2CHeroAdvanced)value, dest); return;
      case 258: Write((Proto_JavaNet.S2CHeroInfo)value, dest); return;
      case 259: Write((Proto_JavaNet.S2CHeroInfoFind)value, dest); return;
      case 260: Write((Proto_JavaNet.S2CHeroList)value, dest); return;
      case 261: Write((Proto_JavaNet.S2CHeroSkillReset)value, dest); return;
      case 262: Write((Proto_JavaNet.S2CHeroSkillUpdate)value, dest); return;
      case 263: Write((Proto_JavaNet.S2CHeroUpdate)value, dest); return;
      case 264: Write((Proto_JavaNet.S2CHuntUpdate)value, dest); return;
      case 265: Write((Proto_JavaNet.S2CItemAdd)value, dest); return;
      case 266: Write((Proto_JavaNet.S2CItemDelete)value, dest); return;
      case 267: Write((Proto_JavaNet.S2CItemInlay)value, dest); return;
      case 268: Write((Proto_JavaNet.S2CItemList)value, dest); return;
      case 269: Write((Proto_JavaNet.S2CItemStrengthen)value, dest); return;
      case 270: Write((Proto_JavaNet.S2CItemUpdate)value, dest); return;
      case 271: Write((Proto_JavaNet.S2CLogin)value, dest); return;
      case 272: Write((Proto_JavaNet.S2CLoginNotify)value, dest); return;
      case 273: Write((Proto_JavaNet.S2CLoginServerCheck)value, dest); return;
      case 274: Write((Proto_JavaNet.S2CMailGetNum)value, dest); return;
      case 275: Write((Proto_JavaNet.S2CMailList)value, dest); return;
      case 276: Write((Proto_JavaNet.S2CMapNoticePlayerChange)value, dest); return;
      case 277: Write((Proto_JavaNet.S2CMapNoticePlayerIn)value, dest); return;
      case 278: Write((Proto_JavaNet.S2CMapNoticePlayerOut)value, dest); return;
      case 279: Write((Proto_JavaNet.S2CMessageBox)value, dest); return;
      case 280: Write((Proto_JavaNet.S2CMessageBoxReply)value, dest); return;
      case 281: Write((Proto_JavaNet.S2CMoveNotify)value, dest); return;
      case 282: Write((Proto_JavaNet.S2CMoveStopNotify)value, dest); return;
      case 283: Write((Proto_JavaNet.S2CNewEnterNotify)value, dest); return;
      case 284: Write((Proto_JavaNet.S2CNewHeroGet)value, dest); return;
      case 285: Write((Proto_JavaNet.S2CNewHeroList)value, dest); return;
      case 286: Write((Proto_JavaNet.S2CNewMailNotice)value, dest); return;
      case 287: Write((Proto_JavaNet.S2CNoticeInfo)value, dest); return;
      case 288: Write((Proto_JavaNet.S2COrderMyList)value, dest); return;
      case 289: Write((Proto_JavaNet.S2COrderSubmit)value, dest); return;
      case 290: Write((Proto_JavaNet.S2COutpostHeroList)value, dest); return;
      case 291: Write((Proto_JavaNet.S2CProbeHunting)value, dest); return;
      case 292: Write((Proto_JavaNet.S2CRandomRecruit)value, dest); return;
      case 293: Write((Proto_JavaNet.S2CReadMail)value, dest); return;
      case 294: Write((Proto_JavaNet.S2CRefreshSoul)value, dest); return;
      case 295: Write((Proto_JavaNet.S2CSceneRefurbish)value, dest); return;
      case 296: Write((Proto_JavaNet.S2CScreenLock)value, dest); return;
      case 297: Write((Proto_JavaNet.S2CSellMyList)value, dest); return;
      case 298: Write((Proto_JavaNet.S2CSellSubmit)value, dest); return;
      case 299: Write((Proto_JavaNet.S2CShopBuy)value, dest); return;
      case 300: Write((Proto_JavaNet.S2CShopItemRefresh)value, dest); return;
      case 301: Write((Proto_JavaNet.S2CShopList)value, dest); return;
      case 302: Write((Proto_JavaNet.S2CSkillNotify)value, dest); return;
      case 303: Write((Proto_JavaNet.S2CStallEnd)value, dest); return;
      case 304: Write((Proto_JavaNet.S2CStallGetLog)value, dest); return;
      case 305: Write((Proto_JavaNet.S2CStallGoodsList)value, dest); return;
      case 306: Write((Proto_JavaNet.S2CStallNotice)value, dest); return;
      case 307: Write((Proto_JavaNet.S2CStiffSyncNotify)value, dest); return;
      case 308: Write((Proto_JavaNet.S2CStopRoulette)value, dest); return;
      case 309: Write((Proto_JavaNet.S2CTaskList)value, dest); return;
      case 310: Write((Proto_JavaNet.S2CTeamDisband)value, dest); return;
      case 311: Write((Proto_JavaNet.S2CTeamPlayerIn)value, dest); return;
      case 312: Write((Proto_JavaNet.S2CTeamPlayerOut)value, dest); return;
      case 313: Write((Proto_JavaNet.S2CTeamUpdateAll)value, dest); return;
      case 314: Write((Proto_JavaNet.S2CTeamUpdateCaptain)value, dest); return;
      case 315: Write((Proto_JavaNet.S2CTriaining)value, dest); return;
      case 316: Write((Proto_JavaNet.S2CTriainingReset)value, dest); return;
      case 317: Write((Proto_JavaNet.S2CTriainingSave)value, dest); return;
      case 318: Write((Proto_JavaNet.S2CTurnNotify)value, dest); return;
      case 319: Write((Proto_JavaNet.S2CUpdateDefine)value, dest); return;
      case 320: Write((Proto_JavaNet.S2CUpdateMapData)value, dest); return;
      case 321: Write((Proto_JavaNet.S2CUpdateXmlData)value, dest); return;
      case 322: Write((Proto_JavaNet.S2CWarMapPoints)value, dest); return;
      case 323: Write((Proto_JavaNet.SceneData)value, dest); return;
      case 324: Write((Proto_JavaNet.SceneLine)value, dest); return;
      case 325: Write((Proto_JavaNet.ScenePlayer)value, dest); return;
      case 326: Write((Proto_JavaNet.ShopGoodWill)value, dest); return;
      case 327: Write((Proto_JavaNet.ShopItem)value, dest); return;
      case 328: Write((Proto_JavaNet.StallGoods)value, dest); return;
      case 329: Write((Proto_JavaNet.StallSellLog)value, dest); return;
      case 330: Write((Proto_JavaNet.StallSubmit)value, dest); return;
      case 331: Write((Proto_JavaNet.StiffType)value, dest); return;
      case 332: Write((Proto_JavaNet.Target)value, dest); return;
      case 333: Write((Proto_JavaNet.TargetType)value, dest); return;
      case 334: Write((Proto_JavaNet.TaskObj)value, dest); return;
      case 335: Write((Proto_JavaNet.Team)value, dest); return;
      case 336: Write((Proto_JavaNet.WorldMapInfo)value, dest); return;
      // A key with no case, including the -1 GetKeyImpl returns for an unlisted type, ends here.
      // Nothing is written, not even extension data, and this method raises no error.
      default: return;
    }
  }
  /// <summary>
  /// Maps a Type to the key Serialize switches on. The lookup is on the exact Type, so a subclass
  /// of a listed message gets -1 like any unrelated type. No base types are searched.
  /// </summary>
  protected override int GetKeyImpl(Type key)
  {
    int value;
    // On a miss the out value is not a real key, and key 0 belongs to AchievementObj, so the
    // ternary must turn misses into -1. Returning value on its own would send any unknown type to
    // case 0.
    return knownTypes.TryGetValue(key, out value) ? value : -1;
  }
  /// <summary>
  /// Reads two 32-bit varints: field 1 into applyType and field 2 into heroId. Fields may arrive in
  /// any order, and a repeated number overwrites the earlier value. Example: bytes 08 02 10 07 give
  /// applyType 2 and heroId 7, and 10 07 08 02 gives the same object.
  /// </summary>
  private static Proto_JavaNet.C2SApplyColiseum Read(Proto_JavaNet.C2SApplyColiseum obj, ProtoReader reader)
  {
    int fieldNum;
    // ReadFieldHeader returns the next field number. It returns 0 at the end of the input, or at
    // the limit an enclosing StartSubItem set, so when this message is nested the loop stops at
    // its boundary.
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      // The instance is made only when a field actually arrives. A caller can therefore pass an
      // existing object and have the incoming fields merged into it. NoteObject tells the reader
      // about a new instance as soon as it exists, before its fields are filled.
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SApplyColiseum(), reader);
      switch (fieldNum)
      {
        case 1: obj.applyType = reader.ReadInt32(); break;
        case 2: obj.heroId = reader.ReadInt32(); break;
        // Any other number, such as a field 3 from a peer with a wider schema, is stored whole on
        // the object. The matching Write re-emits it, so unknown data survives a read-then-write
        // cycle.
        default: reader.AppendExtensionData(obj); break;
      }
    }
    // Reached only when the payload had no fields. A zero-length body still yields a fresh,
    // registered instance, so this method never returns null.
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SApplyColiseum(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written, so the output is exactly the extension data the object carries. An
  /// instance built locally and never read from the wire produces zero bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SApplyJoinCountry obj, ProtoWriter writer)
  {
    // The comparison is on exact types. A derived class is rejected with an exception instead of
    // being written as its base and losing what the subclass adds.
    if (obj.GetType() != typeof(Proto_JavaNet.C2SApplyJoinCountry))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SApplyJoinCountry), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// No field number is known here, so every field goes straight to extension data without a
  /// switch. Example: an incoming 08 05 (field 1, value 5) is kept verbatim and comes back out
  /// unchanged when the object is written again.
  /// </summary>
  private static Proto_JavaNet.C2SApplyJoinCountry Read(Proto_JavaNet.C2SApplyJoinCountry obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SApplyJoinCountry(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SApplyJoinCountry(), reader);
    return obj;
  }
  /// <summary>
  /// end goes out as field 1 and start as field 2. Both are written even at 0, since no default
  /// check guards them. Example: end 20 and start 10 encode as 08 14 10 0A, four bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SAreaList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SAreaList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SAreaList), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.end, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.start, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Mirrors the writer: field 1 fills end and field 2 fills start. A payload missing either field
  /// leaves that member as the constructor set it, because only fields that are present are
  /// assigned.
  /// </summary>
  private static Proto_JavaNet.C2SAreaList Read(Proto_JavaNet.C2SAreaList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SAreaList(), reader);
      switch (fieldNum)
      {
        case 1: obj.end = reader.ReadInt32(); break;
        case 2: obj.start = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SAreaList(), reader);
    return obj;
  }
  /// <summary>
  /// point is written as a length-delimited field 1 only when it is non-null. roleId (field 2) and
  /// triggleId (field 3) always follow as varints. With point null, roleId 4 and triggleId 9, the
  /// output is 10 04 18 09.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SAreaTriggle obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SAreaTriggle))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SAreaTriggle), obj.GetType());
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // StartSubItem opens a length-prefixed block for the nested message. EndSubItem closes it
      // with the same token after the nested Write has produced its bytes. The pair must bracket
      // exactly that one Write, or the length prefix covers the wrong bytes.
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.roleId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.triggleId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 is read inside its own length limit. If obj.point already exists, from a
  /// caller-supplied object or an earlier field 1 in the same payload, the nested Read fills that
  /// instance instead of replacing it. So two field-1 blocks merge into one point.
  /// </summary>
  private static Proto_JavaNet.C2SAreaTriggle Read(Proto_JavaNet.C2SAreaTriggle obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SAreaTriggle(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          // StartSubItem reads the length prefix and caps the reader there, so the nested Read's
          // own loop stops at the sub-message's end. EndSubItem then restores the outer limit, and
          // the outer loop resumes with field 2 or 3.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 2: obj.roleId = reader.ReadInt32(); break;
        case 3: obj.triggleId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SAreaTriggle(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written, so two fresh C2SBattleLeave instances serialize to the same zero-length
  /// output. Only fields kept from an earlier read make the output longer.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SBattleLeave obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SBattleLeave))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SBattleLeave), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// The loop only moves each incoming field into extension data. A zero-length body skips the
  /// loop, and the object is created after it.
  /// </summary>
  private static Proto_JavaNet.C2SBattleLeave Read(Proto_JavaNet.C2SBattleLeave obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBattleLeave(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBattleLeave(), reader);
    return obj;
  }
  /// <summary>
  /// The subtype check, then the stored unknown fields. The result is zero bytes unless the object
  /// was read from a payload that carried fields.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SBattleLoadFinish obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SBattleLoadFinish))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SBattleLoadFinish), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Accepts any field numbers, since none are known. For instance 08 01 18 02 yields an object
  /// whose extension data holds both fields in arrival order, ready to be written back.
  /// </summary>
  private static Proto_JavaNet.C2SBattleLoadFinish Read(Proto_JavaNet.C2SBattleLoadFinish obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBattleLoadFinish(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBattleLoadFinish(), reader);
    return obj;
  }
  /// <summary>
  /// messageId goes out as field 1, then option as field 2, both written whatever their value.
  /// Example: messageId 300 and option 1 encode as 08 AC 02 10 01. 300 takes two varint bytes
  /// because it exceeds 127.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SBoxOption obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SBoxOption))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SBoxOption), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.messageId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.option, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Nothing rejects duplicates. A field 2 that appears twice keeps only the last value, so 10 01
  /// 10 03 leaves option at 3.
  /// </summary>
  private static Proto_JavaNet.C2SBoxOption Read(Proto_JavaNet.C2SBoxOption obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBoxOption(), reader);
      switch (fieldNum)
      {
        case 1: obj.messageId = reader.ReadInt32(); break;
        case 2: obj.option = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBoxOption(), reader);
    return obj;
  }
  /// <summary>
  /// No member of C2SBulletHit is written here. The output comes only from extension data the
  /// object picked up when it was read.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SBulletHit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SBulletHit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SBulletHit), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field of this message lands in extension data. The object returned is either the
  /// caller's instance with those fields appended, or a new one.
  /// </summary>
  private static Proto_JavaNet.C2SBulletHit Read(Proto_JavaNet.C2SBulletHit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBulletHit(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBulletHit(), reader);
    return obj;
  }
  /// <summary>
  /// goodsId is a 64-bit value written as a varint under field 1. Example: goodsId 150 gives 08 96
  /// 01. A negative id takes ten varint bytes, because the varint carries the full two's-complement
  /// value.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SBuyGoods obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SBuyGoods))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SBuyGoods), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.goodsId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// ReadInt64 decodes up to ten varint bytes. Any value the writer emits, negatives included,
  /// comes back exactly.
  /// </summary>
  private static Proto_JavaNet.C2SBuyGoods Read(Proto_JavaNet.C2SBuyGoods obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBuyGoods(), reader);
      switch (fieldNum)
      {
        case 1: obj.goodsId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SBuyGoods(), reader);
    return obj;
  }
  /// <summary>
  /// token is written as field 1 only when it is neither null nor empty. Example: token "ab" gives
  /// 0A 02 61 62: the header, the byte length, then the UTF-8 bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SCheckLogin obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SCheckLogin))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SCheckLogin), obj.GetType());
    // Both null and "" send nothing, so the receiver can't tell them apart. A reader that sees no
    // field 1 leaves token as the constructor left it.
    if (obj.token != null && obj.token != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field 1 assigns token. A later field 1 in the same payload replaces the earlier string
  /// rather than adding to it.
  /// </summary>
  private static Proto_JavaNet.C2SCheckLogin Read(Proto_JavaNet.C2SCheckLogin obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCheckLogin(), reader);
      switch (fieldNum)
      {
        case 1: obj.token = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCheckLogin(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written, only extension data kept from a previous read.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SChooseDevelopType obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SChooseDevelopType))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SChooseDevelopType), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every incoming field is stored as extension data on the object created at the first field, or
  /// after the loop if none came.
  /// </summary>
  private static Proto_JavaNet.C2SChooseDevelopType Read(Proto_JavaNet.C2SChooseDevelopType obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SChooseDevelopType(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SChooseDevelopType(), reader);
    return obj;
  }
  /// <summary>
  /// mapId is written under field 1 even when it is 0. A zero mapId costs two bytes, 08 00, so the
  /// receiver sees an explicit 0 rather than an absent field.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SCityLineList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SCityLineList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SCityLineList), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.mapId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets mapId; other numbers are kept as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SCityLineList Read(Proto_JavaNet.C2SCityLineList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCityLineList(), reader);
      switch (fieldNum)
      {
        case 1: obj.mapId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCityLineList(), reader);
    return obj;
  }
  /// <summary>
  /// Each id gets its own field-1 header, the unpacked form. Example: ids 5 and 300 write 08 05 08
  /// AC 02. An empty list writes nothing for field 1, and the foreach needs itemIds to be non-null.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SCleanItemNewTag obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SCleanItemNewTag))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SCleanItemNewTag), obj.GetType());
    foreach (long item in obj.itemIds)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Appends to the existing itemIds list rather than replacing it. An object passed in with ids
  /// keeps them and gets the new ones after. Add needs the list to be non-null.
  /// </summary>
  private static Proto_JavaNet.C2SCleanItemNewTag Read(Proto_JavaNet.C2SCleanItemNewTag obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCleanItemNewTag(), reader);
      switch (fieldNum)
      {
        case 1:
          // Both encodings of a repeated field are accepted. A length-delimited field 1 is a
          // packed block: varints are read until HasSubValue reports its end. A plain varint field
          // 1 is a single id. Example: packed 0A 03 05 AC 02 and unpacked 08 05 08 AC 02 both add
          // 5, then 300.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.itemIds.Add(reader.ReadInt64());
            // Closes the packed block and restores the outer limit. An empty block, 0A 00, adds
            // nothing but still counts as a field, so the object exists.
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.itemIds.Add(reader.ReadInt64());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCleanItemNewTag(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less: only carried extension data is written, so a fresh instance sends no bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SCountryCandiatesInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SCountryCandiatesInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SCountryCandiatesInfo), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Unknown fields are all this reader handles. They are appended to the object in the order they
  /// arrive.
  /// </summary>
  private static Proto_JavaNet.C2SCountryCandiatesInfo Read(Proto_JavaNet.C2SCountryCandiatesInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCountryCandiatesInfo(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCountryCandiatesInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Subtype check, then the unknown fields carried from an earlier read; no member of its own is
  /// written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SCountryInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SCountryInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SCountryInfo), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Any payload is accepted. Each field is copied into extension data, so nothing is lost or
  /// interpreted.
  /// </summary>
  private static Proto_JavaNet.C2SCountryInfo Read(Proto_JavaNet.C2SCountryInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCountryInfo(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCountryInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Writes nothing beyond the stored extension data; the subtype check runs first, so a subclass
  /// fails before any byte is written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SCountryMemberInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SCountryMemberInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SCountryMemberInfo), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// No known fields: each header read is followed by storing that field whole.
  /// </summary>
  private static Proto_JavaNet.C2SCountryMemberInfo Read(Proto_JavaNet.C2SCountryMemberInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCountryMemberInfo(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SCountryMemberInfo(), reader);
    return obj;
  }
  /// <summary>
  /// friendId is written as a 64-bit varint under field 1 even when 0. Example: friendId 7 gives 08
  /// 07, and 0 gives 08 00.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SDeleteFriend obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SDeleteFriend))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SDeleteFriend), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.friendId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets friendId; a second field 1 overwrites it.
  /// </summary>
  private static Proto_JavaNet.C2SDeleteFriend Read(Proto_JavaNet.C2SDeleteFriend obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDeleteFriend(), reader);
      switch (fieldNum)
      {
        case 1: obj.friendId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDeleteFriend(), reader);
    return obj;
  }
  /// <summary>
  /// ids are written unpacked under field 1, one header per id. A list of n ids each under 128
  /// takes 2n bytes, so three such ids give six bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SDeleteMial obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SDeleteMial))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SDeleteMial), obj.GetType());
    foreach (long item in obj.ids)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// New ids are added after any already in obj.ids, so reading into a reused object accumulates
  /// rather than resets.
  /// </summary>
  private static Proto_JavaNet.C2SDeleteMial Read(Proto_JavaNet.C2SDeleteMial obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDeleteMial(), reader);
      switch (fieldNum)
      {
        case 1:
          // A length-delimited field 1 is read as a packed run of int64 varints; a varint field 1
          // is one id. Either way each value is added in arrival order.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.ids.Add(reader.ReadInt64());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.ids.Add(reader.ReadInt64());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDeleteMial(), reader);
    return obj;
  }
  /// <summary>
  /// npcId is written as field 1 whatever its value. Example: npcId 1001 encodes as 08 E9 07, since
  /// 1001 needs two varint bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SDestructionBroken obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SDestructionBroken))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SDestructionBroken), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.npcId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 becomes npcId; others become extension data.
  /// </summary>
  private static Proto_JavaNet.C2SDestructionBroken Read(Proto_JavaNet.C2SDestructionBroken obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDestructionBroken(), reader);
      switch (fieldNum)
      {
        case 1: obj.npcId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDestructionBroken(), reader);
    return obj;
  }
  /// <summary>
  /// Only extension data goes out for C2SDonateItem. A locally built instance writes zero bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SDonateItem obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SDonateItem))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SDonateItem), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields are stored as extension data; the object is created at the first one.
  /// </summary>
  private static Proto_JavaNet.C2SDonateItem Read(Proto_JavaNet.C2SDonateItem obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDonateItem(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SDonateItem(), reader);
    return obj;
  }
  /// <summary>
  /// Writes no members, just the stored unknown fields after the exact-type check.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SElectAtkMapPoint obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SElectAtkMapPoint))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SElectAtkMapPoint), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field read is kept whole on the object, so the same bytes come back out through Write.
  /// </summary>
  private static Proto_JavaNet.C2SElectAtkMapPoint Read(Proto_JavaNet.C2SElectAtkMapPoint obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SElectAtkMapPoint(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SElectAtkMapPoint(), reader);
    return obj;
  }
  /// <summary>
  /// Zero-byte output for a new instance; longer only if the object carries extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SElectGod obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SElectGod))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SElectGod), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// No field is interpreted. An empty body falls through to the creation after the loop.
  /// </summary>
  private static Proto_JavaNet.C2SElectGod Read(Proto_JavaNet.C2SElectGod obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SElectGod(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SElectGod(), reader);
    return obj;
  }
  /// <summary>
  /// Subtype check, then extension data. For an instance never read from the wire that data is
  /// empty, so the message body is empty.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEmptyMessage obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEmptyMessage))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEmptyMessage), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field, whatever its number, is saved as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SEmptyMessage Read(Proto_JavaNet.C2SEmptyMessage obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEmptyMessage(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEmptyMessage(), reader);
    return obj;
  }
  /// <summary>
  /// The subtype check comes before any output, so a rejected subclass leaves the writer untouched.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterBattle obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterBattle))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterBattle), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// The loop copies each incoming field into extension data until ReadFieldHeader returns 0.
  /// </summary>
  private static Proto_JavaNet.C2SEnterBattle Read(Proto_JavaNet.C2SEnterBattle obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterBattle(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterBattle(), reader);
    return obj;
  }
  /// <summary>
  /// No members are written; the body is only what earlier reads stored on the object.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterColiseum obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterColiseum))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterColiseum), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Unknown fields only; a zero-length payload still returns a new, registered object.
  /// </summary>
  private static Proto_JavaNet.C2SEnterColiseum Read(Proto_JavaNet.C2SEnterColiseum obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterColiseum(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterColiseum(), reader);
    return obj;
  }
  /// <summary>
  /// Writes only carried extension data, after rejecting any subclass.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterColiseumRank obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterColiseumRank))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterColiseumRank), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fields are kept in arrival order as extension data for the next Write.
  /// </summary>
  private static Proto_JavaNet.C2SEnterColiseumRank Read(Proto_JavaNet.C2SEnterColiseumRank obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterColiseumRank(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterColiseumRank(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less writer: its output is exactly the object's extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterExchangeSoul obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterExchangeSoul))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterExchangeSoul), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field is stored, none assigned to a member.
  /// </summary>
  private static Proto_JavaNet.C2SEnterExchangeSoul Read(Proto_JavaNet.C2SEnterExchangeSoul obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterExchangeSoul(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterExchangeSoul(), reader);
    return obj;
  }
  /// <summary>
  /// Subtype check, then extension data. There is nothing else to emit.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterHunting obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterHunting))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterHunting), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads by storing each field whole; the loop ends at the message or sub-item boundary.
  /// </summary>
  private static Proto_JavaNet.C2SEnterHunting Read(Proto_JavaNet.C2SEnterHunting obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterHunting(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterHunting(), reader);
    return obj;
  }
  /// <summary>
  /// lineId, mapId and type go out as fields 1, 2 and 3, each written even at 0. Example: lineId 1,
  /// mapId 2, type 0 encodes as 08 01 10 02 18 00; the zero type still costs two bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterMap obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterMap))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterMap), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.lineId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.mapId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Three varint fields map to lineId, mapId and type. Absent ones keep their constructor values,
  /// and repeats overwrite.
  /// </summary>
  private static Proto_JavaNet.C2SEnterMap Read(Proto_JavaNet.C2SEnterMap obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterMap(), reader);
      switch (fieldNum)
      {
        case 1: obj.lineId = reader.ReadInt32(); break;
        case 2: obj.mapId = reader.ReadInt32(); break;
        case 3: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterMap(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less: the output is only the stored extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterRandomRecruit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterRandomRecruit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterRandomRecruit), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field is appended to extension data on the object created at the first field.
  /// </summary>
  private static Proto_JavaNet.C2SEnterRandomRecruit Read(Proto_JavaNet.C2SEnterRandomRecruit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterRandomRecruit(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterRandomRecruit(), reader);
    return obj;
  }
  /// <summary>
  /// taskId is written under field 1 in every case. Example: 127 encodes as 08 7F, while 128 needs
  /// 08 80 01.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterRoom obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterRoom))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterRoom), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.taskId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets taskId; other numbers are stored as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SEnterRoom Read(Proto_JavaNet.C2SEnterRoom obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterRoom(), reader);
      switch (fieldNum)
      {
        case 1: obj.taskId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterRoom(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written; only extension data kept from reading.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEnterRouletteItem obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEnterRouletteItem))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEnterRouletteItem), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields go to extension data; an empty body still yields an object.
  /// </summary>
  private static Proto_JavaNet.C2SEnterRouletteItem Read(Proto_JavaNet.C2SEnterRouletteItem obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterRouletteItem(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEnterRouletteItem(), reader);
    return obj;
  }
  /// <summary>
  /// Nine fields in number order: four varints, then hitTargets, movePoint and point as nested
  /// messages, then roleId and skillId. Only the two single sub-messages are skipped when null. The
  /// scalars are always written, and an empty hitTargets list writes nothing for field 5.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SEvent obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SEvent))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SEvent), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.comboIndex, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.emitterId, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.endAngle, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.eventType, writer);
    // Each Target gets its own field-5 header (byte 2A) and a length-prefixed body, so the list
    // order is the wire order. The foreach needs hitTargets to be non-null.
    foreach (Proto_JavaNet.Target item in obj.hitTargets)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      // A fresh token per element: each Target is closed before the next is opened, so the blocks
      // never nest into each other.
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    // movePoint is field 6 (header 32) and point is field 7 (header 3A). Swapping the numbers here
    // without swapping them in Read would exchange the two values on the other side.
    if (obj.movePoint != null)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
      SubItemToken token6 = ProtoWriter.StartSubItem(obj.movePoint, writer);
      Write(obj.movePoint, writer);
      ProtoWriter.EndSubItem(token6, writer);
    }
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
      SubItemToken token7 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token7, writer);
    }
    // roleId and skillId come after the nested messages because fields are emitted in ascending
    // number. Example: roleId 1 and skillId 2 add 40 01 48 02.
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.roleId, writer);
    ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.skillId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fields 1 to 4, 8 and 9 are scalar assignments where the last occurrence wins. Fields 5 to 7
  /// are nested messages, each read inside its own length limit.
  /// </summary>
  private static Proto_JavaNet.C2SEvent Read(Proto_JavaNet.C2SEvent obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEvent(), reader);
      switch (fieldNum)
      {
        case 1: obj.comboIndex = reader.ReadInt32(); break;
        case 2: obj.emitterId = reader.ReadInt32(); break;
        case 3: obj.endAngle = reader.ReadInt32(); break;
        case 4: obj.eventType = reader.ReadInt32(); break;
        case 5:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Passing null makes a new Target for every occurrence, so each field 5 appends one
          // element. Three field-5 blocks add three targets after any the object already had.
          obj.hitTargets.Add(Read((Proto_JavaNet.Target)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 6:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Unlike field 5, fields 6 and 7 merge into the existing instance when there is one, so
          // two field-6 blocks combine into a single movePoint.
          obj.movePoint = Read(obj.movePoint, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 7:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 8: obj.roleId = reader.ReadInt32(); break;
        case 9: obj.skillId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SEvent(), reader);
    return obj;
  }
  /// <summary>
  /// Only extension data is written for this message.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SExchangeHero obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SExchangeHero))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SExchangeHero), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Incoming fields are all kept as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SExchangeHero Read(Proto_JavaNet.C2SExchangeHero obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExchangeHero(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExchangeHero(), reader);
    return obj;
  }
  /// <summary>
  /// Subtype check, then the carried unknown fields; a fresh instance writes nothing.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SExchangeMoney obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SExchangeMoney))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SExchangeMoney), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Stores each field whole; no member is set.
  /// </summary>
  private static Proto_JavaNet.C2SExchangeMoney Read(Proto_JavaNet.C2SExchangeMoney obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExchangeMoney(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExchangeMoney(), reader);
    return obj;
  }
  /// <summary>
  /// recruitSoulId is written under field 1 even at 0. Example: 3 encodes as 08 03.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SExchangeSoul obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SExchangeSoul))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SExchangeSoul), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.recruitSoulId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets recruitSoulId; repeats overwrite.
  /// </summary>
  private static Proto_JavaNet.C2SExchangeSoul Read(Proto_JavaNet.C2SExchangeSoul obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExchangeSoul(), reader);
      switch (fieldNum)
      {
        case 1: obj.recruitSoulId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExchangeSoul(), reader);
    return obj;
  }
  /// <summary>
  /// id is a 64-bit varint under field 1, always written. Example: id 2 gives 08 02.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SExtractAttachment obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SExtractAttachment))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SExtractAttachment), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.id, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 fills id through ReadInt64, so values past the 32-bit range survive.
  /// </summary>
  private static Proto_JavaNet.C2SExtractAttachment Read(Proto_JavaNet.C2SExtractAttachment obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExtractAttachment(), reader);
      switch (fieldNum)
      {
        case 1: obj.id = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExtractAttachment(), reader);
    return obj;
  }
  /// <summary>
  /// type is a 32-bit varint under field 1, written even when 0.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SExtractAttachmentByType obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SExtractAttachmentByType))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SExtractAttachmentByType), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets type; other numbers go to extension data.
  /// </summary>
  private static Proto_JavaNet.C2SExtractAttachmentByType Read(Proto_JavaNet.C2SExtractAttachmentByType obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExtractAttachmentByType(), reader);
      switch (fieldNum)
      {
        case 1: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SExtractAttachmentByType(), reader);
    return obj;
  }
  /// <summary>
  /// keyWord is written only when non-null and non-empty. An empty search sends a body with no
  /// field 1 at all.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SFindFriendList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SFindFriendList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SFindFriendList), obj.GetType());
    if (obj.keyWord != null && obj.keyWord != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.keyWord, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 assigns keyWord. A missing field 1 leaves keyWord as constructed, not set to "".
  /// </summary>
  private static Proto_JavaNet.C2SFindFriendList Read(Proto_JavaNet.C2SFindFriendList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindFriendList(), reader);
      switch (fieldNum)
      {
        case 1: obj.keyWord = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SFindFriendList(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the query's fields 1 to 17 in order. Only pageIndex and pageSize are unconditional. The
  /// rest are left out when they hold the value that marks them absent: 0 for the four rank fields,
  /// -1 for the numeric fields from 7 on, and null or "" for name.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SFindGoods obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SFindGoods))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SFindGoods), obj.GetType());
    // Example: pageIndex 0 and pageSize 10 with every other field at its skip value gives just 08
    // 00 10 0A.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pageIndex, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pageSize, writer);
    // rank_1 to rank_4 are omitted at 0, so a rank of 0 can't be sent explicitly: the receiver
    // only ever sees an absent field. A rank of -1 is written, at eleven bytes.
    if (obj.rank_1 != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.rank_1, writer);
    }
    if (obj.rank_2 != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.rank_2, writer);
    }
    if (obj.rank_3 != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.rank_3, writer);
    }
    if (obj.rank_4 != 0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.rank_4, writer);
    }
    // From field 7 on, -1 is left out while 0 is written. Example: sortType 0 gives 38 00, but
    // sortType -1 gives nothing. Writing a -1 would cost eleven bytes: one header byte plus ten
    // varint bytes for a negative int32.
    if (obj.sortType != -1)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.sortType, writer);
    }
    if (obj.grade != -1)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.grade, writer);
    }
    // name is field 9 (header 4A) and sits between grade and job to keep the ascending order. It
    // is skipped when null or empty, like the other strings here.
    if (obj.name != null && obj.name != "")
    {
      ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
      ProtoWriter.WriteString(obj.name, writer);
    }
    if (obj.job != -1)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.job, writer);
    }
    if (obj.fightValueMin != -1)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.fightValueMin, writer);
    }
    if (obj.fightValueMax != -1)
    {
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.fightValueMax, writer);
    }
    if (obj.allMoneyMin != -1)
    {
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.allMoneyMin, writer);
    }
    if (obj.allMoneyMax != -1)
    {
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.allMoneyMax, writer);
    }
    // intensifyMin is field 15, the last whose header fits one byte (78). Fields 16 and 17 below
    // need two header bytes, 80 01 and 88 01.
    if (obj.intensifyMin != -1)
    {
      ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.intensifyMin, writer);
    }
    if (obj.intensifyMax != -1)
    {
      ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.intensifyMax, writer);
    }
    if (obj.attrPowerType != -1)
    {
      ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
      ProtoWriter.WriteInt32(obj.attrPowerType, writer);
    }
    // Extension data follows field 17. Unknown fields picked up earlier are appended after all
    // known ones, whatever their numbers.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// No field is known for C2SGetWorldMap. Every field is stored as extension data, and an empty
  /// body returns a new object.
  /// </summary>
  private static Proto_JavaNet.C2SGetWorldMap Read(Proto_JavaNet.C2SGetWorldMap obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetWorldMap(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGetWorldMap(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId is written under field 1 even when 0.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGodhoodReset obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SGodhoodReset))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SGodhoodReset), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets heroMiniId; other numbers are kept as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SGodhoodReset Read(Proto_JavaNet.C2SGodhoodReset obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGodhoodReset(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGodhoodReset(), reader);
    return obj;
  }
  /// <summary>
  /// elite (field 1) then heroMiniId (field 2), both always written. Example: elite 1 and
  /// heroMiniId 12 encode as 08 01 10 0C.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGodhoodUp obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SGodhoodUp))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SGodhoodUp), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.elite, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Two varints map to elite and heroMiniId in any order; the last occurrence of each wins.
  /// </summary>
  private static Proto_JavaNet.C2SGodhoodUp Read(Proto_JavaNet.C2SGodhoodUp obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGodhoodUp(), reader);
      switch (fieldNum)
      {
        case 1: obj.elite = reader.ReadInt32(); break;
        case 2: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGodhoodUp(), reader);
    return obj;
  }
  /// <summary>
  /// name is field 1, written only when neither null nor empty. A guild name "" therefore sends an
  /// empty body.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGuildCreate obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SGuildCreate))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SGuildCreate), obj.GetType());
    if (obj.name != null && obj.name != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.name, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 assigns name; when it is absent, name keeps its constructed value.
  /// </summary>
  private static Proto_JavaNet.C2SGuildCreate Read(Proto_JavaNet.C2SGuildCreate obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildCreate(), reader);
      switch (fieldNum)
      {
        case 1: obj.name = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildCreate(), reader);
    return obj;
  }
  /// <summary>
  /// guildId goes out as a 64-bit varint under field 1, always. Example: guildId 1 gives 08 01.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGuildLogin obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SGuildLogin))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SGuildLogin), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.guildId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// ReadInt64 fills guildId; a second field 1 replaces it.
  /// </summary>
  private static Proto_JavaNet.C2SGuildLogin Read(Proto_JavaNet.C2SGuildLogin obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildLogin(), reader);
      switch (fieldNum)
      {
        case 1: obj.guildId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildLogin(), reader);
    return obj;
  }
  /// <summary>
  /// position is written under field 1 even when 0, so slot 0 is distinguishable from nothing sent
  /// only by the explicit 08 00.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGuildSkillDelete obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SGuildSkillDelete))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SGuildSkillDelete), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.position, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets position; anything else becomes extension data.
  /// </summary>
  private static Proto_JavaNet.C2SGuildSkillDelete Read(Proto_JavaNet.C2SGuildSkillDelete obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildSkillDelete(), reader);
      switch (fieldNum)
      {
        case 1: obj.position = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildSkillDelete(), reader);
    return obj;
  }
  /// <summary>
  /// modelId is field 1 and position is field 2, both unconditional. Example: modelId 7 and
  /// position 2 give 08 07 10 02.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SGuildSkillLearn obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SGuildSkillLearn))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SGuildSkillLearn), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.modelId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.position, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads modelId and position; fields can come in either order.
  /// </summary>
  private static Proto_JavaNet.C2SGuildSkillLearn Read(Proto_JavaNet.C2SGuildSkillLearn obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildSkillLearn(), reader);
      switch (fieldNum)
      {
        case 1: obj.modelId = reader.ReadInt32(); break;
        case 2: obj.position = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SGuildSkillLearn(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written, so a fresh heartbeat is an empty body, plus any extension data from an
  /// earlier read.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeartBeatMeg obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeartBeatMeg))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeartBeatMeg), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields become extension data; an empty body returns a new, registered object.
  /// </summary>
  private static Proto_JavaNet.C2SHeartBeatMeg Read(Proto_JavaNet.C2SHeartBeatMeg obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeartBeatMeg(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeartBeatMeg(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId under field 1, always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroAdvanced obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroAdvanced))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroAdvanced), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets heroMiniId; repeats overwrite.
  /// </summary>
  private static Proto_JavaNet.C2SHeroAdvanced Read(Proto_JavaNet.C2SHeroAdvanced obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroAdvanced(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroAdvanced(), reader);
    return obj;
  }
  /// <summary>
  /// heroTypeId under field 1, written even at 0. Example: 255 encodes as 08 FF 01.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroCreate obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroCreate))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroCreate), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroTypeId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets heroTypeId; other fields are preserved as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SHeroCreate Read(Proto_JavaNet.C2SHeroCreate obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroCreate(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroTypeId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroCreate(), reader);
    return obj;
  }
  /// <summary>
  /// Writes only extension data after the subtype check.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroForBuilding obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroForBuilding))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroForBuilding), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Stores every field whole; no member is filled.
  /// </summary>
  private static Proto_JavaNet.C2SHeroForBuilding Read(Proto_JavaNet.C2SHeroForBuilding obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroForBuilding(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroForBuilding(), reader);
    return obj;
  }
  /// <summary>
  /// miniId under field 1, unconditional.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroInfo obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroInfo), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.miniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets miniId; extra fields are kept for re-emission.
  /// </summary>
  private static Proto_JavaNet.C2SHeroInfo Read(Proto_JavaNet.C2SHeroInfo obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroInfo(), reader);
      switch (fieldNum)
      {
        case 1: obj.miniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less: the output is the carried extension data only.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroInfoFind obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroInfoFind))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroInfoFind), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field is appended to extension data.
  /// </summary>
  private static Proto_JavaNet.C2SHeroInfoFind Read(Proto_JavaNet.C2SHeroInfoFind obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroInfoFind(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroInfoFind(), reader);
    return obj;
  }
  /// <summary>
  /// No members; a locally built instance writes zero bytes.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields are kept as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SHeroList Read(Proto_JavaNet.C2SHeroList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroList(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId as field 1, then skillId as field 2, both always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroSkillLearn obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroSkillLearn))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroSkillLearn), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.skillId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills heroMiniId and skillId from fields 1 and 2; absent ones keep their constructed values.
  /// </summary>
  private static Proto_JavaNet.C2SHeroSkillLearn Read(Proto_JavaNet.C2SHeroSkillLearn obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroSkillLearn(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        case 2: obj.skillId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroSkillLearn(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId under field 1, even at 0.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SHeroSkillReset obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SHeroSkillReset))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SHeroSkillReset), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets heroMiniId.
  /// </summary>
  private static Proto_JavaNet.C2SHeroSkillReset Read(Proto_JavaNet.C2SHeroSkillReset obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroSkillReset(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SHeroSkillReset(), reader);
    return obj;
  }
  /// <summary>
  /// Scalars 1 and 2, then the repeated equipIds as field 3, then shopId as field 4. The list sits
  /// between scalars to keep the numbers ascending. Example: defineItemId 1, defineType 2, equipIds
  /// [9], shopId 3 encodes as 08 01 10 02 18 09 20 03.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemCompositen obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemCompositen))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemCompositen), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.defineItemId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.defineType, writer);
    // Each id gets its own header 18 (field 3, varint). An empty equipIds writes nothing between
    // fields 2 and 4.
    foreach (long item in obj.equipIds)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.shopId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 3 may show up several times, packed or not, and every occurrence adds to equipIds.
  /// Fields 1, 2 and 4 overwrite.
  /// </summary>
  private static Proto_JavaNet.C2SItemCompositen Read(Proto_JavaNet.C2SItemCompositen obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemCompositen(), reader);
      switch (fieldNum)
      {
        case 1: obj.defineItemId = reader.ReadInt32(); break;
        case 2: obj.defineType = reader.ReadInt32(); break;
        case 3:
          // A length-delimited field 3 is a packed run of int64 varints. A varint field 3 is a
          // single id. Both add in arrival order.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.equipIds.Add(reader.ReadInt64());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.equipIds.Add(reader.ReadInt64());
          break;
        case 4: obj.shopId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemCompositen(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId is 32-bit and itemId 64-bit, but both are varints, so small values encode the same
  /// way. Example: heroMiniId 1 and itemId 5 give 08 01 10 05.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemEquip obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemEquip))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemEquip), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// ReadInt32 for field 1 and ReadInt64 for field 2, matching the writer's widths.
  /// </summary>
  private static Proto_JavaNet.C2SItemEquip Read(Proto_JavaNet.C2SItemEquip obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemEquip(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemEquip(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId under field 1, always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemEquipAuto obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemEquipAuto))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemEquipAuto), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets heroMiniId; others go to extension data.
  /// </summary>
  private static Proto_JavaNet.C2SItemEquipAuto Read(Proto_JavaNet.C2SItemEquipAuto obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemEquipAuto(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemEquipAuto(), reader);
    return obj;
  }
  /// <summary>
  /// itemId as a 64-bit varint under field 1, written even at 0.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemIdentify obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemIdentify))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemIdentify), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets itemId through ReadInt64.
  /// </summary>
  private static Proto_JavaNet.C2SItemIdentify Read(Proto_JavaNet.C2SItemIdentify obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemIdentify(), reader);
      switch (fieldNum)
      {
        case 1: obj.itemId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemIdentify(), reader);
    return obj;
  }
  /// <summary>
  /// gemId (field 1) and itemId (field 2), both 64-bit varints and both unconditional.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemInlay obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemInlay))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemInlay), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.gemId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads gemId and itemId. A payload with only field 2 leaves gemId as constructed.
  /// </summary>
  private static Proto_JavaNet.C2SItemInlay Read(Proto_JavaNet.C2SItemInlay obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemInlay(), reader);
      switch (fieldNum)
      {
        case 1: obj.gemId = reader.ReadInt64(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemInlay(), reader);
    return obj;
  }
  /// <summary>
  /// pageIndex is field 1 and pageSize is field 2, both always sent. Example: pageIndex 2 and
  /// pageSize 50 give 08 02 10 32.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemList), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pageIndex, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pageSize, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills the page fields; a repeated number keeps the last value.
  /// </summary>
  private static Proto_JavaNet.C2SItemList Read(Proto_JavaNet.C2SItemList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemList(), reader);
      switch (fieldNum)
      {
        case 1: obj.pageIndex = reader.ReadInt32(); break;
        case 2: obj.pageSize = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemList(), reader);
    return obj;
  }
  /// <summary>
  /// gemModelId is a 32-bit field 1 and itemId a 64-bit field 2. Example: 4 and 10 encode as 08 04
  /// 10 0A.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemRepickGem obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemRepickGem))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemRepickGem), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.gemModelId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads gemModelId with ReadInt32 and itemId with ReadInt64.
  /// </summary>
  private static Proto_JavaNet.C2SItemRepickGem Read(Proto_JavaNet.C2SItemRepickGem obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemRepickGem(), reader);
      switch (fieldNum)
      {
        case 1: obj.gemModelId = reader.ReadInt32(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemRepickGem(), reader);
    return obj;
  }
  /// <summary>
  /// itemIds written unpacked under field 1. An empty list yields only extension data, and the
  /// foreach needs the list to be non-null.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemResolve obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemResolve))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemResolve), obj.GetType());
    foreach (long item in obj.itemIds)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each value is added to itemIds; existing entries are kept.
  /// </summary>
  private static Proto_JavaNet.C2SItemResolve Read(Proto_JavaNet.C2SItemResolve obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemResolve(), reader);
      switch (fieldNum)
      {
        case 1:
          // Packed (length-delimited) or single varint field 1 are both accepted and added in
          // arrival order.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.itemIds.Add(reader.ReadInt64());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.itemIds.Add(reader.ReadInt64());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemResolve(), reader);
    return obj;
  }
  /// <summary>
  /// deleteIds written unpacked under field 1, one header per id.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemSell obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemSell))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemSell), obj.GetType());
    foreach (long item in obj.deleteIds)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// New ids are appended to deleteIds rather than replacing the list.
  /// </summary>
  private static Proto_JavaNet.C2SItemSell Read(Proto_JavaNet.C2SItemSell obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemSell(), reader);
      switch (fieldNum)
      {
        case 1:
          // A length-delimited field 1 is read as packed int64 varints until the block's end; a
          // varint field 1 is one id.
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
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemSell(), reader);
    return obj;
  }
  /// <summary>
  /// isToMaxLevel is always written as field 1: false gives 08 00 and true gives 08 01. Then each
  /// id in itemIds gets field 2. Example: true with itemIds [3] encodes as 08 01 10 03.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemStrengthen obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemStrengthen))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemStrengthen), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(obj.isToMaxLevel, writer);
    foreach (long item in obj.itemIds)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt64(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 is a boolean that overwrites on repeat. Field 2 accumulates into itemIds.
  /// </summary>
  private static Proto_JavaNet.C2SItemStrengthen Read(Proto_JavaNet.C2SItemStrengthen obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemStrengthen(), reader);
      switch (fieldNum)
      {
        // ReadBoolean reads the varint written by WriteBoolean; 0 is false and 1 is true.
        case 1: obj.isToMaxLevel = reader.ReadBoolean(); break;
        case 2:
          // Field 2 accepts both packed and unpacked forms, appending each id.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.itemIds.Add(reader.ReadInt64());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.itemIds.Add(reader.ReadInt64());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemStrengthen(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId (32-bit) as field 1 and itemId (64-bit) as field 2, both unconditional.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemUnload obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemUnload))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemUnload), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills heroMiniId and itemId; other fields are preserved.
  /// </summary>
  private static Proto_JavaNet.C2SItemUnload Read(Proto_JavaNet.C2SItemUnload obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemUnload(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemUnload(), reader);
    return obj;
  }
  /// <summary>
  /// Same layout as the unload writer: heroMiniId field 1, itemId field 2, both always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SItemUse obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SItemUse))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SItemUse), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the two ids; missing ones keep their constructed values.
  /// </summary>
  private static Proto_JavaNet.C2SItemUse Read(Proto_JavaNet.C2SItemUse obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemUse(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        case 2: obj.itemId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SItemUse(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less: only stored extension data is written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SJoinFinalBattle obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SJoinFinalBattle))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SJoinFinalBattle), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field goes to extension data.
  /// </summary>
  private static Proto_JavaNet.C2SJoinFinalBattle Read(Proto_JavaNet.C2SJoinFinalBattle obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SJoinFinalBattle(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SJoinFinalBattle(), reader);
    return obj;
  }
  private static void Write(Proto_JavaNet.C2SJoinFinalBattle.Sequence obj, ProtoWriter writer)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (obj)
    {
      default: ProtoWriter.ThrowEnumException(writer, obj); break;
    }
  }
  private static Proto_JavaNet.C2SJoinFinalBattle.Sequence Read(Proto_JavaNet.C2SJoinFinalBattle.Sequence obj, ProtoReader reader)
  {
    int num = reader.ReadInt32();
    switch (num)
    {
      default:
        reader.ThrowEnumException(typeof(Proto_JavaNet.C2SJoinFinalBattle.Sequence), num);
        return default(Proto_JavaNet.C2SJoinFinalBattle.Sequence);
    }
  }
  /// <summary>
  /// No member is written; the body is the carried extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SJoinOutpostBattle obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SJoinOutpostBattle))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SJoinOutpostBattle), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Stores each incoming field whole.
  /// </summary>
  private static Proto_JavaNet.C2SJoinOutpostBattle Read(Proto_JavaNet.C2SJoinOutpostBattle obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SJoinOutpostBattle(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SJoinOutpostBattle(), reader);
    return obj;
  }
  /// <summary>
  /// Subtype check, then the stored unknown fields only.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SKingSetFinalBattleTeam obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SKingSetFinalBattleTeam))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SKingSetFinalBattleTeam), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields are kept as extension data; an empty body returns a new object.
  /// </summary>
  private static Proto_JavaNet.C2SKingSetFinalBattleTeam Read(Proto_JavaNet.C2SKingSetFinalBattleTeam obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SKingSetFinalBattleTeam(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SKingSetFinalBattleTeam(), reader);
    return obj;
  }
  /// <summary>
  /// Writes zero bytes for a fresh instance.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SLeaveMap obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SLeaveMap))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SLeaveMap), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Unknown fields only; the loop ends at 0 from ReadFieldHeader.
  /// </summary>
  private static Proto_JavaNet.C2SLeaveMap Read(Proto_JavaNet.C2SLeaveMap obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SLeaveMap(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SLeaveMap(), reader);
    return obj;
  }
  /// <summary>
  /// password is field 1 and userName is field 2, each written only when non-null and non-empty.
  /// Example: userName "x" with password empty gives 12 01 78 and no field 1.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SLogin obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SLogin))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SLogin), obj.GetType());
    if (obj.password != null && obj.password != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.password, writer);
    }
    if (obj.userName != null && obj.userName != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(obj.userName, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fields 1 and 2 assign the two strings. A missing field leaves its string as constructed, so an
  /// empty password and an absent one read the same.
  /// </summary>
  private static Proto_JavaNet.C2SLogin Read(Proto_JavaNet.C2SLogin obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SLogin(), reader);
      switch (fieldNum)
      {
        case 1: obj.password = reader.ReadString(); break;
        case 2: obj.userName = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SLogin(), reader);
    return obj;
  }
  /// <summary>
  /// Writes only the extension data the object carries.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SLoginServerCheck obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SLoginServerCheck))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SLoginServerCheck), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field is stored as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SLoginServerCheck Read(Proto_JavaNet.C2SLoginServerCheck obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SLoginServerCheck(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SLoginServerCheck(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written after the subtype check.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SMailGetNum obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SMailGetNum))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SMailGetNum), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field is kept whole for re-emission.
  /// </summary>
  private static Proto_JavaNet.C2SMailGetNum Read(Proto_JavaNet.C2SMailGetNum obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMailGetNum(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMailGetNum(), reader);
    return obj;
  }
  /// <summary>
  /// pageIndex, pageSize and type are fields 1 to 3, each always written. Example: pageIndex 0,
  /// pageSize 20 and type 1 encode as 08 00 10 14 18 01.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SMailList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SMailList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SMailList), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pageIndex, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pageSize, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the three varints in any order; the last occurrence of each wins.
  /// </summary>
  private static Proto_JavaNet.C2SMailList Read(Proto_JavaNet.C2SMailList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMailList(), reader);
      switch (fieldNum)
      {
        case 1: obj.pageIndex = reader.ReadInt32(); break;
        case 2: obj.pageSize = reader.ReadInt32(); break;
        case 3: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMailList(), reader);
    return obj;
  }
  /// <summary>
  /// point is the only known field. When it is null, just extension data goes out, so a move with
  /// no point has an empty body.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SMapMove obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SMapMove))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SMapMove), obj.GetType());
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token1 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token1, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 merges into the existing point when there is one, otherwise the nested Read creates
  /// it.
  /// </summary>
  private static Proto_JavaNet.C2SMapMove Read(Proto_JavaNet.C2SMapMove obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMapMove(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          // The sub-item limit keeps the nested Read from consuming fields that belong to this
          // message.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMapMove(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less writer: subtype check and extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SMove obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SMove))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SMove), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields are stored as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SMove Read(Proto_JavaNet.C2SMove obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMove(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMove(), reader);
    return obj;
  }
  /// <summary>
  /// Only carried extension data is written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SMoveStop obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SMoveStop))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SMoveStop), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field is appended to extension data on the created object.
  /// </summary>
  private static Proto_JavaNet.C2SMoveStop Read(Proto_JavaNet.C2SMoveStop obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMoveStop(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SMoveStop(), reader);
    return obj;
  }
  /// <summary>
  /// dataId under field 1, written even when 0.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SNewHeroBuy obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SNewHeroBuy))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SNewHeroBuy), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.dataId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets dataId; others are kept.
  /// </summary>
  private static Proto_JavaNet.C2SNewHeroBuy Read(Proto_JavaNet.C2SNewHeroBuy obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SNewHeroBuy(), reader);
      switch (fieldNum)
      {
        case 1: obj.dataId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SNewHeroBuy(), reader);
    return obj;
  }
  /// <summary>
  /// No members; the output is the stored extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SNewHeroList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SNewHeroList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SNewHeroList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field becomes extension data.
  /// </summary>
  private static Proto_JavaNet.C2SNewHeroList Read(Proto_JavaNet.C2SNewHeroList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SNewHeroList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SNewHeroList(), reader);
    return obj;
  }
  /// <summary>
  /// friendId as a 64-bit varint under field 1, always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SOffShielding obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SOffShielding))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SOffShielding), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.friendId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets friendId through ReadInt64.
  /// </summary>
  private static Proto_JavaNet.C2SOffShielding Read(Proto_JavaNet.C2SOffShielding obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOffShielding(), reader);
      switch (fieldNum)
      {
        case 1: obj.friendId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOffShielding(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less; a fresh instance writes nothing.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SOpenHuntChests obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SOpenHuntChests))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SOpenHuntChests), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Stores all fields as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SOpenHuntChests Read(Proto_JavaNet.C2SOpenHuntChests obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOpenHuntChests(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOpenHuntChests(), reader);
    return obj;
  }
  /// <summary>
  /// orderId as field 1, unconditional. Example: orderId 1000 gives 08 E8 07.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SOrderCancel obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SOrderCancel))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SOrderCancel), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.orderId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 fills orderId; repeats overwrite.
  /// </summary>
  private static Proto_JavaNet.C2SOrderCancel Read(Proto_JavaNet.C2SOrderCancel obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOrderCancel(), reader);
      switch (fieldNum)
      {
        case 1: obj.orderId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOrderCancel(), reader);
    return obj;
  }
  /// <summary>
  /// Writes only extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SOrderMyList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SOrderMyList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SOrderMyList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All incoming fields are kept whole.
  /// </summary>
  private static Proto_JavaNet.C2SOrderMyList Read(Proto_JavaNet.C2SOrderMyList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOrderMyList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOrderMyList(), reader);
    return obj;
  }
  /// <summary>
  /// Each OrderSubmit in orders becomes its own length-delimited field 1 (header 0A), in list
  /// order. An empty list writes only extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SOrderSubmit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SOrderSubmit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SOrderSubmit), obj.GetType());
    foreach (Proto_JavaNet.OrderSubmit item in obj.orders)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field 1 adds one new OrderSubmit to orders, after any entries the object already held.
  /// </summary>
  private static Proto_JavaNet.C2SOrderSubmit Read(Proto_JavaNet.C2SOrderSubmit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOrderSubmit(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Passing null makes a fresh OrderSubmit per block, so two blocks never merge into one
          // entry.
          obj.orders.Add(Read((Proto_JavaNet.OrderSubmit)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SOrderSubmit(), reader);
    return obj;
  }
  /// <summary>
  /// heroIds are 32-bit ids written unpacked under field 1. Example: [1, 2] encodes as 08 01 08 02.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SPkHuntBoss obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SPkHuntBoss))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SPkHuntBoss), obj.GetType());
    foreach (int item in obj.heroIds)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(item, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field 1 adds to heroIds; the list is never cleared here.
  /// </summary>
  private static Proto_JavaNet.C2SPkHuntBoss Read(Proto_JavaNet.C2SPkHuntBoss obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SPkHuntBoss(), reader);
      switch (fieldNum)
      {
        case 1:
          // A packed block such as 0A 02 01 02 adds 1 and 2, read with ReadInt32 to match the
          // 32-bit element type. A varint field 1 adds a single id.
          if (reader.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) obj.heroIds.Add(reader.ReadInt32());
            ProtoReader.EndSubItem(token, reader);
          }
          else obj.heroIds.Add(reader.ReadInt32());
          break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SPkHuntBoss(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written; only extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SProbeHunting obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SProbeHunting))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SProbeHunting), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field is stored as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SProbeHunting Read(Proto_JavaNet.C2SProbeHunting obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SProbeHunting(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SProbeHunting(), reader);
    return obj;
  }
  /// <summary>
  /// itemId (field 1) and orderId (field 2), both 64-bit and always written. Example: 1 and 2 give
  /// 08 01 10 02.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SProvide obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SProvide))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SProvide), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.itemId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.orderId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads both ids with ReadInt64; absent ones keep their constructed values.
  /// </summary>
  private static Proto_JavaNet.C2SProvide Read(Proto_JavaNet.C2SProvide obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SProvide(), reader);
      switch (fieldNum)
      {
        case 1: obj.itemId = reader.ReadInt64(); break;
        case 2: obj.orderId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SProvide(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less: subtype check, then extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SQuitColiseum obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SQuitColiseum))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SQuitColiseum), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Stores each field whole.
  /// </summary>
  private static Proto_JavaNet.C2SQuitColiseum Read(Proto_JavaNet.C2SQuitColiseum obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SQuitColiseum(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SQuitColiseum(), reader);
    return obj;
  }
  /// <summary>
  /// pos is field 1 and type is field 2, both written even at 0. Example: pos 0 and type 1 give 08
  /// 00 10 01.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SRandomRecruit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SRandomRecruit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SRandomRecruit), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pos, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills pos and type; the last occurrence wins.
  /// </summary>
  private static Proto_JavaNet.C2SRandomRecruit Read(Proto_JavaNet.C2SRandomRecruit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SRandomRecruit(), reader);
      switch (fieldNum)
      {
        case 1: obj.pos = reader.ReadInt32(); break;
        case 2: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SRandomRecruit(), reader);
    return obj;
  }
  /// <summary>
  /// id as a 64-bit varint under field 1, always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SReadMail obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SReadMail))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SReadMail), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.id, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets id; unknown fields are kept.
  /// </summary>
  private static Proto_JavaNet.C2SReadMail Read(Proto_JavaNet.C2SReadMail obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SReadMail(), reader);
      switch (fieldNum)
      {
        case 1: obj.id = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SReadMail(), reader);
    return obj;
  }
  /// <summary>
  /// Only extension data is written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SReceiveHuntChests obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SReceiveHuntChests))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SReceiveHuntChests), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields go to extension data.
  /// </summary>
  private static Proto_JavaNet.C2SReceiveHuntChests Read(Proto_JavaNet.C2SReceiveHuntChests obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SReceiveHuntChests(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SReceiveHuntChests(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written for this message.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SRefreshSoul obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SRefreshSoul))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SRefreshSoul), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field is stored whole on the object.
  /// </summary>
  private static Proto_JavaNet.C2SRefreshSoul Read(Proto_JavaNet.C2SRefreshSoul obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SRefreshSoul(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SRefreshSoul(), reader);
    return obj;
  }
  /// <summary>
  /// Writes zero bytes for a fresh instance.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SResetRouletteCount obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SResetRouletteCount))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SResetRouletteCount), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Stores every field as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SResetRouletteCount Read(Proto_JavaNet.C2SResetRouletteCount obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SResetRouletteCount(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SResetRouletteCount(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less writer; the output equals the carried extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSceneRefurbish obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSceneRefurbish))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSceneRefurbish), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields are kept for re-emission by Write.
  /// </summary>
  private static Proto_JavaNet.C2SSceneRefurbish Read(Proto_JavaNet.C2SSceneRefurbish obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSceneRefurbish(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSceneRefurbish(), reader);
    return obj;
  }
  /// <summary>
  /// goodsId as a 64-bit varint under field 1, unconditional.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSellCancel obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSellCancel))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSellCancel), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.goodsId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 fills goodsId; others become extension data.
  /// </summary>
  private static Proto_JavaNet.C2SSellCancel Read(Proto_JavaNet.C2SSellCancel obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSellCancel(), reader);
      switch (fieldNum)
      {
        case 1: obj.goodsId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSellCancel(), reader);
    return obj;
  }
  /// <summary>
  /// No members; only extension data goes out.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSellMyList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSellMyList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSellMyList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Every field is appended to extension data.
  /// </summary>
  private static Proto_JavaNet.C2SSellMyList Read(Proto_JavaNet.C2SSellMyList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSellMyList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSellMyList(), reader);
    return obj;
  }
  /// <summary>
  /// Each GoodsSubmit in goods is written as a separate length-delimited field 1, in list order.
  /// The foreach needs goods to be non-null.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSellSubmit obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSellSubmit))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSellSubmit), obj.GetType());
    foreach (Proto_JavaNet.GoodsSubmit item in obj.goods)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(item, writer);
      Write(item, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Each field 1 block becomes a new entry in goods, appended after existing ones.
  /// </summary>
  private static Proto_JavaNet.C2SSellSubmit Read(Proto_JavaNet.C2SSellSubmit obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSellSubmit(), reader);
      switch (fieldNum)
      {
        case 1:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // A null first argument makes the nested Read create a fresh GoodsSubmit every time.
          obj.goods.Add(Read((Proto_JavaNet.GoodsSubmit)null, reader));
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSellSubmit(), reader);
    return obj;
  }
  /// <summary>
  /// content (field 1) is skipped when null or empty, while type (field 2) is always written.
  /// Example: content "hi" and type 1 give 0A 02 68 69 10 01.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSendGmMail obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSendGmMail))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSendGmMail), obj.GetType());
    // With content empty, only 10 followed by the type varint goes out, so the receiver sees no
    // field 1 at all.
    if (obj.content != null && obj.content != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.content, writer);
    }
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.type, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills content and type. A missing field 1 leaves content as constructed.
  /// </summary>
  private static Proto_JavaNet.C2SSendGmMail Read(Proto_JavaNet.C2SSendGmMail obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSendGmMail(), reader);
      switch (fieldNum)
      {
        case 1: obj.content = reader.ReadString(); break;
        case 2: obj.type = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSendGmMail(), reader);
    return obj;
  }
  /// <summary>
  /// content (field 1) and title (field 3) are skipped when null or empty. receiverId (field 2) is
  /// always written between them to keep ascending order. Example: receiverId 7 and title "t" with
  /// no content give 10 07 1A 01 74.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSendPlayerMail obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSendPlayerMail))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSendPlayerMail), obj.GetType());
    if (obj.content != null && obj.content != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(obj.content, writer);
    }
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.receiverId, writer);
    if (obj.title != null && obj.title != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(obj.title, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the two strings and the 64-bit receiverId in any order; the last occurrence wins.
  /// </summary>
  private static Proto_JavaNet.C2SSendPlayerMail Read(Proto_JavaNet.C2SSendPlayerMail obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSendPlayerMail(), reader);
      switch (fieldNum)
      {
        case 1: obj.content = reader.ReadString(); break;
        case 2: obj.receiverId = reader.ReadInt64(); break;
        case 3: obj.title = reader.ReadString(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSendPlayerMail(), reader);
    return obj;
  }
  /// <summary>
  /// miniId is field 1 and position is field 2, both unconditional.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSetFithtHero obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSetFithtHero))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSetFithtHero), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.miniId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.position, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills miniId and position; extra fields are preserved.
  /// </summary>
  private static Proto_JavaNet.C2SSetFithtHero Read(Proto_JavaNet.C2SSetFithtHero obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSetFithtHero(), reader);
      switch (fieldNum)
      {
        case 1: obj.miniId = reader.ReadInt32(); break;
        case 2: obj.position = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSetFithtHero(), reader);
    return obj;
  }
  /// <summary>
  /// heroMiniId, pos and skillId are fields 1 to 3, all written even at 0. Example: 1, 0, 20 encode
  /// as 08 01 10 00 18 14.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSetHeroSkillPos obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSetHeroSkillPos))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSetHeroSkillPos), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.heroMiniId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.pos, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.skillId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the three varints; a missing one keeps its constructed value.
  /// </summary>
  private static Proto_JavaNet.C2SSetHeroSkillPos Read(Proto_JavaNet.C2SSetHeroSkillPos obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSetHeroSkillPos(), reader);
      switch (fieldNum)
      {
        case 1: obj.heroMiniId = reader.ReadInt32(); break;
        case 2: obj.pos = reader.ReadInt32(); break;
        case 3: obj.skillId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSetHeroSkillPos(), reader);
    return obj;
  }
  /// <summary>
  /// friendId under field 1 as a 64-bit varint, always written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SShieldingFriend obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SShieldingFriend))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SShieldingFriend), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.friendId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 sets friendId.
  /// </summary>
  private static Proto_JavaNet.C2SShieldingFriend Read(Proto_JavaNet.C2SShieldingFriend obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SShieldingFriend(), reader);
      switch (fieldNum)
      {
        case 1: obj.friendId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SShieldingFriend(), reader);
    return obj;
  }
  /// <summary>
  /// itemId is field 1 and num is field 2, both 32-bit and unconditional. Example: itemId 5 and num
  /// 3 give 08 05 10 03.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SShopBuy obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SShopBuy))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SShopBuy), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.itemId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.num, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fills itemId and num; a repeated field keeps its last value.
  /// </summary>
  private static Proto_JavaNet.C2SShopBuy Read(Proto_JavaNet.C2SShopBuy obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SShopBuy(), reader);
      switch (fieldNum)
      {
        case 1: obj.itemId = reader.ReadInt32(); break;
        case 2: obj.num = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SShopBuy(), reader);
    return obj;
  }
  /// <summary>
  /// Only extension data is written.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SShopList obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SShopList))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SShopList), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields are stored as extension data.
  /// </summary>
  private static Proto_JavaNet.C2SShopList Read(Proto_JavaNet.C2SShopList obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SShopList(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SShopList(), reader);
    return obj;
  }
  /// <summary>
  /// angle and animeTime first, then point as a nested field 3 only when non-null, then roleId and
  /// skillId. Example: angle 90, animeTime 0, point null, roleId 1, skillId 2 encode as 08 5A 10 00
  /// 20 01 28 02.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SSkill obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SSkill))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SSkill), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.angle, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.animeTime, writer);
    // When point is null, field 3 is absent and the bytes jump from field 2 straight to field 4.
    if (obj.point != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      SubItemToken token3 = ProtoWriter.StartSubItem(obj.point, writer);
      Write(obj.point, writer);
      ProtoWriter.EndSubItem(token3, writer);
    }
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.roleId, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(obj.skillId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Scalars overwrite on repeat. Field 3 merges into any existing point, because the nested Read
  /// only creates an object when given null.
  /// </summary>
  private static Proto_JavaNet.C2SSkill Read(Proto_JavaNet.C2SSkill obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSkill(), reader);
      switch (fieldNum)
      {
        case 1: obj.angle = reader.ReadInt32(); break;
        case 2: obj.animeTime = reader.ReadInt32(); break;
        case 3:
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // Reading into obj.point rather than a fresh object means a caller-supplied point is
          // updated in place.
          obj.point = Read(obj.point, reader);
          ProtoReader.EndSubItem(token, reader);
          break;
        }
        case 4: obj.roleId = reader.ReadInt32(); break;
        case 5: obj.skillId = reader.ReadInt32(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SSkill(), reader);
    return obj;
  }
  /// <summary>
  /// goodsId (field 1) and playerId (field 2), both 64-bit and always written. Example: 1 and 2
  /// give 08 01 10 02.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SStallBuy obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SStallBuy))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SStallBuy), obj.GetType());
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.goodsId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(obj.playerId, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads both ids with ReadInt64; absent ones keep their constructed values.
  /// </summary>
  private static Proto_JavaNet.C2SStallBuy Read(Proto_JavaNet.C2SStallBuy obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallBuy(), reader);
      switch (fieldNum)
      {
        case 1: obj.goodsId = reader.ReadInt64(); break;
        case 2: obj.playerId = reader.ReadInt64(); break;
        default: reader.AppendExtensionData(obj); break;
      }
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallBuy(), reader);
    return obj;
  }
  /// <summary>
  /// Field-less: subtype check, then extension data.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SStallEnd obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SStallEnd))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SStallEnd), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Stores every field whole.
  /// </summary>
  private static Proto_JavaNet.C2SStallEnd Read(Proto_JavaNet.C2SStallEnd obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallEnd(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallEnd(), reader);
    return obj;
  }
  /// <summary>
  /// No member is written; a fresh instance produces an empty body.
  /// </summary>
  private static void Write(Proto_JavaNet.C2SStallGetLog obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(Proto_JavaNet.C2SStallGetLog))
      TypeModel.ThrowUnexpectedSubtype(typeof(Proto_JavaNet.C2SStallGetLog), obj.GetType());
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// All fields become extension data. An empty body still returns a new, registered object.
  /// </summary>
  private static Proto_JavaNet.C2SStallGetLog Read(Proto_JavaNet.C2SStallGetLog obj, ProtoReader reader)
  {
    int fieldNum;
    while ((fieldNum = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallGetLog(), reader);
      reader.AppendExtensionData(obj);
    }
    if (obj == null) ProtoReader.NoteObject(obj = new Proto_JavaNet.C2SStallGetLog(), reader);
    return obj;
  }
}
