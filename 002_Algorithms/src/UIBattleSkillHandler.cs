/*
 * Drives one skill button. SetSkillData hides the slot when there is no skill; otherwise it sets
 * the icon and adds a click delegate. A click or the bound input calls UseSkill, which does
 * nothing during cooldown and starts the cooldown only when OnUseSkill returns true. Update counts
 * the cooldown down, drains the overlay and shows the remaining time below one second.
 */
using UnityEngine;

public class UIBattleSkillHandler : UIHandler
{
    public UIButton skillButton;
    public UISprite skillIcon;
    public UISprite skillCooldown;
    public UILabel skillCooldownText;
    public GameObject skillButtonKeyCode;
    public UILabel skillButtonKeyCodeText;

    /// <summary>
    /// mCooldownLength is the full duration used as the fill denominator; mSkillCooldown is the
    /// time remaining.
    /// </summary>
    float mCooldownLength;
    float mSkillCooldown;

    public ActorSkill mSkillData;

    public System.Func<ActorSkill, bool> OnUseSkill;
    W2Input mInputHendler;

    public void SetInputHendler( W2Input iInputHendler )
    {
        mInputHendler = iInputHendler;
        SetKeyCodeUI(mInputHendler, skillButtonKeyCode, skillButtonKeyCodeText);
    }

    public void SetSkillData(ActorSkill iSkillData)
    {
        mSkillData = iSkillData;

        if (mSkillData == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        Utility.SetTexture(skillIcon,mSkillData.GetIcon());
        // Each call adds another click delegate to the button.
        skillButton.onClick.Add(new EventDelegate(UseSkill));
        this.gameObject.SetActive(true);
    }

    private void UseSkill()
    {
        if( mSkillCooldown > 0 )
        {
            return;
        }
        // The button is disabled even when the use fails. Update re-enables it on the next frame
        // that finds no cooldown running.
        skillButton.enabled = false;
        bool blOK = false;
        if (OnUseSkill != null)
        {
            blOK = OnUseSkill(mSkillData);
        }

        if (blOK)
        {
            mCooldownLength = mSkillData.CoolDownTime;
            mSkillCooldown = mSkillData.CoolDownTime;
        }
    }

    /// <summary>
    /// Slots start hidden; SetSkillData shows a slot only when it has a skill.
    /// </summary>
    private void Awake()
    {
        this.gameObject.SetActive(false);
    }

    private void Update()
    {
        if (mInputHendler != null && mInputHendler.KeyDown())
        {
            UseSkill();
        }

        // For example, with CoolDownTime 5 and 4.2 s elapsed, 0.8 remains, so the fill is 0.16 and
        // the text reads "0.8". Above one second the text is hidden.
        if (mSkillCooldown > 0f)
        {
            mSkillCooldown -= Time.deltaTime;
            skillCooldown.fillAmount = mSkillCooldown / mCooldownLength;
            if (mSkillCooldown < 1)
            {
                skillCooldownText.enabled = true;
                skillCooldownText.text = mSkillCooldown.ToString("F1");
            }
            else
            {
                skillCooldownText.enabled = false;
            }
        }
        else
        {
            skillCooldownText.enabled = false;
            skillButton.enabled = true;
            // Resets an overshoot below zero so the next UseSkill check sees exactly 0.
            mSkillCooldown = 0;
            skillCooldown.fillAmount = 0f;
        }
    }
}
