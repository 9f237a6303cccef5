/*
 * Wraps an ActorSkill behind the untyped obj field and a GetIcon delegate, so callers read the
 * icon without touching the skill type; SkillAdapter only forwards its constructor.
 */
using System;

/// <summary>
/// ActorSkill 适配模板.
/// </summary>
public class SkillIconAdapter
{
    public object obj;
    public Func<int> GetIcon;

    //==============================================================================================================

    public SkillIconAdapter(ActorSkill iSkill) { Adapter(iSkill); }

    public ActorSkill actorSkill { get { return obj as ActorSkill; } }

    public void Adapter(ActorSkill iSkill)
    {
        obj                 = iSkill;

        // The delegate reads obj each time it is called and yields -1 once obj is null.
        this.GetIcon        = delegate { return obj == null ? -1 : (obj as ActorSkill).GetIcon(); };
    }
}

/// <summary>
///  SkillAdapter 适配模板.
/// </summary>
public class SkillAdapter : SkillIconAdapter
{
    public SkillAdapter(ActorSkill iSkill)
        : base(iSkill)
    {

    }
}
