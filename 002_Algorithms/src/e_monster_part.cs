/// <summary>
/// 怪物部位, partId=0是主体
/// </summary>
public enum e_monster_part
{
    head = 1,
    neck,
    body,
    forePaw_L,
    forePaw_R,
    hindPaw_L,
    hindPaw_R,
    wing,
    tail,
}
