/*
 * Plays scenes 8, 9 and 11 through to their next scenes, then attaches the effect scripts to scene
 * 1 objects and measures them over frames. Scene 9 works through numbered buttons, holes and
 * lights, where target positions are computed from the index, so Point formats them into commands.
 * Scene 11's Next loads scene 10, which still has a main camera.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class Scene8To11Tests : Play
{
    static string Point(string command, float x, float y)
    {
        // InvariantCulture keeps the dot decimal separator on any machine; Point("down", -4.64f,
        // 1.72f) gives "down -4.64 1.72".
        return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", command, x, y);
    }

    [Fact]
    public void Scene8FootpathTwoPassesLeadToScene9()
    {
        Open(8);
        Do("wait 0.6");
        for (int pass = 1; pass <= 2; pass++)
        {
            // This event parents the camera to the machine; the hold and later events hide PathBtn
            // again.
            Do("event Paths TruckBtnAL");
            Assert.Same(Find("Machine").transform, Find("Main Camera").transform.parent);
            Do("hold PathBtn", "event Paths BtnStp", "event Paths CameraUnChild", "event Paths NextAnim", "wait 1.1");
            Assert.False(Find("PathBtn").activeInHierarchy);
        }
        Assert.Equal("FootPath2Anim", Find("Paths").GetComponent<Animator>().state);
        Assert.True(Find("NextBtnShow").activeInHierarchy);
        Assert.Contains("scene 9", Do("click NextBtn"));
    }

    [Fact]
    public void Scene9CatsEyesHolesAndLightsLeadToScene11()
    {
        Open(9);
        Do("wait 1.5");
        for (int i = 1; i <= 8; i++)
        {
            Do("wait 1.1");
            Assert.NotNull(Find("Btn" + i).GetComponent<ButtonEffect>());
            // Button i is picked at x -5.04 + 0.4i and dropped at x -6.75 + 1.5i, so button 1 goes
            // from -4.64 to -5.25.
            Do(Point("down", -5.04f + 0.4f * i, 1.72f), Point("move", -6.75f + 1.5f * i, -3.2f), "up");
            Assert.Equal(1, Alpha("CatEye" + i));
            Assert.Equal(0, Alpha("Btn" + i));
        }
        for (int i = 1; i <= 5; i++)
        {
            // Hole i is drilled from (3.94, 0.64) to x -6 + 2i, so -4 for the first and 4 for the
            // fifth; 3.6 s later LightSet i waits at (3.29, -0.26).
            Do("wait 2", "down 3.94 0.64", Point("move", -6 + 2 * i, -1.8f), "up", "wait 1.6");
            Assert.Equal(0.5f, Find("Hole" + i).transform.localScale.x, 1);
            Do("wait 3.6");
            At(3.29f, -0.26f, "LightSet" + i);
            Do("down 3.29 -0.26", Point("move", -6 + 2 * i, -1), "up");
            Assert.Equal(1, Alpha("Light" + i));
        }
        Assert.True(Find("NextBtnShow").activeInHierarchy);
        // Scene 9's Next loads scene 11, not scene 10.
        Assert.Contains("scene 11", Do("click NextBtn"));
    }

    [Fact]
    public void Scene9ButtonDroppedOffItsCatsEyeGoesBackAndWobbles()
    {
        Open(9);
        // A button dropped off its target returns 0.15 s later, its cat's eye stays hidden, and a
        // non-zero angle shows the wobble.
        Do("wait 2.6", "down -4.64 1.72", "move 0 -1", "up", "wait 0.15");
        At(-4.64f, 1.72f, "Btn1");
        Assert.Equal(0, Alpha("CatEye1"));
        Assert.NotNull(Find("Btn1").GetComponent<ButtonEffect>());
        Assert.NotEqual(0, Angle("Btn1"));
    }

    [Fact]
    public void Scene11FourLinesLeadToTheClosingScene()
    {
        GameManager.Instance.Paint = 1;
        Open(11);
        Assert.Equal("RoofPaint1", Find("CementRoof").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("WallPaint1", Find("CementWall").GetComponent<SpriteRenderer>().sprite.name);
        Do("wait 0.6");
        // Four passes; the fourth repeats WhiteLine2Anim because the animator stays in that state.
        foreach (string state in new[] { "YellowLine2Anim", "WhiteLine1Anim", "WhiteLine2Anim", "WhiteLine2Anim" })
        {
            Do("event YellowLineDraw YellowLineBtnAL", "hold YellowBtn", "event YellowLineDraw YellowLineBtnStp",
                "event YellowLineDraw CameraUnChild", "event YellowLineDraw NextYellow", "wait 1.1");
            Assert.Equal(state, Find("YellowLineDraw").GetComponent<Animator>().state);
        }
        Assert.True(Find("NextBtnShow").activeInHierarchy);
        Assert.Contains("scene 10", Do("click NextBtn"));
        Assert.NotNull(Camera.main);
    }

    [Fact]
    public void EffectsBobSwingBlinkAndFollow()
    {
        Open(1);
        Find("Arrow").AddComponent<DownArrowEffect>();
        Find("RoadPoles").AddComponent<LeftArrowEffect>();
        Find("RoadPolesSet").AddComponent<ButtonEffect>();
        Find("Text").AddComponent<BlinkEffect>();
        Do("wait 0.5");
        // Between 0.5 and 1 s the arrow rises from y -2.7 to -2.5 and the poles move from x 10.2
        // to 10.
        At(-6.5f, -2.7f, "Arrow");
        At(10.2f, -3, "RoadPoles");
        Do("wait 0.5");
        At(-6.5f, -2.5f, "Arrow");
        At(10, -3, "RoadPoles");
        float low = 0, high = 0;
        List<float> hidden = new List<float>(), shown = new List<float>();
        float run = 0, alpha = Alpha("Text");
        bool first = true;
        for (int frame = 0; frame < 600; frame++)
        {
            Engine.Frame();
            low = System.Math.Min(low, Angle("RoadPolesSet"));
            high = System.Math.Max(high, Angle("RoadPolesSet"));
            run += Engine.FrameTime;
            // A run is the time between alpha changes; the first change is dropped because its run
            // began before the watch did, and each later run goes to hidden if the alpha was 0.
            if (Alpha("Text") != alpha)
            {
                if (!first) (alpha == 0 ? hidden : shown).Add(run);
                first = false;
                run = 0;
                alpha = Alpha("Text");
            }
        }
        // The swing reaches -5 and 5 degrees.
        Assert.Equal(-5, low, 1);
        Assert.Equal(5, high, 1);
        Assert.NotEmpty(shown);
        // Hidden runs last 0.5 to 2.02 s and shown runs 0.2 to 0.32 s.
        Assert.All(hidden, t => Assert.InRange(t, 0.5f, 2.02f));
        Assert.All(shown, t => Assert.InRange(t, 0.2f, 0.32f));

        SmoothFollow2D follow = Find("Main Camera").AddComponent<SmoothFollow2D>();
        follow.target = Find("Man1").transform;
        Do("wait 0.1");
        Vector3 seen = Camera.main.WorldToViewportPoint(follow.target.position);
        // 0.1 s after following starts, Man1 sits at viewport (0.3528, 0.489).
        Assert.Equal(0.3528f, seen.x, 3);
        Assert.Equal(0.489f, seen.y, 3);
    }
}
