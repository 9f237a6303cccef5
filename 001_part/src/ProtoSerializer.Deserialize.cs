#pragma warning disable 1591



public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
    
    /// <summary>
    /// The key and the runtime type of value must agree. Each case's cast accepts the named type or
    /// a type derived from it, and throws InvalidCastException for anything else, before Read is
    /// reached. A null value passes every cast unchanged, so null reaches the typed Read as it is.
    /// The method holds no state of its own; the only shared object is source, whose position moves
    /// only inside the chosen Read. So messages taken from one reader must be dispatched in the
    /// order their bytes appear.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
        // The case labels are contiguous integers from 0 to 336 with no gaps, and C# rejects
        // duplicate case labels, so each key reaches exactly one branch. Every branch returns
        // directly, so nothing falls through. Example: key 186 selects Item and key 187 selects
        // ItemCount, while 337 or -1 matches no label and ends in the default branch.
        switch (key) {
            case 0:
                // Every message branch has this shape: cast value, call Read with the cast value and
                // the same source, and return the result as object with no wrapping, check or
                // fallback. Example: key 0 with an AchievementObj instance binds
                // Read(AchievementObj, ProtoReader). Key 0 with an ActivityObj instance throws at
                // the cast unless ActivityObj derives from AchievementObj.
                return Read(((Proto_JavaNet.AchievementObj)(value)), source);
            case 1:
                return Read(((Proto_JavaNet.ActivityObj)(value)), source);
            case 2:
                return Read(((Proto_JavaNet.AppointMinister)(value)), source);
            case 3:
                // Key 3 is the first nested type. AppointMinister.C2SMsg sorts right after its
                // outer type AppointMinister at key 2, because its full name extends the outer
                // name with a dot. The two are distinct types, so an AppointMinister.C2SMsg object
                // sent under key 2 fails the cast unless it derives from AppointMinister, and the
                // outer object sent under key 3 fails the same way.
                return Read(((Proto_JavaNet.AppointMinister.C2SMsg)(value)), source);
            case 4:
                return Read(((Proto_JavaNet.AreaInfo)(value)), source);
            case 5:
                return Read(((Proto_JavaNet.BattleData)(value)), source);
            case 6:
                // Keys 6 to 148 hold the names that start with C2S, in one unbroken run. They
                // follow AreaInfo and BattleData because ordinal comparison puts 'C' after 'A' and
                // 'B'.
                return Read(((Proto_JavaNet.C2SAchievementList)(value)), source);
            case 7:
                return Read(((Proto_JavaNet.C2SAchievementReceive)(value)), source);
            case 8:
                return Read(((Proto_JavaNet.C2SActivityList)(value)), source);
            case 9:
                return Read(((Proto_JavaNet.C2SActivityReceive)(value)), source);
            case 10:
                return Read(((Proto_JavaNet.C2SAddFriend)(value)), source);
            case 11:
                return Read(((Proto_JavaNet.C2SApplyColiseum)(value)), source);
            case 12:
                return Read(((Proto_JavaNet.C2SApplyJoinCountry)(value)), source);
            case 13:
                return Read(((Proto_JavaNet.C2SAreaList)(value)), source);
            case 14:
                return Read(((Proto_JavaNet.C2SAreaTriggle)(value)), source);
            case 15:
                return Read(((Proto_JavaNet.C2SBattleLeave)(value)), source);
            case 16:
                return Read(((Proto_JavaNet.C2SBattleLoadFinish)(value)), source);
            case 17:
                return Read(((Proto_JavaNet.C2SBoxOption)(value)), source);
            case 18:
                return Read(((Proto_JavaNet.C2SBulletHit)(value)), source);
            case 19:
                return Read(((Proto_JavaNet.C2SBuyGoods)(value)), source);
            case 20:
                return Read(((Proto_JavaNet.C2SCheckLogin)(value)), source);
            case 21:
                return Read(((Proto_JavaNet.C2SChooseDevelopType)(value)), source);
            case 22:
                return Read(((Proto_JavaNet.C2SCityLineList)(value)), source);
            case 23:
                return Read(((Proto_JavaNet.C2SCleanItemNewTag)(value)), source);
            case 24:
                return Read(((Proto_JavaNet.C2SCountryCandiatesInfo)(value)), source);
            case 25:
                return Read(((Proto_JavaNet.C2SCountryInfo)(value)), source);
            case 26:
                return Read(((Proto_JavaNet.C2SCountryMemberInfo)(value)), source);
            case 27:
                return Read(((Proto_JavaNet.C2SDeleteFriend)(value)), source);
            case 28:
                return Read(((Proto_JavaNet.C2SDeleteMial)(value)), source);
            case 29:
                return Read(((Proto_JavaNet.C2SDestructionBroken)(value)), source);
            case 30:
                return Read(((Proto_JavaNet.C2SDonateItem)(value)), source);
            case 31:
                return Read(((Proto_JavaNet.C2SElectAtkMapPoint)(value)), source);
            case 32:
                return Read(((Proto_JavaNet.C2SElectGod)(value)), source);
            case 33:
                // Handled exactly like every other key. No branch special-cases a type, so a
                // message type with nothing in its name to read still binds its own Read overload,
                // and that Read decides what it takes from source.
                return Read(((Proto_JavaNet.C2SEmptyMessage)(value)), source);
            case 34:
                return Read(((Proto_JavaNet.C2SEnterBattle)(value)), source);
            case 35:
                // When one name is a prefix of another, the shorter sorts first, so
                // C2SEnterColiseum takes key 35 and C2SEnterColiseumRank takes key 36. The same
                // rule places Goods, GoodsInfo and GoodsSubmit at 174 to 176, and Target and
                // TargetType at 332 and 333.
                return Read(((Proto_JavaNet.C2SEnterColiseum)(value)), source);
            case 36:
                return Read(((Proto_JavaNet.C2SEnterColiseumRank)(value)), source);
            case 37:
                return Read(((Proto_JavaNet.C2SEnterExchangeSoul)(value)), source);
            case 38:
                return Read(((Proto_JavaNet.C2SEnterHunting)(value)), source);
            case 39:
                return Read(((Proto_JavaNet.C2SEnterMap)(value)), source);
            case 40:
                return Read(((Proto_JavaNet.C2SEnterRandomRecruit)(value)), source);
            case 41:
                return Read(((Proto_JavaNet.C2SEnterRoom)(value)), source);
            case 42:
                return Read(((Proto_JavaNet.C2SEnterRouletteItem)(value)), source);
            case 43:
                return Read(((Proto_JavaNet.C2SEvent)(value)), source);
            case 44:
                return Read(((Proto_JavaNet.C2SExchangeHero)(value)), source);
            case 45:
                return Read(((Proto_JavaNet.C2SExchangeMoney)(value)), source);
            case 46:
                return Read(((Proto_JavaNet.C2SExchangeSoul)(value)), source);
            case 47:
                return Read(((Proto_JavaNet.C2SExtractAttachment)(value)), source);
            case 48:
                return Read(((Proto_JavaNet.C2SExtractAttachmentByType)(value)), source);
            case 49:
                return Read(((Proto_JavaNet.C2SFindFriendList)(value)), source);
            case 50:
                return Read(((Proto_JavaNet.C2SFindGoods)(value)), source);
            case 51:
                return Read(((Proto_JavaNet.C2SFindGoodsById)(value)), source);
            case 52:
                return Read(((Proto_JavaNet.C2SFindOrder)(value)), source);
            case 53:
                return Read(((Proto_JavaNet.C2SFindOrderById)(value)), source);
            case 54:
                return Read(((Proto_JavaNet.C2SGetAllCountryMissionHeros)(value)), source);
            case 55:
                return Read(((Proto_JavaNet.C2SGetCountryMission)(value)), source);
            case 56:
                return _56(value, source);
            case 57:
                return Read(((Proto_JavaNet.C2SGetFriendList)(value)), source);
            case 58:
                return Read(((Proto_JavaNet.C2SGetPurchasePrice)(value)), source);
            case 59:
                return Read(((Proto_JavaNet.C2SGetRoulette)(value)), source);
            case 60:
                return Read(((Proto_JavaNet.C2SGetWorldMap)(value)), source);
            case 61:
                return Read(((Proto_JavaNet.C2SGodhoodReset)(value)), source);
            case 62:
                return Read(((Proto_JavaNet.C2SGodhoodUp)(value)), source);
            case 63:
                return Read(((Proto_JavaNet.C2SGuildCreate)(value)), source);
            case 64:
                return Read(((Proto_JavaNet.C2SGuildLogin)(value)), source);
            case 65:
                return Read(((Proto_JavaNet.C2SGuildSkillDelete)(value)), source);
            case 66:
                return Read(((Proto_JavaNet.C2SGuildSkillLearn)(value)), source);
            case 67:
                // C2SHeartBeatMeg precedes C2SHeroAdvanced because 'a' sorts before 'r' at the
                // first letter where they differ. That places key 67 between the C2SGuild keys (63
                // to 66) and the C2SHero keys (68 to 75).
                return Read(((Proto_JavaNet.C2SHeartBeatMeg)(value)), source);
            case 68:
                return Read(((Proto_JavaNet.C2SHeroAdvanced)(value)), source);
            case 69:
                return Read(((Proto_JavaNet.C2SHeroCreate)(value)), source);
            case 70:
                return Read(((Proto_JavaNet.C2SHeroForBuilding)(value)), source);
            case 71:
                return Read(((Proto_JavaNet.C2SHeroInfo)(value)), source);
            case 72:
                return Read(((Proto_JavaNet.C2SHeroInfoFind)(value)), source);
            case 73:
                return Read(((Proto_JavaNet.C2SHeroList)(value)), source);
            case 74:
                return Read(((Proto_JavaNet.C2SHeroSkillLearn)(value)), source);
            case 75:
                return Read(((Proto_JavaNet.C2SHeroSkillReset)(value)), source);
            case 76:
                return Read(((Proto_JavaNet.C2SItemCompositen)(value)), source);
            case 77:
                return Read(((Proto_JavaNet.C2SItemEquip)(value)), source);
            case 78:
                return Read(((Proto_JavaNet.C2SItemEquipAuto)(value)), source);
            case 79:
                return Read(((Proto_JavaNet.C2SItemIdentify)(value)), source);
            case 80:
                return Read(((Proto_JavaNet.C2SItemInlay)(value)), source);
            case 81:
                return Read(((Proto_JavaNet.C2SItemList)(value)), source);
            case 82:
                return Read(((Proto_JavaNet.C2SItemRepickGem)(value)), source);
            case 83:
                return Read(((Proto_JavaNet.C2SItemResolve)(value)), source);
            case 84:
                return Read(((Proto_JavaNet.C2SItemSell)(value)), source);
            case 85:
                return Read(((Proto_JavaNet.C2SItemStrengthen)(value)), source);
            case 86:
                return Read(((Proto_JavaNet.C2SItemUnload)(value)), source);
            case 87:
                return Read(((Proto_JavaNet.C2SItemUse)(value)), source);
            case 88:
                return Read(((Proto_JavaNet.C2SJoinFinalBattle)(value)), source);
            case 89:
                return _89(value, source);
            case 90:
                return Read(((Proto_JavaNet.C2SJoinOutpostBattle)(value)), source);
            case 91:
                return Read(((Proto_JavaNet.C2SKingSetFinalBattleTeam)(value)), source);
            case 92:
                return Read(((Proto_JavaNet.C2SLeaveMap)(value)), source);
            case 93:
                // If a cast throws, as with an object that is not a C2SLogin under key 93, Read is
                // never called and source stays at its current position. No branch catches the
                // exception, so it leaves this method unchanged.
                return Read(((Proto_JavaNet.C2SLogin)(value)), source);
            case 94:
                return Read(((Proto_JavaNet.C2SLoginServerCheck)(value)), source);
            case 95:
                return Read(((Proto_JavaNet.C2SMailGetNum)(value)), source);
            case 96:
                return Read(((Proto_JavaNet.C2SMailList)(value)), source);
            case 97:
                return Read(((Proto_JavaNet.C2SMapMove)(value)), source);
            case 98:
                return Read(((Proto_JavaNet.C2SMove)(value)), source);
            case 99:
                return Read(((Proto_JavaNet.C2SMoveStop)(value)), source);
            case 100:
                return Read(((Proto_JavaNet.C2SNewHeroBuy)(value)), source);
            case 101:
                return Read(((Proto_JavaNet.C2SNewHeroList)(value)), source);
            case 102:
                return Read(((Proto_JavaNet.C2SOffShielding)(value)), source);
            case 103:
                return Read(((Proto_JavaNet.C2SOpenHuntChests)(value)), source);
            case 104:
                return Read(((Proto_JavaNet.C2SOrderCancel)(value)), source);
            case 105:
                return Read(((Proto_JavaNet.C2SOrderMyList)(value)), source);
            case 106:
                return Read(((Proto_JavaNet.C2SOrderSubmit)(value)), source);
            case 107:
                return Read(((Proto_JavaNet.C2SPkHuntBoss)(value)), source);
            case 108:
                return Read(((Proto_JavaNet.C2SProbeHunting)(value)), source);
            case 109:
                return Read(((Proto_JavaNet.C2SProvide)(value)), source);
            case 110:
                return Read(((Proto_JavaNet.C2SQuitColiseum)(value)), source);
            case 111:
                return Read(((Proto_JavaNet.C2SRandomRecruit)(value)), source);
            case 112:
                return Read(((Proto_JavaNet.C2SReadMail)(value)), source);
            case 113:
                return Read(((Proto_JavaNet.C2SReceiveHuntChests)(value)), source);
            case 114:
                return Read(((Proto_JavaNet.C2SRefreshSoul)(value)), source);
            case 115:
                return Read(((Proto_JavaNet.C2SResetRouletteCount)(value)), source);
            case 116:
                return Read(((Proto_JavaNet.C2SSceneRefurbish)(value)), source);
            case 117:
                return Read(((Proto_JavaNet.C2SSellCancel)(value)), source);
            case 118:
                return Read(((Proto_JavaNet.C2SSellMyList)(value)), source);
            case 119:
                return Read(((Proto_JavaNet.C2SSellSubmit)(value)), source);
            case 120:
                return Read(((Proto_JavaNet.C2SSendGmMail)(value)), source);
            case 121:
                return Read(((Proto_JavaNet.C2SSendPlayerMail)(value)), source);
            case 122:
                return Read(((Proto_JavaNet.C2SSetFithtHero)(value)), source);
            case 123:
                return Read(((Proto_JavaNet.C2SSetHeroSkillPos)(value)), source);
            case 124:
                return Read(((Proto_JavaNet.C2SShieldingFriend)(value)), source);
            case 125:
                return Read(((Proto_JavaNet.C2SShopBuy)(value)), source);
            case 126:
                return Read(((Proto_JavaNet.C2SShopList)(value)), source);
            case 127:
                return Read(((Proto_JavaNet.C2SSkill)(value)), source);
            case 128:
                return Read(((Proto_JavaNet.C2SStallBuy)(value)), source);
            case 129:
                return Read(((Proto_JavaNet.C2SStallEnd)(value)), source);
            case 130:
                return Read(((Proto_JavaNet.C2SStallGetLog)(value)), source);
            case 131:
                return Read(((Proto_JavaNet.C2SStallGoodsList)(value)), source);
            case 132:
                return Read(((Proto_JavaNet.C2SStallStart)(value)), source);
            case 133:
                return Read(((Proto_JavaNet.C2SStiffSync)(value)), source);
            case 134:
                return Read(((Proto_JavaNet.C2SStopRoulette)(value)), source);
            case 135:
                return Read(((Proto_JavaNet.C2STaskList)(value)), source);
            case 136:
                return Read(((Proto_JavaNet.C2STeamChangeCaptain)(value)), source);
            case 137:
                return Read(((Proto_JavaNet.C2STeamExit)(value)), source);
            case 138:
                return Read(((Proto_JavaNet.C2STeamInvite)(value)), source);
            case 139:
                return Read(((Proto_JavaNet.C2STeamRemoveMember)(value)), source);
            case 140:
                return Read(((Proto_JavaNet.C2STestCode)(value)), source);
            case 141:
                return Read(((Proto_JavaNet.C2STextChat)(value)), source);
            case 142:
                return Read(((Proto_JavaNet.C2STriaining)(value)), source);
            case 143:
                return Read(((Proto_JavaNet.C2STriainingReset)(value)), source);
            case 144:
                return Read(((Proto_JavaNet.C2STriainingSave)(value)), source);
            case 145:
                return Read(((Proto_JavaNet.C2SVoiceChat)(value)), source);
            case 146:
                return Read(((Proto_JavaNet.C2SVoteForKing)(value)), source);
            case 147:
                return Read(((Proto_JavaNet.C2SWithdrawOutpostTeam)(value)), source);
            case 148:
                return Read(((Proto_JavaNet.C2SWithdrowMissionHero)(value)), source);
            case 149:
                // ChatMsgInfo follows the whole C2S run. Ordinal comparison puts the digit '2'
                // (0x32) before the lowercase 'h' (0x68), so every C2S name sorts ahead of every
                // name starting with Ch.
                return Read(((Proto_JavaNet.ChatMsgInfo)(value)), source);
            case 150:
                return _150(value, source);
            case 151:
                return Read(((Proto_JavaNet.ColiseumNotify)(value)), source);
            case 152:
                return Read(((Proto_JavaNet.Country)(value)), source);
            case 153:
                return Read(((Proto_JavaNet.CountryMember)(value)), source);
            case 154:
                return Read(((Proto_JavaNet.CountryMission)(value)), source);
            case 155:
                // The nested types of CountryMission (keys 155 and 156) come before
                // CountryMissionHero (157), because '.' (0x2E) sorts before 'H' (0x48). To keep
                // the ordinal order, adding any type whose name falls inside the range means
                // renumbering every later case in this switch.
                return _155(value, source);
            case 156:
                return _156(value, source);
            case 157:
                return Read(((Proto_JavaNet.CountryMissionHero)(value)), source);
            case 158:
                return Read(((Proto_JavaNet.DefineMeg)(value)), source);
            case 159:
                // Key 159 is the DevelopmentType enumeration. Every enumeration key (56, 89, 150,
                // 155, 156, 159, 193, 331 and 333) goes through its helper in ProtoSerializer.EnumReaders.cs,
                // which hands the existing value, or the enumeration's default, to its Read.
                return _159(value, source);
            case 160:
                return Read(((Proto_JavaNet.DonateMoney)(value)), source);
            case 161:
                // Nested C2SMsg types sit beside their outer types at keys 3, 161 and 167, not in
                // the C2S run of 6 to 148. They are found by their outer type's name, not by the
                // C2S prefix.
                return Read(((Proto_JavaNet.DonateMoney.C2SMsg)(value)), source);
            case 162:
                return Read(((Proto_JavaNet.EmitterCreate)(value)), source);
            case 163:
                return Read(((Proto_JavaNet.FightObj)(value)), source);
            case 164:
                return Read(((Proto_JavaNet.FightViewObj)(value)), source);
            case 165:
                return Read(((Proto_JavaNet.FriendInfo)(value)), source);
            case 166:
                return Read(((Proto_JavaNet.GetAllCountryMemebers)(value)), source);
            case 167:
                return Read(((Proto_JavaNet.GetAllCountryMemebers.C2SMsg)(value)), source);
            case 168:
                // GetAllCountryMemebers has two nested types here, C2SMsg at 167 and then S2CMsg
                // at 168, because 'C' sorts before 'S'. The outer type and both nested types are
                // distinct, so value must be the exact type named by the key, or a type derived
                // from it.
                return Read(((Proto_JavaNet.GetAllCountryMemebers.S2CMsg)(value)), source);
            case 169:
                return Read(((Proto_JavaNet.GetCountryTreasuryAndSalary)(value)), source);
            case 170:
                return Read(((Proto_JavaNet.GetCountryTreasuryAndSalary.S2CMsg)(value)), source);
            case 171:
                // Salary comes after S2CMsg inside GetCountryTreasuryAndSalary, because the digit
                // '2' sorts before the lowercase 'a'. Every listed type gets its own key, nested
                // or not; nesting changes only its position in the order.
                return Read(((Proto_JavaNet.GetCountryTreasuryAndSalary.Salary)(value)), source);
            case 172:
                return Read(((Proto_JavaNet.GetMinisters)(value)), source);
            case 173:
                return Read(((Proto_JavaNet.GetMinisters.S2CMsg)(value)), source);
            case 174:
                return Read(((Proto_JavaNet.Goods)(value)), source);
            case 175:
                return Read(((Proto_JavaNet.GoodsInfo)(value)), source);
            case 176:
                return Read(((Proto_JavaNet.GoodsSubmit)(value)), source);
            case 177:
                return Read(((Proto_JavaNet.Guild)(value)), source);
            case 178:
                return Read(((Proto_JavaNet.GuildSkill)(value)), source);
            case 179:
                // The cast follows only the inheritance chain, whatever the names suggest. An
                // object passes key 179 only if it is a Hero or derives from Hero, and passes key
                // 180 only if it is a HeroBase or derives from HeroBase.
                return Read(((Proto_JavaNet.Hero)(value)), source);
            case 180:
                return Read(((Proto_JavaNet.HeroBase)(value)), source);
            case 181:
                return Read(((Proto_JavaNet.HeroHp)(value)), source);
            case 182:
                // The same base name appears under three keys: C2SHeroInfo at 71, HeroInfo at 182
                // and S2CHeroInfo at 258. They are different types, and the switch runs before any
                // byte is read, so the key alone decides which Read parses the stream, never the
                // stream's content.
                return Read(((Proto_JavaNet.HeroInfo)(value)), source);
            case 183:
                return Read(((Proto_JavaNet.HeroSkill)(value)), source);
            case 184:
                return Read(((Proto_JavaNet.HeroTraining)(value)), source);
            case 185:
                return Read(((Proto_JavaNet.HuntingPointInfo)(value)), source);
            case 186:
                return Read(((Proto_JavaNet.Item)(value)), source);
            case 187:
                return Read(((Proto_JavaNet.ItemCount)(value)), source);
            case 188:
                return Read(((Proto_JavaNet.Mail)(value)), source);
            case 189:
                return Read(((Proto_JavaNet.MailBase)(value)), source);
            case 190:
                return Read(((Proto_JavaNet.MailItem)(value)), source);
            case 191:
                return Read(((Proto_JavaNet.MailNum)(value)), source);
            case 192:
                return Read(((Proto_JavaNet.MapPoint)(value)), source);
            case 193:
                return _193(value, source);
            case 194:
                return Read(((Proto_JavaNet.MessageBoxSenderPlayer)(value)), source);
            case 195:
                return Read(((Proto_JavaNet.OrderSubmit)(value)), source);
            case 196:
                return Read(((Proto_JavaNet.OutpostHero)(value)), source);
            case 197:
                return Read(((Proto_JavaNet.PartObj)(value)), source);
            case 198:
                return Read(((Proto_JavaNet.Point)(value)), source);
            case 199:
                return Read(((Proto_JavaNet.PurchaseOrder)(value)), source);
            case 200:
                return Read(((Proto_JavaNet.RankInfo)(value)), source);
            case 201:
                return Read(((Proto_JavaNet.RouletteInfo)(value)), source);
            case 202:
                return Read(((Proto_JavaNet.RouletteItemInfo)(value)), source);
            case 203:
                // Keys 203 to 322 hold the names that start with S2C. They come after
                // RouletteItemInfo because 'S' follows 'R' in the first letter.
                return Read(((Proto_JavaNet.S2CAchievementList)(value)), source);
            case 204:
                return Read(((Proto_JavaNet.S2CAchievementReceive)(value)), source);
            case 205:
                return Read(((Proto_JavaNet.S2CActivityList)(value)), source);
            case 206:
                return Read(((Proto_JavaNet.S2CActivityReceive)(value)), source);
            case 207:
                return Read(((Proto_JavaNet.S2CAnimationDamageNotify)(value)), source);
            case 208:
                return Read(((Proto_JavaNet.S2CAnimationPlayNotify)(value)), source);
            case 209:
                return Read(((Proto_JavaNet.S2CAreaList)(value)), source);
            case 210:
                return Read(((Proto_JavaNet.S2CAttritubeNotify)(value)), source);
            case 211:
                return Read(((Proto_JavaNet.S2CBattleEmitterCreateNotify)(value)), source);
            case 212:
                return Read(((Proto_JavaNet.S2CBattleKickoutNotify)(value)), source);
            case 213:
                return Read(((Proto_JavaNet.S2CBattleLeave)(value)), source);
            case 214:
                return Read(((Proto_JavaNet.S2CBattleLoadFinishNotify)(value)), source);
            case 215:
                return Read(((Proto_JavaNet.S2CBattleRoleExit)(value)), source);
            case 216:
                return Read(((Proto_JavaNet.S2CBattleStartNotify)(value)), source);
            case 217:
                // A traced mid-table lookup: key 217 casts value to S2CBattleSync, calls
                // Read(S2CBattleSync, source) and returns the result typed as object. The caller
                // has to cast it back to reach its members.
                return Read(((Proto_JavaNet.S2CBattleSync)(value)), source);
            case 218:
                return Read(((Proto_JavaNet.S2CBattleTriggle)(value)), source);
            case 219:
                return Read(((Proto_JavaNet.S2CBuff)(value)), source);
            case 220:
                return Read(((Proto_JavaNet.S2CBulletHitNotify)(value)), source);
            case 221:
                return Read(((Proto_JavaNet.S2CChatCommonMsg)(value)), source);
            case 222:
                return Read(((Proto_JavaNet.S2CChatResultMsg)(value)), source);
            case 223:
                return Read(((Proto_JavaNet.S2CCheckLogin)(value)), source);
            case 224:
                return Read(((Proto_JavaNet.S2CCityLineList)(value)), source);
            case 225:
                return Read(((Proto_JavaNet.S2CCommontMsg)(value)), source);
            case 226:
                return Read(((Proto_JavaNet.S2CCountryCandiatesInfo)(value)), source);
            case 227:
                return Read(((Proto_JavaNet.S2CCountryInfo)(value)), source);
            case 228:
                return Read(((Proto_JavaNet.S2CCountryMemberInfo)(value)), source);
            case 229:
                return Read(((Proto_JavaNet.S2CCountryMission)(value)), source);
            case 230:
                return Read(((Proto_JavaNet.S2CDataSender)(value)), source);
            case 231:
                return Read(((Proto_JavaNet.S2CEnterBattleNotify)(value)), source);
            case 232:
                return Read(((Proto_JavaNet.S2CEnterColiseum)(value)), source);
            case 233:
                return Read(((Proto_JavaNet.S2CEnterColiseumRank)(value)), source);
            case 234:
                return Read(((Proto_JavaNet.S2CEnterExchangeSoul)(value)), source);
            case 235:
                return Read(((Proto_JavaNet.S2CEnterHunting)(value)), source);
            case 236:
                return Read(((Proto_JavaNet.S2CEnterMap)(value)), source);
            case 237:
                return Read(((Proto_JavaNet.S2CEnterRandomRecruit)(value)), source);
            case 238:
                return Read(((Proto_JavaNet.S2CEnterRoomNotify)(value)), source);
            case 239:
                return Read(((Proto_JavaNet.S2CEnterRouletteItem)(value)), source);
            case 240:
                return Read(((Proto_JavaNet.S2CExchangeSoul)(value)), source);
            case 241:
                return Read(((Proto_JavaNet.S2CExtractAttachmentByType)(value)), source);
            case 242:
                return Read(((Proto_JavaNet.S2CFightEndNotify)(value)), source);
            case 243:
                return Read(((Proto_JavaNet.S2CFindFriendList)(value)), source);
            case 244:
                return Read(((Proto_JavaNet.S2CFindGoods)(value)), source);
            case 245:
                return Read(((Proto_JavaNet.S2CFindGoodsById)(value)), source);
            case 246:
                return Read(((Proto_JavaNet.S2CFindOrder)(value)), source);
            case 247:
                return Read(((Proto_JavaNet.S2CFindOrderById)(value)), source);
            case 248:
                return Read(((Proto_JavaNet.S2CGetAllCountryMissionHeros)(value)), source);
            case 249:
                return Read(((Proto_JavaNet.S2CGetFriendList)(value)), source);
            case 250:
                return Read(((Proto_JavaNet.S2CGetPurchasePrice)(value)), source);
            case 251:
                return Read(((Proto_JavaNet.S2CGetRoulette)(value)), source);
            case 252:
                return Read(((Proto_JavaNet.S2CGetWorldMap)(value)), source);
            case 253:
                return Read(((Proto_JavaNet.S2CGuildCreate)(value)), source);
            case 254:
                return Read(((Proto_JavaNet.S2CGuildSkillDelete)(value)), source);
            case 255:
                return Read(((Proto_JavaNet.S2CGuildSkillUpdate)(value)), source);
            case 256:
                return Read(((Proto_JavaNet.S2CGuildUPdateNotify)(value)), source);
            case 257:
                return Read(((Proto_JavaNet.S2CHeroAdvanced)(value)), source);
            case 258:
                return Read(((Proto_JavaNet.S2CHeroInfo)(value)), source);
            case 259:
                return Read(((Proto_JavaNet.S2CHeroInfoFind)(value)), source);
            case 260:
                return Read(((Proto_JavaNet.S2CHeroList)(value)), source);
            case 261:
                return Read(((Proto_JavaNet.S2CHeroSkillReset)(value)), source);
            case 262:
                return Read(((Proto_JavaNet.S2CHeroSkillUpdate)(value)), source);
            case 263:
                return Read(((Proto_JavaNet.S2CHeroUpdate)(value)), source);
            case 264:
                return Read(((Proto_JavaNet.S2CHuntUpdate)(value)), source);
            case 265:
                return Read(((Proto_JavaNet.S2CItemAdd)(value)), source);
            case 266:
                return Read(((Proto_JavaNet.S2CItemDelete)(value)), source);
            case 267:
                return Read(((Proto_JavaNet.S2CItemInlay)(value)), source);
            case 268:
                return Read(((Proto_JavaNet.S2CItemList)(value)), source);
            case 269:
                return Read(((Proto_JavaNet.S2CItemStrengthen)(value)), source);
            case 270:
                return Read(((Proto_JavaNet.S2CItemUpdate)(value)), source);
            case 271:
                // Paired request and reply names are not numbered together, since each lands in
                // its own prefix run. There is no fixed offset between them: C2SHeroList is 73 and
                // S2CHeroList is 260, which is 187 apart, while C2SLogin is 93 and S2CLogin is
                // 271, which is 178 apart.
                return Read(((Proto_JavaNet.S2CLogin)(value)), source);
            case 272:
                return Read(((Proto_JavaNet.S2CLoginNotify)(value)), source);
            case 273:
                return Read(((Proto_JavaNet.S2CLoginServerCheck)(value)), source);
            case 274:
                return Read(((Proto_JavaNet.S2CMailGetNum)(value)), source);
            case 275:
                return Read(((Proto_JavaNet.S2CMailList)(value)), source);
            case 276:
                return Read(((Proto_JavaNet.S2CMapNoticePlayerChange)(value)), source);
            case 277:
                return Read(((Proto_JavaNet.S2CMapNoticePlayerIn)(value)), source);
            case 278:
                return Read(((Proto_JavaNet.S2CMapNoticePlayerOut)(value)), source);
            case 279:
                return Read(((Proto_JavaNet.S2CMessageBox)(value)), source);
            case 280:
                return Read(((Proto_JavaNet.S2CMessageBoxReply)(value)), source);
            case 281:
                return Read(((Proto_JavaNet.S2CMoveNotify)(value)), source);
            case 282:
                return Read(((Proto_JavaNet.S2CMoveStopNotify)(value)), source);
            case 283:
                return Read(((Proto_JavaNet.S2CNewEnterNotify)(value)), source);
            case 284:
                return Read(((Proto_JavaNet.S2CNewHeroGet)(value)), source);
            case 285:
                return Read(((Proto_JavaNet.S2CNewHeroList)(value)), source);
            case 286:
                return Read(((Proto_JavaNet.S2CNewMailNotice)(value)), source);
            case 287:
                return Read(((Proto_JavaNet.S2CNoticeInfo)(value)), source);
            case 288:
                return Read(((Proto_JavaNet.S2COrderMyList)(value)), source);
            case 289:
                return Read(((Proto_JavaNet.S2COrderSubmit)(value)), source);
            case 290:
                return Read(((Proto_JavaNet.S2COutpostHeroList)(value)), source);
            case 291:
                return Read(((Proto_JavaNet.S2CProbeHunting)(value)), source);
            case 292:
                return Read(((Proto_JavaNet.S2CRandomRecruit)(value)), source);
            case 293:
                return Read(((Proto_JavaNet.S2CReadMail)(value)), source);
            case 294:
                return Read(((Proto_JavaNet.S2CRefreshSoul)(value)), source);
            case 295:
                return Read(((Proto_JavaNet.S2CSceneRefurbish)(value)), source);
            case 296:
                return Read(((Proto_JavaNet.S2CScreenLock)(value)), source);
            case 297:
                return Read(((Proto_JavaNet.S2CSellMyList)(value)), source);
            case 298:
                return Read(((Proto_JavaNet.S2CSellSubmit)(value)), source);
            case 299:
                return Read(((Proto_JavaNet.S2CShopBuy)(value)), source);
            case 300:
                return Read(((Proto_JavaNet.S2CShopItemRefresh)(value)), source);
            case 301:
                return Read(((Proto_JavaNet.S2CShopList)(value)), source);
            case 302:
                return Read(((Proto_JavaNet.S2CSkillNotify)(value)), source);
            case 303:
                return Read(((Proto_JavaNet.S2CStallEnd)(value)), source);
            case 304:
                return Read(((Proto_JavaNet.S2CStallGetLog)(value)), source);
            case 305:
                return Read(((Proto_JavaNet.S2CStallGoodsList)(value)), source);
            case 306:
                return Read(((Proto_JavaNet.S2CStallNotice)(value)), source);
            case 307:
                return Read(((Proto_JavaNet.S2CStiffSyncNotify)(value)), source);
            case 308:
                return Read(((Proto_JavaNet.S2CStopRoulette)(value)), source);
            case 309:
                return Read(((Proto_JavaNet.S2CTaskList)(value)), source);
            case 310:
                return Read(((Proto_JavaNet.S2CTeamDisband)(value)), source);
            case 311:
                return Read(((Proto_JavaNet.S2CTeamPlayerIn)(value)), source);
            case 312:
                return Read(((Proto_JavaNet.S2CTeamPlayerOut)(value)), source);
            case 313:
                return Read(((Proto_JavaNet.S2CTeamUpdateAll)(value)), source);
            case 314:
                return Read(((Proto_JavaNet.S2CTeamUpdateCaptain)(value)), source);
            case 315:
                return Read(((Proto_JavaNet.S2CTriaining)(value)), source);
            case 316:
                return Read(((Proto_JavaNet.S2CTriainingReset)(value)), source);
            case 317:
                return Read(((Proto_JavaNet.S2CTriainingSave)(value)), source);
            case 318:
                return Read(((Proto_JavaNet.S2CTurnNotify)(value)), source);
            case 319:
                return Read(((Proto_JavaNet.S2CUpdateDefine)(value)), source);
            case 320:
                return Read(((Proto_JavaNet.S2CUpdateMapData)(value)), source);
            case 321:
                return Read(((Proto_JavaNet.S2CUpdateXmlData)(value)), source);
            case 322:
                return Read(((Proto_JavaNet.S2CWarMapPoints)(value)), source);
            case 323:
                // SceneData starts the run after the S2C names. In ordinal order the digit '2'
                // sorts before the lowercase 'c', so every S2C name comes first.
                return Read(((Proto_JavaNet.SceneData)(value)), source);
            case 324:
                return Read(((Proto_JavaNet.SceneLine)(value)), source);
            case 325:
                return Read(((Proto_JavaNet.ScenePlayer)(value)), source);
            case 326:
                return Read(((Proto_JavaNet.ShopGoodWill)(value)), source);
            case 327:
                return Read(((Proto_JavaNet.ShopItem)(value)), source);
            case 328:
                return Read(((Proto_JavaNet.StallGoods)(value)), source);
            case 329:
                return Read(((Proto_JavaNet.StallSellLog)(value)), source);
            case 330:
                return Read(((Proto_JavaNet.StallSubmit)(value)), source);
            case 331:
                return _331(value, source);
            case 332:
                return Read(((Proto_JavaNet.Target)(value)), source);
            case 333:
                return _333(value, source);
            case 334:
                return Read(((Proto_JavaNet.TaskObj)(value)), source);
            case 335:
                return Read(((Proto_JavaNet.Team)(value)), source);
            case 336:
                // Key 336 is the highest, so 337 types are covered by keys 0 to 336. A type
                // sorting after WorldMapInfo would take key 337 and needs its own case here;
                // without one, its key falls into the default branch and yields null.
                return Read(((Proto_JavaNet.WorldMapInfo)(value)), source);
            default:
                // Any key outside 0 to 336, including negative ones, lands here. The method
                // returns null, ignores value and never calls into source, so the bytes of that
                // message stay unread. A matched branch also returns null if its Read does, so a
                // null result alone does not prove the key was unknown.
                return null;
        }
    }
}

#pragma warning restore 1591
