/// <summary>
/// Sound effects keyed by explicit identifiers that rise by ten from one member to the next; None
/// is -1, below all of them.
/// </summary>
public enum eSound_Effect
{
    None = -1,
     OpenList = 7200016,
     BtnYes = 7200026,
     BtnNo = 7200036,
     BtnBattle = 7200046,
     BattleVictory = 7200056,
     BattleFail = 7200066,
     BtnControl = 7200076,
     HeroLevelUp = 7200086,
     PushAnyKey = 7200096,
     BarExp = 7200106,
     BattleReward = 7200116
}
