/*
 * Shows the logo view. When the switch callback runs, it gives the handler a single texture from
 * Resources and a finish callback that fades into the login state.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 开头Logo，播完进入登入
/// </summary>
public class StateLogo : BaseState
{
    private const string LOGO_PATH = "Logo";

    public override bool DoStart(StateManager.StateDefine preType)
    {
        Singleton<UIManager>.Instance.SwitcView(eUIView.Logo, (iHandler, iIsSwitch) =>
        {
            UILogoHandler _logo = iHandler as UILogoHandler;
            _logo.SetOnFinish(OnLogoFinish);
            _logo.Display(new List<Texture> { Resources.Load(LOGO_PATH, typeof(Texture2D)) as Texture });
        });
        return true;
    }

    private void OnLogoFinish()
    {
        Singleton<StateTransform>.Instance.TransformState(StateManager.StateDefine.STATE_LOGIN, StateTransform.TransformType.FadeInOut);
    }
}
