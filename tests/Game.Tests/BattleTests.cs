using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The battle's rules through the client's own classes: a raid won online and locally, lost locally; the damage a local monster attack deals,
// a buff's effect and end, an attack range's hit test, path finding on the shipped map, an AI state's choice.
public class BattleTests : IDisposable
{
    // A fighter with fixed attack and defence, standing in for a hero or a monster read from the tables.
    class Fighter : GameActor
    {
        public int atk;
        public int def;

        public Fighter(ACTOR_TYPE iType, int iID)
        {
            type = iType;
            RoleID = iID;
            CreateGameFight();
        }

        public override int GetAttribute(Attribute_Type iType)
        {
            if (iType == Attribute_Type.Atk) return atk;
            if (iType == Attribute_Type.Def) return def;
            return base.GetAttribute(iType);
        }

        public void UseAI(List<DataAIState> iStates)
        {
            data_ai_state_list = iStates;
        }
    }

    public BattleTests()
    {
        EngineHost.ResourcesPath = Sandbox.ResourcesDir();
    }

    public void Dispose()
    {
        if (Sandbox.Inside && GameWorld.GlobalBattle != null)
        {
            GameWorld.DestroyBattle();
        }
    }

    static Fighter AddNpc(int iID)
    {
        Fighter npc = new Fighter(ACTOR_TYPE.TYPE_NPC, iID);
        npc.CurHP = 500;
        GameWorld.GlobalBattle.AddGameActorByType(ACTOR_TYPE.TYPE_NPC, npc);
        return npc;
    }

    static Vector3 Cell(int iColumn, int iRow)
    {
        return new ServerPoint(iColumn * 128 + 64, iRow * 128 + 64).UnityPosition;
    }

    // Local mode: a monster's hit goes to ServerBattleManager, comes back as the server's damage notice
    // on the next network update and takes attack * 150% - defence off the target's HP.
    [Fact]
    public void LocalMonsterAttackHurtsTargetOnNextUpdate()
    {
        if (Sandbox.Enter(this)) return;
        GameWorld.CreateBattle(Battle.BattleType.General, 0);
        CNetManager.RegisterHandler(new CClientHandleMessage());
        Fighter monster = AddNpc(1);
        monster.atk = 100;
        Fighter target = AddNpc(2);
        target.def = 30;
        ComboEventAttack hit = new ComboEventAttack();
        hit.atkPer = 150;

        Singleton<ServerBattleManager>.Instance.DoMonsterAttack(monster, new List<GameActor> { target }, null, 0, hit);
        Assert.Equal(500, target.CurHP);

        CNetManager.Update();
        Assert.Equal(380, target.CurHP);
    }

    // Online, raid 101 from BATTLE_ENTER_ROOM to the victory: the server sends the monster to the hero, the hero walks to it
    // with the stick and attacks with the gamepad's X until it dies; BATTLE_END brings the victory screen and the mission's
    // rewards, and the reward screen's close leads to the hero's gain and back to the guild; leaving the battle logs no error.
    [Fact]
    public void OnlineRaidIsWonByWalkingToTheMonsterAndAttacking()
    {
        if (Sandbox.Enter(this)) return;
        int port = Sandbox.FreePort();
        using (GameServer.Server server = new GameServer.Server(port))
        using (StartTests start = new StartTests())
        {
            server.Start();
            start.LoginOnline(port);
            CClientSendMessage.SendEnterRoom(101);
            StartTests.WaitFor<UIBattleMainHandler>();
            WinRaid101AndGoHome();
            Assert.Empty(start.mErrors);
            Assert.Equal(5 + 2, GameWorld.MyGuild.GetItemCount(4001));    // the born potions and the reward's, in the bag
        }
    }

    // Local, raid 101 as a new player wins it: the local server answers as the online one, gives the exp, the
    // money and the items (there is no mail locally) and completes the raid; the save keeps them and raid 102's
    // opening for the next login.
    [Fact]
    public void LocalRaidIsWonAndItsRewardsOutlastARestart()
    {
        if (Sandbox.Enter(this)) return;
        using (StartTests start = new StartTests())
        {
            start.LoginLocal();
            GameGuild guild = GameWorld.MyGuild;
            int money2 = guild.Money2, potions = guild.GetItemCount(4001);
            CClientSendMessage.SendEnterRoom(101);
            WinRaid101AndGoHome();
            Assert.Empty(start.mErrors);
            Assert.Equal(money2 + 100, guild.Money2);
            Assert.Equal(potions + 2, guild.GetItemCount(4001));
            Assert.Equal(1, Raid.GetRaidByID(101).AllFinishCount);

            // A restart: the guild and the raids' progress come from the save again.
            Singleton<GameWorld>.Instance.CreateMyGuild();
            Raid.InitRaidList();
            MsgHandler.doLoginGameServer();
            StartTests.RunUntil(() => GameWorld.MyGuild.GetAllHeroList().Count == 1);
            List<Raid> raids = null;
            Singleton<MsgHandler>.Instance.RaidListResult += list => raids = list;
            CClientSendMessage.SendGetRaidList();
            StartTests.RunUntil(() => raids != null);
            Assert.True(raids.Single(r => r.RaidID == 102).isCanAccepted);
            Assert.Equal(50, GameWorld.MyGuild.GetAllHeroList()[0].CurExp);
            Assert.Equal(50, GameWorld.MyGuild.CurExp);
            Assert.Equal(money2 + 100, GameWorld.MyGuild.Money2);
            Assert.Equal(potions + 2, GameWorld.MyGuild.GetItemCount(4001));
        }
    }

    // Local: when the last hero falls to the monster's bite the battle is lost, with no reward and the raid not done.
    [Fact]
    public void LocalRaidIsLostWhenTheHeroFalls()
    {
        if (Sandbox.Enter(this)) return;
        using (StartTests start = new StartTests())
        {
            start.LoginLocal();
            CClientSendMessage.SendEnterRoom(101);
            StartTests.WaitFor<UIBattleMainHandler>();
            GameActor hero = Object.FindObjectOfType<MainPlayerController>().gameActor;
            hero.CurHP = 100;
            StartTests.RunUntil(() => Object.FindObjectOfType<UIBattleTimeUpHandler>() != null);
            Assert.False(Singleton<BattleResult>.Instance.IsWin());
            Assert.Equal(0, hero.CurHP);
            Assert.Equal(0, GameWorld.MyGuild.GetAllHeroList()[0].CurExp);
            Assert.False(Raid.GetRaidByID(101).isComplete);
        }
    }

    // Raid 101 entered: the hero walks to the slime with the stick and attacks with the gamepad's X until it dies;
    // BATTLE_END brings the victory screen and the mission's rewards, and the reward screen's close leads to the
    // hero's gain and back home.
    static void WinRaid101AndGoHome()
    {
        StartTests.WaitFor<UIBattleMainHandler>();
        MainPlayerController hero = Object.FindObjectOfType<MainPlayerController>();
        NPCController monster = Object.FindObjectOfType<NPCController>();
        GameActor slime = monster.gameActor;
        Assert.Equal(500, slime.CurHP);

        int frame = 0;
        StartTests.RunUntil(() =>
        {
            Vector3 way = monster == null ? Vector3.zero : monster.Position - hero.Position;
            bool near = way.magnitude < 1.2f;
            EngineHost.SetAxis("Horizontal", near ? 0 : way.normalized.x);
            EngineHost.SetAxis("Vertical", near ? 0 : way.normalized.z);
            if (near && ++frame % 60 == 0)
                EngineHost.PressKey(KeyCode.JoystickButton2);
            return Object.FindObjectOfType<UIBattleVictoryHandler>() != null;
        }, 120);    // some 45 seconds of the battle's own time, slower while other tests run
        Assert.True(Singleton<BattleResult>.Instance.IsWin());
        Assert.Equal(0, slime.CurHP);
        ActorItem reward = Assert.Single(Singleton<BattleResult>.Instance.GetItemList());
        Assert.Equal(4001, reward.ItemID);
        Assert.Equal(2, reward.Count);

        EngineHost.PressKey(KeyCode.JoystickButton0);
        Close<UIRewardHandler>(v => v.btnClose);
        Close<UIHeroUpgradeScrollHandler>(v => v.btnClose);
        Close<UIRewardHandler>(v => v.btnClose);
        StartTests.RunUntil(() => Singleton<StateManager>.Instance.GetStateType() == StateManager.StateDefine.STATE_WORLD);
        Assert.Equal(50, GameWorld.MyGuild.GetAllHeroList()[0].CurExp);
        StartTests.RunUntil(() => GameWorld.GlobalBattle == null);    // the battle cleared once its roles are gone
    }

    // The button of a screen once the screen has started.
    static void Close<T>(Func<T, Component> iButton) where T : Object
    {
        T view = StartTests.WaitFor<T>();
        EngineHost.Frame();
        Sandbox.Click(iButton(view));
    }

    // Damage rule: critical hits deal 150%, a hit always deals at least 1, and an attack buff adds
    // to the attack only until its time runs out.
    [Fact]
    public void DamageCountsCriticalMinimumAndAttackBuffUntilItEnds()
    {
        if (Sandbox.Enter(this)) return;
        Fighter attacker = new Fighter(ACTOR_TYPE.TYPE_NPC, 1);
        attacker.atk = 100;
        Fighter target = new Fighter(ACTOR_TYPE.TYPE_PLAYER, 2);
        target.def = 30;

        Assert.Equal(120, ServerBattleManager.GetDamage(attacker, target, 150, false));
        Assert.Equal(180, ServerBattleManager.GetDamage(attacker, target, 150, true));
        target.def = 1000;
        Assert.Equal(ServerBattleManager.MIN_DAMAGE, ServerBattleManager.GetDamage(attacker, target, 150, false));

        target.def = 30;
        attacker.FightGameObj.AddBuff(new Buff(e_type_buff.buffType_add_atk, 20, 1000));
        Assert.Equal(150, ServerBattleManager.GetDamage(attacker, target, 150, false));
        attacker.FightGameObj.DoUpdateBattle(600);
        Assert.Equal(150, ServerBattleManager.GetDamage(attacker, target, 150, false));
        attacker.FightGameObj.DoUpdateBattle(400);
        Assert.Equal(120, ServerBattleManager.GetDamage(attacker, target, 150, false));
    }

    // A turn goes at the role's turn speed in degrees a second, whatever its angle: 90 degrees at 180 take half a second.
    [Fact]
    public void TurnTakesItsAngleOverTheTurnSpeed()
    {
        if (Sandbox.Enter(this)) return;
        RotateController turn = new GameObject("Role").AddComponent<RotateController>();
        Quaternion to = Quaternion.Euler(0, 90, 0);
        turn.Run(to, ServerAngle.TransformRotateSpeed(turn.transform.rotation, to, 180));
        for (int i = 0; i < 29; i++)
            EngineHost.Frame();
        Assert.True(turn.enabled);
        EngineHost.Frame();
        EngineHost.Frame();
        Assert.False(turn.enabled);
        Assert.Equal(90, turn.transform.rotation.eulerAngles.y, 1);
    }

    // A freeze lasts until its end time; stiffness counts down and stops on StopStiff.
    [Fact]
    public void StatusLastsUntilItsEndTime()
    {
        if (Sandbox.Enter(this)) return;
        GameFight fight = new GameFight();
        fight.IsFrozen = true;
        fight.time_forzen = Utility.CurrentTimeMillis + 60000;
        fight.DoUpdateBattle(16);
        Assert.True(fight.IsFrozen);
        fight.time_forzen = Utility.CurrentTimeMillis - 1;
        fight.DoUpdateBattle(16);
        Assert.False(fight.IsFrozen);

        fight.time_stiff = Utility.CurrentTimeMillis + 60000;
        Assert.True(fight.IsStiff);
        Assert.InRange(fight.RemainStiffTime(), 59000, 60000);
        fight.StopStiff();
        Assert.False(fight.IsStiff);
        Assert.Equal(0, fight.RemainStiffTime());
    }

    // The attack ranges of a combo (skill_combo's "type,index,angle,x,y,w|radius,h|angle" in 1/100 m)
    // become the role's attack colliders; a point hits when it lies inside the box or sector in the
    // plane, and the ranges turn with the role.
    [Fact]
    public void AttackRangesHitTestInThePlaneAndTurnWithTheRole()
    {
        if (Sandbox.Enter(this)) return;
        ComboEventAttack attack = new ComboEventAttack();
        attack.ParseAttackData("0,0,0,100,0,200,100;1,1,0,0,0,300,90");
        GameObject role = new GameObject("Role");
        role.AddComponent<RoleTriggerController>().AddAttackFirstColliders(attack.attackRangeList);
        AttackCollider[] ranges = role.GetComponentsInChildren<AttackCollider>();
        AttackCollider box = ranges[0];
        AttackCollider sector = ranges[1];

        Assert.True(box.IsHit(new Vector3(1.8f, 0, 0.3f)));
        Assert.False(box.IsHit(new Vector3(2.2f, 0, 0)));
        Assert.False(box.IsHit(new Vector3(1, 0, 0.6f)));
        Assert.True(sector.IsHit(new Vector3(1, 0, 1)));
        Assert.False(sector.IsHit(new Vector3(-1, 0, 1)));
        Assert.False(sector.IsHit(new Vector3(0, 0, 3.5f)));

        role.transform.rotation = Quaternion.Euler(0, 180, 0);
        Assert.True(box.IsHit(new Vector3(-1.8f, 0, -0.3f)));
        Assert.False(box.IsHit(new Vector3(1.8f, 0, 0.3f)));
        Assert.True(sector.IsHit(new Vector3(-1, 0, -1)));
    }

    // map1 has a wall across column 20 with gaps at the top and bottom, and a breakable obstacle on
    // column 30: the path goes round the wall through passable cells, and the obstacle's cells are
    // closed until its mark is switched off (as when it is destroyed).
    [Fact]
    public void PathGoesRoundTheWallAndThroughTheObstacleOnlyOnceBroken()
    {
        if (Sandbox.Enter(this)) return;
        GameMap map = GameMap.LoadMap(1);
        GameMapObjects objects = GameMapObjects.LoadMapObjects(1);
        PathFinder finder = new PathFinder(map);
        finder.SetBrokenObjBlockData(objects.BrokenList, true);

        Queue<Vector3> path = new Queue<Vector3>();
        Assert.True(finder.FindPath(Cell(5, 15), Cell(25, 15), ref path, false));
        Assert.True(path.Count > 20);
        Vector3 last = Vector3.zero;
        foreach (Vector3 point in path)
        {
            Assert.True(finder.IsPass(point));
            last = point;
        }
        Assert.Equal(Cell(25, 15), last);

        Queue<Vector3> smooth = new Queue<Vector3>();
        Assert.True(finder.FindPath(Cell(5, 15), Cell(25, 15), ref smooth, true));
        Assert.True(smooth.Count < path.Count);

        Assert.False(finder.IsPass(Cell(20, 15)));
        Assert.False(finder.FindPath(Cell(5, 15), Cell(20, 15), ref path, false));

        NpcEntity obstacle = objects.BrokenList[0];
        Assert.False(finder.FindPath(Cell(25, 15), Cell(30, 11), ref path, false));
        finder.SetMark(obstacle.MarkID, false);
        Assert.True(finder.FindPath(Cell(25, 15), Cell(30, 11), ref path, false));
    }

    // The AI takes the first state by priority whose trigger holds: a hurt monster answers the hurt
    // (and the hurt is used up); unhurt and with no enemy about, nothing triggers.
    [Fact]
    public void AiChoosesHurtStateFirstAndNothingWithoutEnemies()
    {
        if (Sandbox.Enter(this)) return;
        GameWorld.CreateBattle(Battle.BattleType.General, 0);
        string xml = "<root>"
            + "<state type=\"4\" priority=\"2\" targetType=\"3\"><group random=\"100\"><ai type=\"3\"/></group></state>"
            + "<state type=\"3\" priority=\"1\" precent=\"100\"><group random=\"100\"><ai type=\"3\"/></group></state>"
            + "</root>";
        Singleton<AIManager>.Instance.Destroy();
        Assert.True(Singleton<AIManager>.Instance.Load(9001, Encoding.UTF8.GetBytes(xml)));
        List<DataAIState> states = Singleton<AIManager>.Instance.GetAIStateList(9001);
        Assert.Equal(AIStateType.Hurt, states[0].type);

        Fighter monster = AddNpc(1);
        Fighter other = AddNpc(2);
        monster.UseAI(states);
        Assert.False(Singleton<AIManager>.Instance.CheckAIExecute(monster));

        monster.SetHurtValue(10, other);
        Assert.True(Singleton<AIManager>.Instance.CheckAIExecute(monster));
        Assert.Null(monster.HurtAttacker);
    }
}
