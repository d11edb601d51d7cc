/*
 * Plays scenes 1 to 4 end to end with pointer down, move and up, holds and releases on trigger
 * buttons, and named animation events fired by hand, then checks positions to two decimals,
 * alphas, angles and which scene loads next. Each happy path is paired with a test where a drop
 * away from the target or an out-of-order press leaves the scene unchanged and the tool usable
 * again. Scene 2 onward is reached with Open, so those tests skip the menu.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Scene1To4Tests : Play
{
    [Fact]
    public void Scene1PolesDraggedIntoPlaceFillTheBarThenScene2()
    {
        // 3 s lets the menu buttons land, then 1 s into scene 1 finds Man1 at its start.
        Do("wait 3", "click Play", "wait 1");
        At(-10.46f, -3.03f, "Man1");
        // 9.1 s later the camera and poles have settled, so the drag below starts exactly on
        // RoadPolesSet.
        Do("wait 9.1");
        At(5.86f, -3.61f, "Main Camera");
        At(5.94f, -5.77f, "RoadPolesSet");
        // A drop at (10, -3) counts as in place: the poles turn opaque and the Next button
        // appears.
        Do("down 5.94 -5.77", "move 10 -3", "up");
        Assert.Equal(1, Alpha("RoadPoles"));
        Assert.True(Find("NextBtnShow").activeInHierarchy);
        // Filling the bar takes time: 4.6 s after Next there is no scene change yet and the bar is
        // between 3.6 and 3.77 wide.
        string filling = Do("click NextBtn", "wait 4.6");
        Assert.DoesNotContain("scene 2", filling);
        Assert.InRange(Find("Bar").GetComponent<SpriteRenderer>().size.x, 3.6f, 3.77f);
        // Joining with NewLine checks that the interstitial is shown immediately before scene 2
        // loads.
        Assert.Contains("interstitial interstitial-placeholder shown" + System.Environment.NewLine + "scene 2", Do("wait 0.2"));
    }

    [Fact]
    public void Scene1PolesDroppedAwayGoBackUnderTheArrow()
    {
        // A drop at (2, -2) is off the target, so the poles snap back and the arrow reappears.
        Do("wait 3", "click Play", "wait 10.1", "down 5.94 -5.77", "move 2 -2", "up");
        At(5.94f, -5.77f, "RoadPolesSet");
        At(6.59f, -4.67f, "Arrow");
        Assert.Equal(1, Alpha("Arrow"));
        Assert.Equal(0, Alpha("RoadPoles"));
        Assert.False(Find("NextBtnShow").activeInHierarchy);
    }

    [Fact]
    public void Scene2LeversInOrderThenHoldingRightBtnCutsToScene3()
    {
        Open(2);
        // The first lever is at x -18.25 and the second at -13.56; each tap gets 1.1 s to rotate.
        Do("wait 3.6", "down -18.25 1.32", "up", "wait 1.1");
        Assert.Equal(40.84f, Angle("topButton"), 2);
        Do("down -13.56 1.32", "up", "wait 1.1");
        Assert.Equal(-40.84f, Angle("topButton2"), 2);
        // RightBtn turns opaque only after both levers have turned in order.
        Assert.Equal(1, Find("RightBtn").GetComponent<Image>().color.a);
        Do("hold RightBtn");
        Assert.True(Find("CuttingANim").GetComponent<Animator>().enabled);
        Do("event CuttingANim ParitcleP");
        Assert.True(Find("DrillingP").GetComponent<ParticleSystem>().isPlaying);
        // Releasing RightBtn switches the cutting animator off, so the next event is refused;
        // holding again re-enables it and the stop event halts the drill particles.
        Do("release RightBtn");
        Assert.Contains("the animator of CuttingANim is off", Do("event CuttingANim ParitcleStp"));
        Do("hold RightBtn", "event CuttingANim ParitcleStp");
        Assert.False(Find("DrillingP").GetComponent<ParticleSystem>().isPlaying);
        Assert.Contains("scene 3", Do("event CuttingANim DrillerBtnStp"));
    }

    [Fact]
    public void Scene2SecondLeverFirstDoesNothing()
    {
        Open(2);
        Do("wait 3.6", "down -13.56 1.32", "up", "wait 1.1");
        // Pressing the second lever first leaves it unrotated and RightBtn transparent, and the
        // host refuses the hold.
        Assert.Equal(0, Angle("topButton2"));
        Assert.Equal(0, Find("RightBtn").GetComponent<Image>().color.a);
        Assert.Contains("RightBtn is not enabled", Do("hold RightBtn"));
    }

    [Fact]
    public void Scene3ThreeStonesChiselledThenTheLoaderClearsThemToScene4()
    {
        Open(3);
        Do("wait 4.8");
        // Each round uses one chisel target and one hammer target, for example round 0 takes the
        // chisel to (-2.15, 1.58) and the hammer to (-1.26, 1.58).
        string[] chisel = { "-2.15 1.58", "3.02 1.58", "-0.41 1.29" }, hammer = { "-1.26 1.58", "1.58 1.58", "-1.78 1.11" };
        for (int round = 0; round < 3; round++)
        {
            // Replace turns "-2.15 1.58" into "-2.15, 1.58", matching the printed arrow position
            // (-2.15, 1.58, 0) once the chisel is picked up.
            Assert.Contains("Arrow: active at (" + chisel[round].Replace(" ", ", ") + ", 0)", Do("down -3.15 -1.63", "show Arrow"));
            Do("move " + chisel[round], "up", "down -1.13 -2.46", "move " + hammer[round], "up", "wait 3.5");
        }
        At(-2.51f, -1.31f, "stone1");
        At(2.8f, -1.14f, "stone2");
        At(-0.1f, -1.6f, "stone3");
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionY, Find("stone3").GetComponent<Rigidbody2D>().constraints);
        GameManager flags = GameManager.Instance;
        // After three rounds all six tool flags are cleared again.
        Assert.False(flags.Chisel1 || flags.Chisel2 || flags.Chisel3 || flags.Hammer1 || flags.Hammer2 || flags.Hammer3);
        // The first 5 s hold brings the Loader to x 2.47; after that the button refuses holds, yet
        // the Loader keeps going and reaches -7.79 within 12 s.
        Do("wait 0.5", "hold TruckMoveBtn", "wait 5", "release TruckMoveBtn");
        At(2.47f, -0.88f, "Loader");
        Assert.Contains("TruckMoveBtn is not enabled", Do("hold TruckMoveBtn", "wait 12", "release TruckMoveBtn"));
        At(-7.79f, -0.88f, "Loader");
        Assert.Contains("scene 4", Do("click NextBtn"));
    }

    [Fact]
    public void Scene3ToolDroppedOutsideItsBoxGoesBackUnderTheArrow()
    {
        Open(3);
        Do("wait 4.8", "down -3.15 -1.63", "move 5 -3", "up");
        // A chisel dropped outside its box returns to its start, and its Drag component remains so
        // it can be picked up again.
        At(-3.15f, -1.63f, "Chisel");
        At(-3.14f, -0.22f, "Arrow");
        Assert.NotNull(Find("Chisel").GetComponent<Drag>());
    }

    [Fact]
    public void Scene4PlasterEventsAndHoldsOfTruckMoveLeadToScene5()
    {
        Open(4);
        Do("wait 0.6", "event PlasterAnim Camera1Child", "event PlasterAnim TractorStopBtnShow");
        Assert.Same(Find("Machine").transform, Find("Main Camera").transform.parent);
        // Before TruckMove is held the animator is off and the event is refused.
        Assert.Contains("the animator of PlasterAnim is off", Do("event PlasterAnim TractorFinalMove"));
        // Holding re-enables it; the events unparent the camera and switch to RoofPlasterAnim, and
        // 1.1 s later the camera is at (4.69, 0).
        Do("hold TruckMove", "event PlasterAnim TractorFinalMove", "event PlasterAnim Camera1UnChild", "event PlasterAnim AnimationChange", "wait 1.1");
        Assert.Equal("RoofPlasterAnim", Find("PlasterAnim").GetComponent<Animator>().state);
        At(4.69f, 0, "Main Camera");
        Do("event PlasterAnim TractorStopBtnShow", "hold TruckMove", "event PlasterAnim TractorFinalMove", "event PlasterAnim AnimationChange");
        Assert.True(Find("NextBtnShow").activeInHierarchy);
        Assert.Contains("scene 5", Do("click NextBtn"));
    }

    [Fact]
    public void Scene4HoldOnHiddenTruckMoveDoesNothing()
    {
        Open(4);
        // TruckMove starts transparent, so the hold is refused and the animator stays off.
        Assert.Contains("TruckMove is not enabled", Do("hold TruckMove"));
        Assert.False(Find("PlasterAnim").GetComponent<Animator>().enabled);
        Assert.Equal(0, Find("TruckMove").GetComponent<Image>().color.a);
    }
}
