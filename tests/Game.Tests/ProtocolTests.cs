// Tests of the protocol: Proto_JavaNet messages through ProtoSerializer, as the connection and
// CNetRecvMsg use it (Serialize(stream, msg), Deserialize(stream, null, typeof(T))).
using System;
using System.Collections.Generic;
using System.IO;
using Proto_JavaNet;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// One serializer shared by every test. Read feeds it bare bodies, including the hand-built
    /// byte arrays below.
    /// </summary>
    static readonly ProtoSerializer Model = new ProtoSerializer();

    /// <summary>
    /// MemoryStream.ToArray returns only the bytes written, so the result is exactly the message
    /// body.
    /// </summary>
    static byte[] Bytes(object msg)
    {
        MemoryStream stream = new MemoryStream();
        Model.Serialize(stream, msg);
        return stream.ToArray();
    }

    /// <summary>
    /// The null second argument means no existing instance is merged into, so a new T is built from
    /// the body alone.
    /// </summary>
    static T Read<T>(byte[] body)
    {
        return (T)Model.Deserialize(new MemoryStream(body), null, typeof(T));
    }

    /// <summary>
    /// Writes and reads with the same type, so each assertion compares what went in with what a
    /// reader makes of the bytes.
    /// </summary>
    static T RoundTrip<T>(T msg)
    {
        return Read<T>(Bytes(msg));
    }

    /// <summary>
    /// Types derived from messages. The subclass test writes them both at the top level and inside
    /// a list to show that they are refused.
    /// </summary>
    class SubFightObj : FightObj { }

    class SubCommontMsg : S2CCommontMsg { }

    [Fact]
    public void BattleDataCarriesItsFightersWithTheirNestedMessages()
    {
        // 1234567890123 is beyond int's range, so publicDataSender comes back whole only if it
        // travels as 64 bits.
        BattleData data = new BattleData { taskId = 7, battleType = 2, publicDataSender = 1234567890123L, battleLeftTime = 300, isTeam = true };
        // px = 0 is set explicitly and must read back 0, while maxHp, never set, reads -1 below.
        FightObj hero = new FightObj { target = new Target { type = ACTOR_TYPE.TYPE_PLAYER, id = 3, guildId = 99L, groupId = 1 }, tableId = 1001, level = 12, px = 0, curHp = 250 };
        hero.skills.Add(new HeroSkill { heroMiniId = 3, modelId = 501, level = 2, level2 = 1 });
        // isPlayOpenAni = false is set here, while the hero leaves it unset and reads true. The
        // false must survive the trip rather than fall back to the default.
        FightObj boss = new FightObj { target = new Target { type = ACTOR_TYPE.TYPE_NPC, id = 8, partid = 2 }, npcId = 40, isPlayOpenAni = false };
        boss.parts.Add(new PartObj { partId = 1, hp = 500 });
        // A part with hp 0 checks that a zero inside a repeated nested message keeps its place.
        boss.parts.Add(new PartObj { partId = 2, hp = 0 });
        data.fightObjs.Add(hero);
        data.fightObjs.Add(boss);

        BattleData back = RoundTrip(data);

        Assert.Equal(new object[] { 7, 2, 1234567890123L, 300, true }, new object[] { back.taskId, back.battleType, back.publicDataSender, back.battleLeftTime, back.isTeam });
        Assert.Equal(2, back.fightObjs.Count);
        FightObj h = back.fightObjs[0], b = back.fightObjs[1];
        Assert.Equal(new object[] { ACTOR_TYPE.TYPE_PLAYER, 3, 99L, 1 }, new object[] { h.target.type, h.target.id, h.target.guildId, h.target.groupId });
        Assert.Equal(new[] { 1001, 12, 0, 250, -1 }, new[] { h.tableId, h.level, h.px, h.curHp, h.maxHp });
        Assert.True(h.isPlayOpenAni);
        Assert.Equal(new[] { 3, 501, 2, 1 }, new[] { h.skills[0].heroMiniId, h.skills[0].modelId, h.skills[0].level, h.skills[0].level2 });
        Assert.Equal(new object[] { ACTOR_TYPE.TYPE_NPC, 8, 2, 40, false }, new object[] { b.target.type, b.target.id, b.target.partid, b.npcId, b.isPlayOpenAni });
        Assert.Equal(new[] { 1, 500, 2, 0 }, new[] { b.parts[0].partId, b.parts[0].hp, b.parts[1].partId, b.parts[1].hp });
        // The boss had no skills added, and Assert.Empty also shows that the list comes back
        // non-null.
        Assert.Empty(b.skills);
    }

    [Fact]
    public void LoginNotifyAndTableDataCarryScalarsStringsBytesAndLists()
    {
        // guild.id 5000000001 is beyond int's range. money1 = 0 is set, while money2 is left unset
        // and reads -1.
        S2CLoginNotify login = new S2CLoginNotify { allItemCount = 31, sceneType = 1, guild = new Guild { id = 5000000001L, name = "Guild", level = 3, money1 = 0 } };
        Hero hero = new Hero { @base = new HeroBase { miniId = 1, guildId = 5000000001L, tableId = 10001, level = 4 }, allTalent = 6 };
        hero.trainingPowers.Add(new HeroTraining { power = 2, powerValue = 15 });
        login.figthHeros.Add(hero);
        login.allNotFigthHeroBases.Add(new HeroBase { miniId = 2, tableId = 10002 });
        login.equipItems.Add(new Item { id = 70000000001L, modelId = 3001, count = 1, heroMiniId = 1 });
        // The namespace picks the Proto_JavaNet type of this name.
        login.skills.Add(new Proto_JavaNet.GuildSkill { modelId = 11, level = 1, position = 4 });
        S2CUpdateDefine tables = new S2CUpdateDefine();
        // The bytes include 0 and 255, the ends of a byte's range; the second entry's empty array
        // is a zero-length field.
        tables.datas.Add(new DefineMeg { fileName = "hero.xls", data = new byte[] { 0, 1, 255, 10 } });
        tables.datas.Add(new DefineMeg { fileName = "skill.xls", data = new byte[0] });

        S2CLoginNotify back = RoundTrip(login);
        S2CUpdateDefine tablesBack = RoundTrip(tables);

        Assert.Equal(new object[] { 31, 1, 5000000001L, "Guild", 3, 0, -1 }, new object[] { back.allItemCount, back.sceneType, back.guild.id, back.guild.name, back.guild.level, back.guild.money1, back.guild.money2 });
        Hero h = back.figthHeros[0];
        Assert.Equal(new object[] { 1, 5000000001L, 10001, 4, 6 }, new object[] { h.@base.miniId, h.@base.guildId, h.@base.tableId, h.@base.level, h.allTalent });
        Assert.Equal(15, h.trainingPowers[0].powerValue);
        Assert.Equal(10002, back.allNotFigthHeroBases[0].tableId);
        Item item = back.equipItems[0];
        // status was never set and reads -1.
        Assert.Equal(new object[] { 70000000001L, 3001, 1, 1, -1 }, new object[] { item.id, item.modelId, item.count, item.heroMiniId, item.status });
        Assert.Equal(4, back.skills[0].position);
        Assert.Equal(new[] { "hero.xls", "skill.xls" }, new[] { tablesBack.datas[0].fileName, tablesBack.datas[1].fileName });
        Assert.Equal(new byte[] { 0, 1, 255, 10 }, tablesBack.datas[0].data);
    }

    [Fact]
    public void NestedTypesAndRepeatedNumbersRoundTrip()
    {
        // countryMoney3 = 0 is set. The second salary leaves money3 unset and it reads 0, unlike
        // the -1 defaults of some other messages.
        GetCountryTreasuryAndSalary.S2CMsg salaries = new GetCountryTreasuryAndSalary.S2CMsg { countryMoney2 = 900, countryMoney3 = 0 };
        salaries.salaries.Add(new GetCountryTreasuryAndSalary.Salary { title = 1, money2 = 100, money3 = 5 });
        salaries.salaries.Add(new GetCountryTreasuryAndSalary.Salary { title = 2, money2 = 50 });
        C2SItemSell sell = new C2SItemSell();
        // A small id, one beyond int's range and zero; the three must come back in the order
        // written.
        sell.deleteIds.AddRange(new[] { 1L, 70000000001L, 0L });

        GetCountryTreasuryAndSalary.S2CMsg back = RoundTrip(salaries);

        Assert.Equal(900, back.countryMoney2);
        Assert.Equal(new[] { 1, 100, 5, 2, 50, 0 }, new[] { back.salaries[0].title, back.salaries[0].money2, back.salaries[0].money3, back.salaries[1].title, back.salaries[1].money2, back.salaries[1].money3 });
        Assert.Equal(new[] { 1L, 70000000001L, 0L }, RoundTrip(sell).deleteIds);
        // The same numbers packed in one length-delimited field 1 read the same.
        Assert.Equal(new[] { 3L, 4L }, Read<C2SItemSell>(new byte[] { 0x0A, 0x02, 0x03, 0x04 }).deleteIds);
    }

    [Fact]
    public void EnumerationsTravelAsTheirWireNumbers()
    {
        CountryMission mission = new CountryMission { id = 4, type = CountryMission.Type.DEVELOPMENT, property = CountryMission.Property.prop_upgrade, building = DevelopmentType.SCIENCE };
        S2CBuff buff = new S2CBuff { target = new Target { id = 2 }, buffType = 6, duration = 1500, stiffType = StiffType.KNOCK_BACK_POWER };

        CountryMission back = RoundTrip(mission);
        S2CBuff buffBack = RoundTrip(buff);

        Assert.Equal(new object[] { 4, CountryMission.Type.DEVELOPMENT, CountryMission.Property.prop_upgrade, DevelopmentType.SCIENCE }, new object[] { back.id, back.type, back.property, back.building });
        Assert.Equal(new object[] { 2, 6, 1500, -1, StiffType.KNOCK_BACK_POWER, null }, new object[] { buffBack.target.id, buffBack.buffType, buffBack.duration, buffBack.speed, buffBack.stiffType, buffBack.attacker });
        // The CMD enumeration also travels inside a plain request message.
        Assert.Equal(CMD.GetCurMinister, RoundTrip(new AppointMinister { cmd = CMD.GetCurMinister }).cmd);
        // Field 2 of CountryMission (its type) with 7, a number no member stands for.
        Assert.Throws<ProtoException>(() => Read<CountryMission>(new byte[] { 0x08, 0x04, 0x10, 0x07 }));
    }

    [Fact]
    public void UnknownFieldsSurviveAReadAndAWrite()
    {
        // C2SFindOrder lacks the last three fields of C2SFindGoods.
        C2SFindGoods find = new C2SFindGoods { pageIndex = 2, pageSize = 20, name = "axe", intensifyMin = 3, intensifyMax = 9, attrPowerType = 0 };
        // Reading the goods query as an order query keeps its first three fields and holds the
        // other three as unknown. Writing asOrder again puts them back out, so again has all six.
        C2SFindOrder asOrder = Read<C2SFindOrder>(Bytes(find));
        C2SFindGoods again = Read<C2SFindGoods>(Bytes(asOrder));
        // FightObj's reader keeps field 12 as an unknown field, inside a list inside a message.
        FightObj role = new FightObj { tableId = 5 };
        // 77 is appended under field number 12 through protobuf-net's extension store, the store a
        // reader fills with fields it does not know.
        Extensible.AppendValue(role, 12, 77);
        S2CBattleSync sync = new S2CBattleSync { serverTime = 1L, battleLeftTime = 60 };
        sync.roles.Add(role);

        // Two full trips: the first read must keep field 12 for the second write to carry it
        // again.
        S2CBattleSync syncBack = Read<S2CBattleSync>(Bytes(Read<S2CBattleSync>(Bytes(sync))));

        Assert.Equal(new object[] { 2, 20, "axe" }, new object[] { asOrder.pageIndex, asOrder.pageSize, asOrder.name });
        // sortType was never set on either message and reads -1.
        Assert.Equal(new object[] { 2, 20, "axe", 3, 9, 0, -1 }, new object[] { again.pageIndex, again.pageSize, again.name, again.intensifyMin, again.intensifyMax, again.attrPowerType, again.sortType });
        Assert.Equal(5, syncBack.roles[0].tableId);
        Assert.Equal(77, Extensible.GetValue<int>(syncBack.roles[0], 12));
    }

    [Fact]
    public void ASubclassIsRefusedAtTheTopAndInsideAList()
    {
        BattleData data = new BattleData();
        // Adding the subclass compiles because it is a FightObj; the refusal only comes when the
        // message is written.
        data.fightObjs.Add(new SubFightObj());

        Assert.Throws<InvalidOperationException>(() => Bytes(new SubCommontMsg { cmdCode = 1 }));
        // Here the outer BattleData is of its exact type. The failure comes from the list element,
        // and its message names that element's type.
        InvalidOperationException nested = Assert.Throws<InvalidOperationException>(() => Bytes(data));
        Assert.Contains(typeof(SubFightObj).Name, nested.Message);
    }

    [Fact]
    public void AnEmptyBodyGivesAMessageWithItsDefaults()
    {
        // A zero-length body holds no fields, so the reader returns a fresh instance with its
        // defaults.
        S2CCommontMsg common = Read<S2CCommontMsg>(new byte[0]);
        Item item = Read<Item>(new byte[0]);

        Assert.Equal(new object[] { 0, 0, "" }, new object[] { common.cmdCode, common.result, common.resultInfo });
        // The defaults differ per message: S2CCommontMsg has 0 and an empty string, Item has -1
        // for id, modelId and count.
        Assert.Equal(new object[] { -1L, -1, -1 }, new object[] { item.id, item.modelId, item.count });
    }
}
