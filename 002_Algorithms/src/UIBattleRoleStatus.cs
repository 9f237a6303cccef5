/*
 * Draws floating HP and MP bars for one role. InitUIBattleRoleStatus stores the controller and
 * attaches a UIFollowTarget 80 units above it. From then on Update reads the actor's values
 * directly every frame, with no change tracking. Before initialisation mGameActor is null and
 * Update returns at once.
 */
using UnityEngine;


public class UIBattleRoleStatus : UIHandler
{
    public UISlider playerHP;
    public UISlider playerMP;
    public UILabel playerHPText;
    public UILabel playerMPText;

    #region HP
    private GameActor mGameActor
    {
        get
        {
            return mRoleController == null ? null : mRoleController.gameActor;
        }
    }
    #endregion

    public void InitUIBattleRoleStatus(RoleController iRoleController)
    {
        mRoleController = iRoleController;
        // Each call adds another UIFollowTarget component.
        UIFollowTarget _tempFollow = this.AddComponent<UIFollowTarget>(this.gameObject);
        _tempFollow.target = mRoleController.gameObject.transform;
		_tempFollow.offset = new Vector3(0, 80, 0);
	}


    RoleController mRoleController
    {
        get;
        set;
    }


	private int currentHP
	{
		get
		{
			return mGameActor == null ? 0 : mGameActor.CurHP;
		}
	}

	private int maxHP
	{
		get
		{
			return mGameActor == null ? 0 : mGameActor.MaxHP;
		}
	}

	private int currentMP
	{
		get
		{
			return mGameActor == null ? 0 : mGameActor.CurMP;
		}
	}

	private int maxMP
	{
		get
		{
			return mGameActor == null ? 0 : mGameActor.MaxMP;
		}
	}
	
	private void Update()
    {
        if (mGameActor == null)
        {
            return;
        }

		// Negative HP is clamped to 0. For example, -30 hides the bar and shows "0", while 40 of
		// 200 sets the slider to 0.2.
		int finalCurrentHP = Mathf.Max (0, currentHP);
		if (finalCurrentHP == 0)
		{
            SetGameObjectActive(playerHP.gameObject, false);
		}
		else 
		{
            SetGameObjectActive(playerHP.gameObject, true);
            playerHP.value = (float)finalCurrentHP / (float)maxHP;
		}

		playerHPText.text = finalCurrentHP.ToString();


		// MP follows the same rule as HP: the bar is hidden at 0 and the text shows the clamped
		// value.
		int finalCurrentMP = Mathf.Max (0, currentMP);
		if (finalCurrentMP == 0)
		{
            SetGameObjectActive(playerMP.gameObject, false);
		}
		else 
		{
            SetGameObjectActive(playerMP.gameObject, true);
            playerMP.value = (float)finalCurrentMP / (float)maxMP;
		}
		playerMPText.text = finalCurrentMP.ToString( );
	}

    /// <summary>
    /// Skips null objects, and calls SetActive only when the state actually changes.
    /// </summary>
    void SetGameObjectActive( GameObject iObject, bool iActive )
    {
        if(iObject == null)
        {
            return;
        }
        if( iObject.activeSelf != iActive )
        {
            iObject.SetActive( iActive );
        }
    }
}
