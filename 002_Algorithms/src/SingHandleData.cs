/**
 * 进入吟唱数据
 */
public class SingHandleData
{
    public SingHandleData(){}
    /// <summary>
    /// 使用的技能
    /// </summary>
    private ActorSkill skill;
    /// <summary>
    /// 使用技能的actor
    /// </summary>
    private GameActor singActor;
    /// <summary>
    /// 使用技能当时的位置
    /// </summary>
    public ServerPoint position;
    /// <summary>
    /// 使用技能时的角度
    /// </summary>
    public int angle;

    #region 提供属性
    public ActorSkill UseSkill{ get{ return this.skill;} }
    public GameActor SingActor{ get{ return this.singActor;} }
    /// <summary>
    /// 获取吟唱anime帧序列中第一帧
    /// 如果找到，则返回，此时应切换到该帧
    /// 如果没找到，则返回 0, 表示应保持在当前anime帧
    /// </summary>
    /// <returns></returns>
    public int GetFirstAnimeState()
    {
        // With no skill there is no sequence to look up, so it returns 0, which means keep the
        // current frame. Otherwise the lookup is left to the skill.
        if (this.skill == null)
        {
            return 0;
        }
        return this.skill.GetFirstAnimeState();
    }
    #endregion
    /// <summary>
    /// 协议解析
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static SingHandleData parseProtoData_java(Proto_JavaNet.S2CSkillNotify data)
    {
        // Builds the cast data from the server's skill notice. The actor is resolved through the
        // global battle by its target descriptor. The skill is created from its ID and level, and
        // the position and angle are copied from the message.
        SingHandleData _data =  new SingHandleData
        {
            singActor = GameWorld.GlobalBattle.GetGameActorByTarget(data.target),
            skill = ActorSkill.CreateActorSkill(data.skillId, data.skillLv),
            position = new ServerPoint(data.point),
            angle = data.angle,
        };
        return _data;
    }
    /// <summary>
    /// 暴雪测试解析
    /// </summary>
    /// <returns></returns>
    public static SingHandleData parseTestData(GameActor actor, int skillId, int skillLv, ServerPoint serverPoint, int angle)
    {
        // The test path takes the actor and the ServerPoint directly, with no battle lookup. The
        // given ServerPoint object itself is stored.
        SingHandleData _data = new SingHandleData
        {
            singActor = actor,
            skill = ActorSkill.CreateActorSkill(skillId, skillLv),
            position = serverPoint,
            angle = angle
        };
        return _data;
    }
    
}
