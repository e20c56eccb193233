/*
 * Checks the Indicator singleton, the touch blocker with its indicator background, and a debug
 * cube drawn as a gizmo, through the shared GameTest scene.
 */
using UnityEngine;
using Xunit;

public class BuildTests : GameTest
{
    [Fact]
    public void IndicatorShowsAndHidesTheSceneIndicatorObject()
    {
        Indicator.instance.SetIndicator(true);
        Assert.True(Find("IndicatorObject").activeSelf);
        Indicator.instance.SetIndicator(false);
        Assert.False(Find("IndicatorObject").activeSelf);
        // The Indicator component placed in the scene is expected to be the singleton instance.
        Assert.Same(Get<Indicator>("Indicator"), Indicator.instance);
    }

    [Fact]
    public void IndicatorIsMadeWhenTheSceneHasNoneAndFindsTheObjectByName()
    {
        // With the scene's Indicator destroyed, the instance must be made anew under the name
        // "Indicator" and still find a newly created IndicatorObject by name.
        Object.Destroy(Find("Indicator"));
        var shown = new GameObject("IndicatorObject");

        Indicator.instance.SetIndicator(false);

        Assert.Equal("Indicator", Indicator.instance.gameObject.name);
        Assert.False(shown.activeSelf);
    }

    [Theory]
    [InlineData(true, true, true, true)]
    [InlineData(true, false, true, false)]
    [InlineData(false, true, false, false)]
    public void TouchBlockShowsTheBlockerAndTheIndicatorBackground(bool flag, bool indicatorFlag, bool blocking, bool background)
    {
        // The two earlier calls put both objects through a known on and off state before the row's
        // values are applied.
        DM.TouchBlock(true, true);
        DM.TouchBlock(false);
        // The indicator background is expected only when both flags are true; the blocker follows
        // the first flag alone.
        DM.TouchBlock(flag, indicatorFlag);

        Assert.Equal(flag, DM.mTouchBlockFlag);
        Assert.Equal(blocking, HDSceneManager.instance.TouchBlockingObject.activeSelf);
        Assert.Equal(background, HDSceneManager.instance.IndicatorBackground.activeSelf);
    }

    [Fact]
    public void TestScriptDrawsAHalfTransparentRedCubeAtItsPosition()
    {
        Find("TestScript").transform.localPosition = new Vector3(1, 2, 3);

        Engine.DrawGizmos();

        // Assert.Single also fails if more than one cube was drawn.
        Gizmos.Cube cube = Assert.Single(Gizmos.cubes);
        Assert.Equal(new Vector3(1, 2, 3), cube.center);
        Assert.Equal(new Vector3(0.2f, 0.2f, 0), cube.size);
        Assert.Equal(new Color(1, 0, 0, 0.5f), cube.color);
    }
}
