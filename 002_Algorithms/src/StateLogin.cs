/// <summary>
/// 登入：读表，显示登入画面（登入成功后由MsgHandler进入公会，在城市时由SCENE_REFURBISH进入城市）
/// </summary>
public class StateLogin : BaseState
{
    /// <summary>
    /// Joined with each table name, so hero loads from Table/hero.
    /// </summary>
    private const string TABLE_PATH = "Table/";

    public override bool DoStart(StateManager.StateDefine preType)
    {
        Singleton<UIManager>.Instance.SwitcView(eUIView.Login);
        // While this state is active, enter-city results from MsgHandler go to EnterSceneCity.
        Singleton<MsgHandler>.Instance.EnterSceneCityResult += EnterSceneCity;
        return true;
    }

    public override bool DoExit(StateManager.StateDefine nextType)
    {
        // Removed on exit so the single instance kept by StateManager does not stack handlers
        // across visits.
        Singleton<MsgHandler>.Instance.EnterSceneCityResult -= EnterSceneCity;
        return base.DoExit(nextType);
    }

    public override void LoadTable()
    {
        // StateManager calls LoadTable on every entry, before DoStart. Once GameWorld reports the
        // table data initialized, later logins skip all loading.
        if (GameWorld.IsInitTableData)
            return;

        CSVHero.LoadCSVHero(TABLE_PATH + "hero");
        CSVSkill.LoadCSVSkill(TABLE_PATH + "skill");
        CSVItem.LoadCSVItem(TABLE_PATH + "item");
        CSVBorn_skill.LoadCSVBorn_skill(TABLE_PATH + "born_skill");
        CSVSkill_combo.LoadCSVSkill_combo(TABLE_PATH + "skill_combo");
        CSVSkill_combosetting.LoadCSVSkill_combosetting(TABLE_PATH + "skill_combosetting");
        CSVPower.LoadCSVPower(TABLE_PATH + "power");
        CSVAchievement.LoadCSVAchievement(TABLE_PATH + "achievement");
        CSVActivity.LoadCSVActivity(TABLE_PATH + "activity");
        CSVMission.LoadCSVMission(TABLE_PATH + "mission");
        CSVHero_employ.LoadCSVHero_employ(TABLE_PATH + "hero_employ");
        CSVItem_upgrade.LoadCSVItem_upgrade(TABLE_PATH + "item_upgrade");
        CSVHero_talents.LoadCSVHero_talents(TABLE_PATH + "hero_talents");
        CSVMonster.LoadCSVMonster(TABLE_PATH + "monster");
        CSVMonster_group.LoadCSVMonster_group(TABLE_PATH + "monster_group");
        CSVMonster_ai.LoadCSVMonster_ai(TABLE_PATH + "monster_ai");
        CSVHero_exp.LoadCSVHero_exp(TABLE_PATH + "hero_exp");
        CSVGuild_exp.LoadCSVGuild_exp(TABLE_PATH + "guild_exp");
        CSVGuild_skill.LoadCSVGuild_skill(TABLE_PATH + "guild_skill");
        CSVBorn_hero.LoadCSVBorn_hero(TABLE_PATH + "born_hero");
        CSVBorn_guild.LoadCSVBorn_guild(TABLE_PATH + "born_guild");
        CSVBorn_item.LoadCSVBorn_item(TABLE_PATH + "born_item");
        CSVComposite_shop.LoadCSVComposite_shop(TABLE_PATH + "composite_shop");
        CSVComposite_need.LoadCSVComposite_need(TABLE_PATH + "composite_need");
        CSVHero_recruit_soul.LoadCSVHero_recruit_soul(TABLE_PATH + "hero_recruit_soul");
        CSVHero_recruit.LoadCSVHero_recruit(TABLE_PATH + "hero_recruit");
        CSVHero_godhood.LoadCSVHero_godhood(TABLE_PATH + "hero_godhood");
        // This file name is capitalised, unlike the others. Renaming the resource means changing
        // this string.
        CSVSetting.LoadCSVSetting(TABLE_PATH + "Setting");
        CSVMap_sand.LoadCSVMap_sand(TABLE_PATH + "map_sand");
        CSVExchange.LoadCSVExchange(TABLE_PATH + "exchange");
        CSVArena_reward_rank.LoadCSVArena_reward_rank(TABLE_PATH + "arena_reward_rank");
        // ShopItem's table lookups depend on this load having run.
        CSVShop.LoadCSVShop(TABLE_PATH + "shop");

        // Runs only after every table above has been loaded.
        Singleton<GameWorld>.Instance.InitTableData();
    }
}
