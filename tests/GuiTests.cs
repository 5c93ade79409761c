/*
 * Runs the Gui scene, sets gauge and button fields, and after a frame checks the fill edges and
 * the panel.
 */
using UnityEngine;
using Xunit;

public class GuiTests : Play
{
    [Fact]
    public void TheGaugeEdgeNamedByAlignFollowsValueWithinMinToMax()
    {
        // Value 150 lies halfway between 100 and 200, so the bottom-aligned fill expects top 50.
        Run("Gui", "InstantGuiGauge.min=100", "InstantGuiGauge.max=200", "InstantGuiGauge.value=150", "InstantGuiGauge.align=bottom", "wait:0.01");
        var fill = GameObject.Find("GaugeFill").GetComponent<InstantGuiElement>().relative;
        Assert.Equal((0, 100, 50, 100), (fill.left, fill.right, fill.top, fill.bottom));
    }

    [Fact]
    public void TheButtonShowsItsTargetOnlyAfterAPress()
    {
        Run("Gui", "wait:0.1");
        Assert.False(Shown("Panel"));
        Act("InstantGuiButton.pressed=true", "wait:0.01");
        Assert.True(Shown("Panel"));
    }
}
