/*
 * Builds each scene's objects from code. Register gives Engine a builder for each build index from
 * 0 to 11. A builder makes named objects with Make, Add and Sprite, sets the scene script's public
 * fields and wires buttons to its methods. Task scenes call Shared, which makes the camera,
 * sounds, particles, music and a Canvas holding a hidden NextBtnShow whose button calls the
 * script's NextScene. The static canvas is set by Menu or Shared and read by HoldButton and
 * Painting, so those calls must come after it in the same builder.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The build list: a builder for each build index makes the objects that scene's scripts look up,
/// sets their public fields and wires the buttons. Drop targets sit where the scene's arrow points.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Holds the Canvas of the scene last built; it is replaced by each Menu or Shared call.
    /// </summary>
    static Transform canvas;

    public static void Register()
    {
        Engine.AddScene(0, Menu);
        Engine.AddScene(1, Poles);
        Engine.AddScene(2, Cutting);
        Engine.AddScene(3, Chiselling);
        Engine.AddScene(4, Plastering);
        Engine.AddScene(5, Painting);
        Engine.AddScene(6, Mixing);
        Engine.AddScene(7, Road);
        Engine.AddScene(8, Footpath);
        Engine.AddScene(9, CatsEyes);
        // Index 10 builds only a camera at the origin, with no scene script.
        Engine.AddScene(10, () => MainCamera(0, 0));
        Engine.AddScene(11, Lines);
    }

    static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        // The parent is set before the position, so x and y are local to it; with no parent they
        // are world coordinates.
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, 0);
        return o;
    }

    static T Add<T>(string name, float x = 0, float y = 0, Transform parent = null) where T : Component
    {
        // Each call makes a new object that carries just this one component.
        return Make(name, x, y, parent).AddComponent<T>();
    }

    /// <summary>A sprite w by h at (x, y); alpha 0 hides it.</summary>
    static Transform Sprite(string name, float x, float y, float w, float h, int order, float alpha = 1, Transform parent = null)
    {
        SpriteRenderer r = Add<SpriteRenderer>(name, x, y, parent);
        r.size = new Vector2(w, h);
        r.sortingOrder = order;
        r.color = new Color(1, 1, 1, alpha);
        return r.transform;
    }

    static void Sounds(string prefix, int count)
    {
        // Names run from 1, so Sounds("Up", 4) makes Up1 to Up4, each on its own object.
        for (int i = 1; i <= count; i++)
        {
            Add<AudioSource>(prefix + i);
        }
    }

    static GameObject UiButton(string name, Action click, Transform parent)
    {
        GameObject o = Make(name, 0, 0, parent);
        o.AddComponent<Image>();
        // onClick takes the action itself. HoldButton passes null, so its button does nothing on
        // click and acts only through its event trigger.
        o.AddComponent<Button>().onClick = click;
        return o;
    }

    /// <summary>A button held down: press and release call the pair of methods.</summary>
    static GameObject HoldButton(string name, Action press, Action release)
    {
        GameObject o = UiButton(name, null, canvas);
        EventTrigger trigger = o.AddComponent<EventTrigger>();
        // Press runs on pointer down and release on pointer up; Host's hold and release commands
        // invoke these.
        trigger.pointerDown = press;
        trigger.pointerUp = release;
        return o;
    }

    static void MainCamera(float x, float y)
    {
        GameObject camera = Make("Main Camera");
        // The MainCamera tag is what Camera.main finds, and Host's mouse commands need it. At z
        // -10 the camera has sprites at z 0 in front of it.
        camera.tag = "MainCamera";
        camera.transform.localPosition = new Vector3(x, y, -10);
        camera.AddComponent<Camera>();
    }

    static void Music()
    {
        GameObject music = Make("Music");
        music.AddComponent<AudioSource>().Play();
        music.AddComponent<BgSoundController>();
    }

    /// <summary>What every task scene shares; returns NextBtnShow, hidden, whose NextBtn calls next.</summary>
    static GameObject Shared(float cameraX, float cameraY, Action next)
    {
        MainCamera(cameraX, cameraY);
        // The Arrow starts at the point the camera looks at, with alpha 0.
        Sprite("Arrow", cameraX, cameraY, 0.6f, 0.8f, 40, 0);
        for (int i = 1; i <= 14; i++)
        {
            Add<ParticleSystem>("TaskP" + i);
        }
        Sounds("Front", 7);
        Sounds("TaskBack", 3);
        Sounds("Down", 3);
        Sounds("Up", 4);
        Add<AudioSource>("Crane");
        Music();
        // Each task scene gets a fresh Canvas, which replaces the previous one in canvas.
        canvas = Make("Canvas").transform;
        GameObject show = Make("NextBtnShow", 0, 0, canvas);
        UiButton("NextBtn", next, show.transform);
        // This is deactivated after NextBtn is made under it, so the button exists but stays
        // inactive in the hierarchy until NextBtnShow is turned on.
        show.SetActive(false);
        return show;
    }

    /// <summary>The house the later scenes show, painted by Scene5's choice.</summary>
    static void House()
    {
        Sprite("CementRoof", -3.45f, 2.9f, 8, 1.5f, 1);
        Sprite("CementWall", -3.45f, 0.55f, 7.65f, 3.24f, 1);
    }

    /// <summary>A machine driven by an animator that carries the event receiver T.</summary>
    static Transform Machine<T>(string animator, string state, string body, string tyre, int tyres, float x, float y) where T : Component
    {
        // The animator object sits at the root, with the receiver T on the same object. The body
        // sprite is its child at (x, y). The tyres, tyre1 to tyreN, hang under the body at local x
        // -1.5 + 0.5i and y -1, so two tyres sit at -1 and -0.5. The body is returned.
        Animator a = Add<Animator>(animator);
        a.state = state;
        a.gameObject.AddComponent<T>();
        Transform machine = Sprite(body, x, y, 4, 2, 3, 1, a.transform);
        for (int i = 1; i <= tyres; i++)
        {
            Make(tyre + i, -1.5f + 0.5f * i, -1, machine);
        }
        return machine;
    }

    static void Menu()
    {
        MainCamera(0, 0);
        // Menu makes its own Canvas because it does not call Shared.
        canvas = Make("Canvas").transform;
        MainMenu menu = Add<MainMenu>("MainMenu");
        menu.Obj = Sprite("Title", 1.41f, 7, 6, 2, 5);
        menu.PlayB = Add<Animator>("PlayBtnBg", -111.5719f, -700, canvas).gameObject;
        // Each menu button hangs under its animator object, which the menu reaches through PlayB
        // and RateB.
        UiButton("Play", menu.PlayBtn, menu.PlayB.transform);
        menu.RateB = Add<Animator>("RateBtnBg", 1.637159f, -700, canvas).gameObject;
        UiButton("RateBtn", menu.Rate, menu.RateB.transform);
        TsAdsManager ads = Add<TsAdsManager>("TsAdsManager");
        ads.PSBannerID = "banner-placeholder";
        ads.PSInterstitialID = "interstitial-placeholder";
        ads.PSUnityID = "unity-placeholder";
        ads.GooglePackage = "com.example.roadworks";
        ads.BannerPosition = AMPosition.Top;
        ads.GameAccount = AccountName.JalvaNex;
        Music();
    }

    static void Poles()
    {
        Scene0 s = Add<Scene0>("Scene0");
        s.NextBtnShow = Shared(-6.5f, -2.5f, s.NextScene);
        Sprite("Man1", -16, -3.03f, 1.5f, 3, 5);
        // Scale zero, not alpha, hides the text at the start.
        Sprite("Text", -8.5f, 0.5f, 5, 1.5f, 30).localScale = Vector3.zero;
        s.Fill = Make("Fill", 4, 0.6f);
        // The Bar starts zero wide under Fill.
        Sprite("Bar", 0, 0, 0, 0.2562163f, 31, 1, s.Fill.transform);
        Sprite("RoadPolesSet", 5.94f, 4, 2.5f, 1.5f, 10);
        Sprite("RoadPoles", 10, -3, 2.5f, 1.5f, 9, 0);
    }

    static void Cutting()
    {
        Scene2 s = Add<Scene2>("Scene2");
        Shared(-16, 0, s.NextScene);
        Transform driller = Sprite("Driller", -28, -0.73f, 6, 3, 3);
        for (int i = 1; i <= 8; i++)
        {
            // Tyre1 to Tyre8 sit under the driller at local x -2.5 to 2.4, 0.7 apart.
            Make("Tyre" + i, -3.2f + 0.7f * i, -1.3f, driller);
        }
        Sprite("topButton", -2.35f, 1.73f, 1, 1.5f, 6, 1, driller);
        Sprite("topButton2", 2.34f, 1.73f, 1, 1.5f, 6, 1, driller);
        Add<Animator>("Cone1", 0, -1.8f, driller);
        Animator cutting = Add<Animator>("CuttingANim", 0, -2, driller);
        cutting.state = "CuttingAnim";
        // The receiver Scene1AnimContrl sits on the animator's object, which is where Host's event
        // command sends its methods.
        cutting.gameObject.AddComponent<Scene1AnimContrl>();
        Add<ParticleSystem>("DrillingP", 0, -2.5f, driller);
        Add<AudioSource>("Btn");
        Add<AudioSource>("Drilling");
        // Holding RightBtn calls DrillerFarword, and letting go calls DrillerStp.
        HoldButton("RightBtn", s.DrillerFarword, s.DrillerStp);
    }

    static void Chiselling()
    {
        Scene3 s = Add<Scene3>("Scene3");
        s.NextBtnShow = Shared(0, 0, s.NextScene);
        Add<AudioSource>("Drilling");
        Add<AudioSource>("HammerS");
        Transform driller = Sprite("Driller", 0.5f, 0.44f, 4, 3, 1);
        for (int i = 1; i <= 8; i++)
        {
            Make("Tyre" + i, -2.25f + 0.5f * i, -1.2f, driller);
        }
        Sprite("Chisel", -3.15f, -6, 0.6f, 1.6f, 5);
        Sprite("Hammer", -1.13f, -7, 1.2f, 1.2f, 5);
        // The array holds flat x, y pairs: stone i takes entries 2i-2 and 2i-1, so stone2 sits at
        // (1.549, 1.061). Each stone is tagged Ston.
        float[] stones = { -1.137f, 1.153f, 1.549f, 1.061f, -1.49f, 0.49f };
        for (int i = 1; i <= 3; i++)
        {
            Sprite("stone" + i, stones[2 * i - 2], stones[2 * i - 1], 0.6f, 0.5f, 3).gameObject.tag = "Ston";
        }
        Transform loader = Sprite("Loader", 14, -0.88f, 4, 2.5f, 4);
        Add<Animator>("Chain", 0, -1, loader);
        for (int i = 1; i <= 12; i++)
        {
            // Wheel1 to Wheel12 sit at local x -1.65 to 1.65, 0.3 apart.
            Make("Wheel" + i, -1.95f + 0.3f * i, -1.1f, loader);
        }
        HoldButton("TruckMoveBtn", s.TruckM, s.TruckStop);
    }

    static void Plastering()
    {
        Scene4 s = Add<Scene4>("Scene4");
        s.NextBtnShow = Shared(0, 0, s.NextScene);
        Machine<Scene4AnimController>("PlasterAnim", "WallPlasterAnim", "Machine", "Tyre", 2, -3, -1.5f);
        HoldButton("TruckMove", s.TractorBtnM, s.TractorBtnStop);
    }

    static void Painting()
    {
        Scene5 s = Add<Scene5>("Scene5");
        s.NextBtnShow = Shared(0, 0, s.NextScene);
        // Grid goes under the canvas that Shared set on the line before.
        s.Grid = Make("Grid", 0, 0, canvas);
        for (int i = 1; i <= 3; i++)
        {
            // Each pass needs its own copy: otherwise the lambdas would share i, and all would
            // pass 4 once the loop ends.
            int paint = i;
            UiButton("PaintBtn" + i, () => s.PaintBtns(paint), s.Grid.transform);
        }
        Sprite("CementWall1", -3.45f, 0.55f, 7.65f, 3.24f, 1);
        Sprite("CementRoof1", -3.45f, 2.9f, 8, 1.5f, 1);
        Sprite("CementWallS1", 4.5f, 0.55f, 3, 3.24f, 1);
        Sprite("CementRoofS1", 4.5f, 2.9f, 3.4f, 1.5f, 1);
        Transform roller = Sprite("Roller", 5.29f, -5.19f, 2, 2, 5);
        // The roller keeps the same x and y; only z moves to 10.
        roller.localPosition = new Vector3(5.29f, -5.19f, 10);
        Sprite("Paint", 0, 0.6f, 1.6f, 0.6f, 6, 1, roller);
    }

    static void Mixing()
    {
        Scene6 s = Add<Scene6>("Scene6");
        s.NextBtnShow = Shared(0, 0, s.NextScene);
        Sprite("Cement1", 3.31f, -2.19f, 1.2f, 1.4f, 5);
        Transform drum = Sprite("Drum", 2.4f, 1.2f, 2.6f, 2.2f, 2);
        drum.gameObject.AddComponent<Animator>().state = "DrumAnim";
        // The three layers start at scale zero, so they are hidden.
        Sprite("CementLayer", 0, -0.6f, 2, 0.5f, 3, 1, drum).localScale = Vector3.zero;
        Sprite("CrushedStones", 0, -0.2f, 2, 0.5f, 3, 1, drum).localScale = Vector3.zero;
        Sprite("TarLayer", 0, 0.2f, 2, 0.5f, 3, 1, drum).localScale = Vector3.zero;
        Sprite("finalMixture", 0, 0, 2.2f, 1.8f, 4, 0, drum);
        Add<ParticleSystem>("CementP");
        Add<ParticleSystem>("TarP");
        Add<ParticleSystem>("TarPFill");
        Add<AudioSource>("Mixing");
        Transform tool = Sprite("Tool", 0.55f, -6, 1, 1.4f, 5);
        Sprite("ToolLayer", 0.02f, -0.01f, 0.8f, 0.5f, 6, 0, tool);
        Sprite("WalButton", 0.63f, 1.3f, 1, 1.2f, 5);
        Sprite("WallButton", 3.77f, 1.05f, 1, 1.2f, 5);
        Sprite("Truck", -9, -0.89f, 4, 2, 2);
    }

    static void Road()
    {
        Scene7 s = Add<Scene7>("Scene7");
        s.NextBtnShow = Shared(4.76f, 0, s.NextScene);
        House();
        Machine<Scene7AnimContoler>("StoneSpread", "StoneSpreadAnim", "Body", "Tyre", 3, -2, -2.5f);
        Machine<Scene7AnimContoler>("Builozr", "RollerAnim", "Roller", "RTyre", 2, -6, -2.5f);
        // The seven LTyres sit at local x -1 to 2, and Chain hangs under this loader body.
        Transform loader = Machine<Scene7AnimContoler>("Road", "LoaderAnim", "Loader", "LTyre", 7, -10, -2.5f);
        Add<Animator>("Chain", 0, -1, loader);
        Add<ParticleSystem>("StoneP");
        Add<ParticleSystem>("TarP");
        // Scene7 keeps all three hold buttons in its fields.
        s.TruckMoveBtn = HoldButton("TruckMoveBtn", s.TruckForwerd, s.TruckStp);
        s.RollerMoveBtn = HoldButton("RollerMoveBtn", s.RollerForwerd, s.RollerStp);
        s.LoaderMoveBtn = HoldButton("LoaderMoveBtn", s.LoaderForwerd, s.LoaderStp);
    }

    static void Footpath()
    {
        Scene8 s = Add<Scene8>("Scene8");
        s.NextBtnShow = Shared(4.76f, 0, s.NextScene);
        House();
        Machine<Scene8AnimationControler>("Paths", "FootPath1Anim", "Machine", "Tyre", 2, -2, -2.5f);
        s.PathBtn = HoldButton("PathBtn", s.TruckForwerd, s.TruckStp);
    }

    static void CatsEyes()
    {
        Scene9 s = Add<Scene9>("Scene9");
        s.NextBtnShow = Shared(0, 0, s.NextScene);
        House();
        Transform box = Sprite("BoxFront", -7.54f, 0.44f, 3.4f, 1.6f, 4);
        // Btn1 to Btn8 sit under BoxFront, 0.4 apart from x -1.4. CatEye1 to CatEye8 sit at the
        // root from x -5.25 to 5.25, 1.5 apart, with alpha 0.
        for (int i = 1; i <= 8; i++)
        {
            Sprite("Btn" + i, -1.8f + 0.4f * i, -0.3f, 0.35f, 0.35f, 5, 1, box);
            Sprite("CatEye" + i, -6.75f + 1.5f * i, -3.2f, 0.6f, 0.4f, 2, 0);
        }
        Sprite("Driller", 7.13f, 0.71f, 1.2f, 1.2f, 6).gameObject.AddComponent<Animator>();
        for (int i = 1; i <= 5; i++)
        {
            // Hole i and Light i share x -6 + 2i, which runs from -4 to 4. Every LightSet sits at
            // (9, -0.26).
            Sprite("Hole" + i, -6 + 2f * i, -1.8f, 0.6f, 0.6f, 2, 0);
            Sprite("Light" + i, -6 + 2f * i, -1, 0.6f, 0.8f, 2, 0);
            Sprite("LightSet" + i, 9, -0.26f, 0.6f, 0.8f, 5);
        }
        Add<AudioSource>("DrillingS");
    }

    static void Lines()
    {
        Scene10 s = Add<Scene10>("Scene10");
        s.NextBtnShow = Shared(4.73f, 0, s.NextScene);
        House();
        Machine<Scene10AnimationControl>("YellowLineDraw", "YellowLine1Anim", "Applier", "ATyre", 3, -2, -2.5f);
        s.YellowBtn = HoldButton("YellowBtn", s.TruckForwerd, s.TruckStp);
    }
}
