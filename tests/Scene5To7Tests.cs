/*
 * Plays scenes 5 to 7: picking a paint, rolling it onto the wall, mixing cement, stones and tar
 * into the truck, and three machines making two passes each. The paint choice is kept in
 * GameManager.Instance.Paint, and later scenes pick their wall and roof sprites from it on load.
 * Negative tests check that a roller taken off the wall or a mixer tapped too early leaves state
 * unchanged.
 */
using UnityEngine;
using Xunit;

public class Scene5To7Tests : Play
{
    [Fact]
    public void Scene5RollingTheChosenPaintOnTheWallLeadsToScene6()
    {
        Open(5);
        Assert.False(Find("Grid").activeInHierarchy);
        // PaintBtn2 stores 2 as the chosen paint, and the sprites below carry the same number,
        // such as Paint2 and WallPaint2.
        Do("wait 0.6", "click PaintBtn2");
        Assert.Equal(2, GameManager.Instance.Paint);
        Assert.Equal("Paint2", Find("Paint").GetComponent<SpriteRenderer>().sprite.name);
        // The roller is dragged from (3.31, -2.14) onto the wall, and 2.2 s in the wall already
        // shows the chosen paint.
        Do("wait 1.1", "down 3.31 -2.14", "move -3.52 1.14", "wait 2.2");
        Assert.Equal("WallPaint2", Find("CementWall1").GetComponent<SpriteRenderer>().sprite.name);
        Do("wait 1.8", "up");
        foreach (string part in new[] { "CementWall1", "CementRoof1" })
        {
            // After 4 s in all on the wall the alpha may slightly exceed 1, hence the upper bound
            // of 1.02.
            Assert.InRange(Alpha(part), 1, 1.02f);
        }
        Assert.Equal("WallPaint2", Find("CementWallS1").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("RoofPaint2", Find("CementRoofS1").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("RoofPaint2", Find("CementRoof1").GetComponent<SpriteRenderer>().sprite.name);
        Do("wait 1.1");
        At(5.29f, -5.19f, "Roller");
        Assert.True(Find("NextBtnShow").activeInHierarchy);
        Assert.Contains("scene 6", Do("click NextBtn"));
    }

    [Fact]
    public void Scene5RollerReleasedOffTheWallGoesBackAndThePaintStays()
    {
        Open(5);
        // Rolling for only 0.5 s and then moving off the wall sends the roller back to its start.
        Do("wait 0.6", "click PaintBtn1", "wait 1.1", "down 3.31 -2.14", "move -3.52 1.14", "wait 0.5", "move 5 -3", "wait 0.5", "up");
        At(3.31f, -2.14f, "Roller");
        // The partial coat stays at 0.7 to 0.8 alpha, equal on wall and roof.
        Assert.InRange(Alpha("CementWall1"), 0.7f, 0.8f);
        Assert.Equal(Alpha("CementWall1"), Alpha("CementRoof1"));
        Assert.NotNull(Find("Roller").GetComponent<DragPaint>());
    }

    [Fact]
    public void Scene6MixingCementStonesAndTarFillsTheTruckThenAdAndScene7()
    {
        Open(6);
        // A first tap on Cement1 changes its sprite; a second press drags it to the truck.
        Do("wait 0.6", "down 3.31 -2.19", "up");
        Assert.Equal("cement1", Find("Cement1").GetComponent<SpriteRenderer>().sprite.name);
        Do("down 3.31 -2.19", "move 2.41 1.74", "up", "wait 6.1");
        Assert.Equal(1, Find("CementLayer").transform.localScale.x);
        At(3.31f, -2.19f, "Cement1");
        for (int scoop = 1; scoop <= 2; scoop++)
        {
            Do("down 0.55 -2.19", "move -2.56 -2.05");
            Assert.Equal(1, Alpha("ToolLayer"));
            Do("move 2.46 1.69", "up", "wait 3.6");
            // Each scoop adds half the layer: scoop / 2f gives 0.5 after the first and 1 after the
            // second.
            Assert.Equal(scoop / 2f, Find("CrushedStones").transform.localScale.x);
        }
        Do("down 0.63 1.78", "up", "wait 3.3");
        Assert.Equal(1, Find("TarLayer").transform.localScale.x);
        // The mixer tap after the tar brings finalMixture up to full alpha within 3 s.
        Do("down 3.77 1.53", "up", "wait 3");
        Assert.InRange(Alpha("finalMixture"), 1, 1.1f);
        Do("wait 6.7");
        At(8.11f, -0.89f, "Truck");
        Assert.Equal(0, Find("finalMixture").transform.localScale.x);
        // Next first shows the unity ad and then loads scene 7.
        Assert.Contains("unity ad unity-placeholder shown" + System.Environment.NewLine + "scene 7", Do("click NextBtn"));
    }

    [Fact]
    public void Scene6MixerTappedBeforeTheTarIsDoneDoesNothing()
    {
        Open(6);
        // Tapping the mixer before the tar leaves WallButton at scale 1 and the drum animator off.
        Do("wait 0.6", "down 3.77 1.53", "up", "wait 1.1");
        Assert.Equal(1, Find("WallButton").transform.localScale.x);
        Assert.False(Find("Drum").GetComponent<Animator>().enabled);
    }

    [Fact]
    public void Scene7TruckRollerAndLoaderTwoPassesEachLeadToScene8()
    {
        // Paint is set before Open because scene 7 picks RoofPaint3 and WallPaint3 as it loads.
        GameManager.Instance.Paint = 3;
        Open(7);
        Assert.Equal("RoofPaint3", Find("CementRoof").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("WallPaint3", Find("CementWall").GetComponent<SpriteRenderer>().sprite.name);
        Do("wait 0.6");
        // Each row lists the animated object, its hold button, the event that shows the button,
        // three events fired after the hold, and the state expected after the first pass.
        string[][] stages =
        {
            new[] { "StoneSpread", "TruckMoveBtn", "TruckBtnAL", "TruckBtnStop", "CameraUnChild", "TruckFinalStop", "StoneSpreadAnim2" },
            new[] { "Builozr", "RollerMoveBtn", "RollerBtnAL", "RollerBtnStp", "RollerCameraUnChild", "RollerNextAnim", "RollerAnim2" },
            new[] { "Road", "LoaderMoveBtn", "LoaderBtnAL", "LoaderBtnStp", "LoaderCameraUnChild", "LoaderNextAnim", "LoaderAnim2" },
        };
        foreach (string[] s in stages)
        {
            for (int pass = 1; pass <= 2; pass++)
            {
                // This event shows the button but leaves the animator stopped until the button is
                // held.
                Do("event " + s[0] + " " + s[2]);
                Assert.False(Find(s[0]).GetComponent<Animator>().enabled);
                Do("hold " + s[1], "event " + s[0] + " " + s[3], "event " + s[0] + " " + s[4], "event " + s[0] + " " + s[5], "wait 1.1");
                Assert.False(Find(s[1]).activeInHierarchy);
                // After every pass the camera is back at x 4.76.
                Assert.Equal(4.76f, Find("Main Camera").transform.position.x, 2);
                // Only the first pass switches the animator state; the second ends that stage.
                if (pass == 1)
                {
                    Assert.Equal(s[6], Find(s[0]).GetComponent<Animator>().state);
                }
            }
        }
        Assert.True(Find("NextBtnShow").activeInHierarchy);
        Assert.Contains("scene 8", Do("click NextBtn"));
    }

    [Fact]
    public void Scene7HoldBeforeTheMachineHasStoppedDoesNothing()
    {
        Open(7);
        // Before the machine stops the button object is inactive, so the host finds no trigger to
        // hold.
        Assert.Contains("no active event trigger TruckMoveBtn", Do("wait 0.6", "hold TruckMoveBtn"));
        Assert.False(Find("TruckMoveBtn").activeInHierarchy);
    }
}
