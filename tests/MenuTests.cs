/*
 * Drives the Layout scene with button presses and waits, and checks which of the six panels, the
 * top bar items and the hints are shown. OnlyPanel passes one panel together with the other five,
 * so a swap shows up as a change in which panel alone is on.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    static readonly string[] Panels = { "PlayMenu", "StroyMode", "Store", "Options", "Guide", "Credits" };

    static void OnlyPanel(string panel) => OnlyShown(panel, System.Array.FindAll(Panels, p => p != panel));

    [Fact]
    public void MenuOpensWithOnlyThePlayMenuAndTheTopBarOneByOne()
    {
        // Time scale is set to 0.5 before the run and is expected back at 1 after it.
        Time.timeScale = 0.5f;
        Run("Off_Hand=1", "QucikBtn=1", "Layout");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Pref("QucikBtn"));
        OnlyPanel("PlayMenu");
        OnlyShown("TopBar0", "TopBar1", "Hint0", "Hint3");
        // At 0.01 seconds a frame, TopBar1 is still hidden after these 14 frames and shown after
        // the 15th, while TopBar2 is still hidden.
        Act("wait:0.14");
        Assert.False(Shown("TopBar1"));
        Act("wait:0.01");
        OnlyShown("TopBar1", "TopBar2");
        // Another 0.6 seconds reaches TopBar5, the last of the six.
        Act("wait:0.6");
        Assert.True(Shown("TopBar5"));
    }

    [Fact]
    public void HintsStayUntilAMissionWasPlayed()
    {
        Run("Layout");
        Assert.True(Shown("Hint0") && Shown("Hint3"));
    }

    [Fact]
    public void AnimatedPanelsSwapAfterTheirExitAnimation()
    {
        Run("Layout", "StoryBtn");
        Assert.True(Shown("ClickSound(Clone)"));
        var animator = GameObject.Find("PlayMenu").GetComponent<Animator>();
        Assert.False(animator.GetBool("Fwd"));
        Assert.True(animator.GetBool("Inv"));
        // The animated swap is expected at exactly half a second: PlayMenu is still shown after 49
        // frames, and StroyMode takes over after 50.
        Act("wait:0.49");
        OnlyPanel("PlayMenu");
        Act("wait:0.01");
        OnlyPanel("StroyMode");
        Act("StoreBtn", "wait:0.5");
        OnlyPanel("Store");
        Act("PlayBtn", "wait:0.5");
        OnlyPanel("PlayMenu");
    }

    [Fact]
    public void StoreButtonPlaysThePlayMenusExitAnimation()
    {
        Run("Layout", "StoreBtn");
        Assert.True(GameObject.Find("PlayMenu").GetComponent<Animator>().GetBool("Inv"));
    }

    [Fact]
    public void PlainPanelsSwapAtOnce()
    {
        // The three panels without an Animator swap within the same action.
        Run("Layout", "OptionBtn");
        OnlyPanel("Options");
        Act("GuideBtn");
        OnlyPanel("Guide");
        Act("CreditsBtn");
        OnlyPanel("Credits");
    }

    [Fact]
    public void QuickPlaySavesTheFlagAndAsksForAnAd()
    {
        Run("Layout", "Quick_Play");
        Assert.Equal(1, Pref("QucikBtn"));
        Assert.Contains("ad asked for", printed.ToString());
        Assert.Contains("> scene Layout", printed.ToString());
    }

    [Fact]
    public void StoryScreenSwapsBannerAndSelection()
    {
        // onclick and onback are pressed on the story screen, and each swaps Banner with
        // Selection.
        Run("Layout", "StoryBtn", "wait:0.5", "onclick");
        OnlyShown("Selection", "Banner");
        Act("onback");
        OnlyShown("Banner", "Selection");
    }
}
