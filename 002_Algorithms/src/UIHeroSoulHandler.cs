/*
 * Shows one hero's card: the model, the background and job sprites, the name, and soul progress as
 * the current amount over the amount needed to advance, with the slider set through Divide01 of
 * the two. The model loads through UpdateGameObject. When loading finishes,
 * OnUpdateHeroModleFinish places the result in goHero on the Camera_3D_Depth_2 layer.
 */
using UnityEngine;

public class UIHeroSoulHandler : UIHandler
{
	public GameObject goHero;
	public UISprite sprBg;
	public UISprite sprJob;
	public UILabel labName;
	
	public UILabel labSoulCur;
	public UILabel labSoulTotal;
	public UISlider barSoul;

	private GameHero mCacheHero;

	public void Display(GameHero iHero)
	{
		if (IsNull (iHero)){return;}

		mCacheHero = iHero;
		
		UpdateGameObject(mCacheHero.GetModelID (), goHero, OnUpdateHeroModleFinish);
		
		SetTexture(sprBg , mCacheHero.GetBoxBgSpriteID ());
		SetTexture(sprJob , mCacheHero.GetJobSpriteID ());
		
		SetText(labName, mCacheHero.GetName ());

		SetText(labSoulCur, mCacheHero.GetCurSprite ());
		// The needed amount is shown through the DIVISION text format.
		SetText(labSoulTotal, Singleton<GameText>.Instance.GetText (eGameText.DIVISION, mCacheHero.GetAdvanceSprite ()));
		
		barSoul.value = Divide01 (mCacheHero.GetCurSprite (), mCacheHero.GetAdvanceSprite ());
	}
	
	private void OnUpdateHeroModleFinish(GameObject iGameObject)
	{
		OnUpdateGameObjectFinish (ref goHero, iGameObject, Singleton<UIManager>.Instance.GetLayerName(eLayer.Camera_3D_Depth_2));
	}
}
