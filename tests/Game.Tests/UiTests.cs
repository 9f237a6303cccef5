/*
 * Tests for the UI framework that run inside a sandbox. The constructor points the engine at a
 * resources folder, creates the UI root and initializes the asset manager before any view opens.
 * Each test returns early when Sandbox.Enter yields true. Otherwise it opens views, runs a frame
 * with EngineHost.Frame, and checks the handlers it then finds in the scene.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Sandbox;
using Object = UnityEngine.Object;

// The UI framework as the screens use it: views opened by id from Assets/AssetTable under the UI root,
// the message box, going back through the view history, and the texts file.
public class UiTests
{
    public UiTests()
    {
        // Setup touches engine state only when Sandbox.Inside is true.
        if (!Sandbox.Inside)
            return;
        EngineHost.ResourcesPath = Sandbox.ResourcesDir();
        // The root must exist before any view opens, because the message box test asserts that the
        // dialog is parented directly under it.
        GameWorld.uiRoot = new GameObject("UI Root");
        Singleton<AssetManager>.Instance.Init();
    }

    [Fact]
    public void MessageBoxShowsTextAndClosesOnOk()
    {
        if (Sandbox.Enter(this)) return;
        new MessageBox().Show("背包已满");
        // The dialog is looked up only after one frame has run.
        EngineHost.Frame();

        UIMessageDialogHandler dialog = Object.FindObjectOfType<UIMessageDialogHandler>();
        Assert.Equal(GameWorld.uiRoot.transform, dialog.transform.parent);
        Assert.Equal("背包已满", dialog.labContent.text);
        Assert.Equal("确定", dialog.labBtnOK.text);
        Assert.True(dialog.goBtnOK.activeSelf);
        Assert.False(dialog.goBtnConfirm.activeSelf);
        Assert.True(Singleton<UIManager>.Instance.IsMinorOnMainView);

        Click(dialog.btnOK);
        Assert.Null(Object.FindObjectOfType<UIMessageDialogHandler>());
        Assert.False(Singleton<UIManager>.Instance.IsMinorOnMainView);
    }

    [Fact]
    public void BackToPreViewReturnsToPreviousViewThenStaysHome()
    {
        if (Sandbox.Enter(this)) return;
        UIManager ui = Singleton<UIManager>.Instance;
        // Making Logo the home view means going back from Logo has nowhere further to go, which
        // the last block checks.
        ui.HOME_VIEW = eUIView.Logo;
        UIHandler logo = null;
        ui.SwitcView(eUIView.Logo, (iHandler, iIsSwitch) => logo = iHandler);
        Assert.IsType<UILogoHandler>(logo);

        UINoticeHandler notice = null;
        ui.SwitcView(eUIView.Box_GameNotice, (iHandler, iIsSwitch) => notice = (UINoticeHandler)iHandler);
        EngineHost.Frame();
        // Assert.True with == is used because Unity's overloaded equality reports a destroyed
        // handler as null, while a plain null check would still see the reference.
        Assert.True(logo == null);

        // Closing the notice reopens Logo from the history as a new handler, so it is searched for
        // again.
        Click(notice.btnClose);
        UILogoHandler back = Object.FindObjectOfType<UILogoHandler>();
        Assert.Equal(eUIView.Logo, back.view);
        Assert.Null(Object.FindObjectOfType<UINoticeHandler>());

        bool? switched = null;
        back.BackToPreView();
        // Switching to the view that is already current should report iIsSwitch false, so switched
        // stays false instead of becoming true.
        ui.SwitcView(eUIView.Logo, (iHandler, iIsSwitch) => switched = iIsSwitch && iHandler == back);
        EngineHost.Frame();
        Assert.False(switched);
        // Unity equality again: the Logo handler must still be alive.
        Assert.True(back != null);
    }

    [Fact]
    public void GameTextReadsTextFileAndFormats()
    {
        if (Sandbox.Enter(this)) return;
        GameText text = Singleton<GameText>.Instance;
        Assert.Equal("/5", text.GetText(eGameText.DIVISION, 5));
        Assert.Equal("{0}：{1}", text.GetText(eGameText.Title_Colon));
        // The job text is chosen by index from the Text_HeroJob list.
        Assert.Equal("狂战士", text.GetText(text.Text_HeroJob, (int)e_type_job.Job_Berserker));
        // called with fewer arguments than the text has places for
        Assert.Equal("宝石：", text.GetText(eGameText.Let_Be_Perctnt, text.GetText(eGameText.Gem), string.Empty));
    }

    // NGUI's UIRect.parent is the nearest rect above; a placeholder's widget with none sits in a blank one (as in its prefab),
    // so that hiding it hides the widget and not its screen; elsewhere there is none.
    [Fact]
    public void RectParentIsTheNearestAboveOrABlankOneAroundAPlaceholdersWidget()
    {
        if (Sandbox.Enter(this)) return;
        UITownBusinessHandler market = ((GameObject)Object.Instantiate(Resources.Load("UITownBusinessHandler"))).GetComponent<UITownBusinessHandler>();
        UIRect box = market.Label_Page_Number.parent;
        Assert.Equal(market.transform, box.transform.parent);
        Assert.Same(box, market.Label_Page_Number.parent);
        // Hiding the blank rect hides only Page_Number; Page_Total sits outside it and stays
        // active.
        box.gameObject.SetActive(false);
        Assert.False(market.Label_Page_Number.gameObject.activeInHierarchy);
        Assert.True(market.Label_Page_Total.gameObject.activeInHierarchy);

        UILabel label = new GameObject("label").AddComponent<UILabel>();
        label.transform.parent = GameWorld.uiRoot.transform;
        // With no rect above it under the UI root, the label has no parent rect.
        Assert.Null(label.parent);
        UISprite sprite = new GameObject("sprite").AddComponent<UISprite>();
        label.transform.parent = sprite.transform;
        Assert.Same(sprite, label.parent);
    }

    static string ResourcesDir()
    {
        // Walks up from the test binaries one parent at a time until a folder holding
        // 002_Algorithms/Resources is found.
        DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "002_Algorithms", "Resources")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "002_Algorithms", "Resources");
    }
}
