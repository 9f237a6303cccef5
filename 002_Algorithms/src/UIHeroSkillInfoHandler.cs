/*
 * Skill info popup. Display opens it at a given position and fills the icon, the info text and a
 * name formatted with the skill's BaseLevel. UpdateInfo can refresh it in place, and the close
 * button disables it.
 */
using UnityEngine;


public class UIHeroSkillInfoHandler : UIHandler
{

    public Collider btnClose;
    public UISprite sprIcon;
    public UILabel labName;
    UITextFormat mFormatName;
    UITextFormat formatName { get { return this.GetComponent<UILabel, UITextFormat>(labName, mFormatName); } }
    public UILabel labInfo;

    void Awake()
    {
        SetOnClick(btnClose, Disable);

    }
    public void Display(ActorSkill skill, Vector3 position)
    {
        gameObject.SetActive(true);
        transform.position = position;
        UpdateInfo(skill);
    }

    public void UpdateInfo(ActorSkill skill)
    {
        SetText(labInfo, skill.GetInfo(),false);
        SetText(labName, formatName, skill.GetName(), skill.BaseLevel);
        SetTexture(sprIcon, skill.GetIcon());
    }
}
