/*
 * Drives a display hero's Animator. It starts in Standby_1, then every 7 to 10 seconds crossfades
 * to a random entry of displayAnimation. PlayLevelUp pauses that cycle until RandomPlayAnimation
 * enables the component again.
 */
using System;

using System.Collections.Generic;

using UnityEngine;

public class HeroDisplayAnimationCtrl : MonoBehaviour
{
#region MonoDevelop

    private void Awake()
    {
        mAnimator = this.GetComponent<Animator>();
        if (mAnimator == null) {
            Debug.LogError("角色不能沒有Animator");
        }

        // 預設動作
        Play(eAnimationState.Standby_1.ToString());

        // These are added after any entries set in the Inspector, so a duplicated state is picked
        // more often.
        displayAnimation.Add(eAnimationState.Idle_1);

        displayAnimation.Add(eAnimationState.Idle_2);
    }

    private void Update()
    {
        mTimer -= Time.deltaTime;

        // mTimer starts at zero, so the first Update already plays a random animation.
        if(mTimer <= 0.0f) {
            RandomPlayAnimation();

            mTimer = UnityEngine.Random.Range(MIN_GAP, MAX_GAP);
        }
    }

#endregion

    public void RandomPlayAnimation()
    {
        enabled = true;

        int id = UnityEngine.Random.Range(0, displayAnimation.Count);

        Play(displayAnimation[id].ToString());
    }

    public void PlayLevelUp()
    {
        // Disabling the component stops Update, so the timer cannot interrupt the level-up
        // animation.
        enabled = false;

        Play(eAnimationState.LvUp.ToString());
    }

#region Private Method

    private void Play(string iStateName, float transitionDuration = 0.1f)
    {
        // Crossfades on layer 0 at normalized time 0, so the state restarts from its beginning.
        mAnimator.CrossFade(iStateName, transitionDuration, 0, 0.0f);
    }

#endregion

#region Variables

    public List<eAnimationState> displayAnimation = new List<eAnimationState>();

#endregion

    private Animator mAnimator;

    private float mTimer;

    private const float MIN_GAP = 7.0f;

    private const float MAX_GAP = 10.0f;
}
