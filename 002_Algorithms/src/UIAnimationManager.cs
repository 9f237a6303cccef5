/*
 * Keeps a list of registered animation groups without duplicates and plays every group whose name
 * matches the request.
 */
using System.Collections.Generic;

/// <summary>
/// 依名字播放UI動畫組(UIAnimationGroup.groupName)
/// </summary>
public class UIAnimationManager : Singleton<UIAnimationManager>
{
    private List<UIAnimationGroup> mGroups = new List<UIAnimationGroup>();

    public void Add(UIAnimationGroup iGroup)
    {
        if (!mGroups.Contains(iGroup))
            mGroups.Add(iGroup);
    }

    public void Remove(UIAnimationGroup iGroup)
    {
        mGroups.Remove(iGroup);
    }

    public void PlayAnimationGroup(string iGroupName, bool iForward)
    {
        // Iterates a copy because playing activates objects, which can run Awake on other groups
        // and add to the list mid-loop. Destroyed groups compare equal to null and are skipped.
        foreach (UIAnimationGroup _group in mGroups.ToArray())
        {
            if (_group != null && _group.groupName == iGroupName)
                _group.Play(iForward);
        }
    }
}
