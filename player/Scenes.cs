// The scenes, as the engine's player would load them: the objects the game's scripts look up or
// hold in their public fields, with placeholder art, the scripts attached and their fields filled,
// and the buttons wired that a scene wires.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scripts find many of these objects by name, so a name changed here must also change wherever
/// GameObject.Find looks it up.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Scene names are matched as exact strings. The scripts load "levelscene" and the active
        // scene's own name, and "StartScene" differs in case from the rest.
        Engine.RegisterScene("StartScene", StartScene);
        Engine.RegisterScene("loginscene", LoginScene);
        Engine.RegisterScene("levelscene", LevelScene);
        Engine.RegisterScene("playscene", PlayScene);
    }

    static GameObject Make(string name, Transform parent = null)
    {
        GameObject obj = new GameObject(name);
        if (parent != null) obj.transform.parent = parent;
        return obj;
    }

    static GameObject Hidden(GameObject obj)
    {
        obj.SetActive(false);
        return obj;
    }

    static Button MakeButton(string name, Transform parent = null)
    {
        GameObject obj = Make(name, parent);
        // The Image is added before the Button because scripts read a button's Image to swap its
        // sprite, as the sound buttons do.
        obj.AddComponent<Image>();
        return obj.AddComponent<Button>();
    }

    static Text MakeText(string name, Transform parent = null) => Make(name, parent).AddComponent<Text>();

    /// <summary>What every scene has: the main camera and the two sound sources.</summary>
    static void Common()
    {
        GameObject camera = Make("Main Camera");
        // Camera.main finds the camera by this tag, and without it every placement in setlevel
        // throws. z -10 puts the camera 10 units back from the z 0 plane the levels use.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        // playscene.Start looks these two up by name.
        Make("bgsound").AddComponent<AudioSource>();
        Make("btnsound").AddComponent<AudioSource>();
    }

    static void StartScene()
    {
        Common();
        startscene script = Make("startscene").AddComponent<startscene>();
        script.startbtn = MakeButton("startbtn");
        script.exitview = Make("exitview");
        script.closebtn = MakeButton("closebtn", script.exitview.transform);
        script.continuebtn = MakeButton("continuebtn", script.exitview.transform);
        script.exitbtn = MakeButton("exitbtn", script.exitview.transform);
        // Hidden only after its children are made. The children stay active themselves, so they
        // show whenever exitview is shown.
        Hidden(script.exitview);
    }

    static void LoginScene()
    {
        Common();
        loginscene script = Make("loginscene").AddComponent<loginscene>();
        script.username = Make("username").AddComponent<InputField>();
        script.signin = MakeButton("signin");
        script.alertview = Make("alertview");
        script.titletext = MakeText("titletext", script.alertview.transform);
        script.messagetext = MakeText("messagetext", script.alertview.transform);
        script.alertok = MakeButton("alertok", script.alertview.transform);
        Hidden(script.alertview);
        script.loadingview = Hidden(Make("loadingview"));
    }

    public const string OurAppUrl = "https://play.google.com/store/apps/details?id=com.example.otherapp";

    static void LevelScene()
    {
        Common();
        levelscene script = Make("levelscene").AddComponent<levelscene>();
        script.ratebtn = MakeButton("ratebtn");
        script.ourappbtn = MakeButton("ourappbtn");
        script.sharebtn = MakeButton("sharebtn");
        script.settingbtn = MakeButton("settingbtn");
        script.settingview = Make("settingview");
        script.svclosebtn = MakeButton("svclosebtn", script.settingview.transform);
        script.svmusicbtn = MakeButton("svmusicbtn", script.settingview.transform);
        script.svsoundbtn = MakeButton("svsoundbtn", script.settingview.transform);
        Hidden(script.settingview);
        script.ourappview = Make("ourappview");
        script.ovclosebtn = MakeButton("ovclosebtn", script.ourappview.transform);
        script.moreappbtn = MakeButton("moreappbtn", script.ourappview.transform);
        // This button is wired here rather than in the script, and passes OurAppUrl to ourapplink.
        MakeButton("ourapp1", script.ourappview.transform).onClick.AddListener(() => script.ourapplink(OurAppUrl));
        Hidden(script.ourappview);
        // Four sprites, at indices 0 to 3.
        script.star = new[] { new Sprite("star0"), new Sprite("star1"), new Sprite("star2"), new Sprite("star3") };
        script.soundon = new Sprite("soundon");
        script.soundoff = new Sprite("soundoff");
        GameObject content = Make("contentrect");
        script.contentrect = content.AddComponent<RectTransform>();
        // Buttons are named by their level number as a string, "1" to "25". Only button 1 starts
        // interactable.
        for (int i = 1; i <= 25; i++)
        {
            // The copy is made on each pass because the loop variable i is shared by every pass.
            // Capturing i itself would give every listener its final value, 26.
            string level = i.ToString();
            Button button = MakeButton(level, content.transform);
            button.interactable = i == 1;
            button.onClick.AddListener(() => script.levelbutton(level));
            RectTransform rect = button.gameObject.AddComponent<RectTransform>();
            // Each button is 150 wide with a gap of 20: button 1 spans 94 to 244, and button 2
            // spans 264 to 414.
            rect.offsetMin = new Vector2(170 * i - 76, 0);
            rect.offsetMax = new Vector2(170 * i + 74, 0);
            // Each button gets a label with an Animator, a star image and a lock image, in that
            // order.
            MakeText("label", button.transform).gameObject.AddComponent<Animator>();
            Make("star", button.transform).AddComponent<Image>();
            Make("lock", button.transform).AddComponent<Image>();
        }
    }

    /// <summary>A prefab: sprite, box collider, body and the win-check script.</summary>
    static GameObject Prefab(string name)
    {
        GameObject obj = Make(name);
        obj.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        obj.AddComponent<BoxCollider2D>();
        obj.AddComponent<Rigidbody2D>();
        obj.AddComponent<collison>();
        // The object MakePrefab returns is the one the fields hold and the levels instantiate.
        return Engine.MakePrefab(obj);
    }

    /// <summary>A named part of a prefab that the win checks look for.</summary>
    static void Part(GameObject prefab, string name)
    {
        // The part has a collider and the script but no body, so it moves with its parent.
        GameObject part = Make(name, prefab.transform);
        part.AddComponent<BoxCollider2D>();
        part.AddComponent<collison>();
    }

    static GameObject Magnet(string name, string tag)
    {
        GameObject obj = Prefab(name);
        // The tag is set on the prefab, so every clone carries it.
        obj.tag = tag;
        obj.AddComponent<magnet>();
        return obj;
    }

    static GameObject Wall(string name)
    {
        GameObject wall = Make(name);
        // Walls have colliders but no body. setlevel reads bottomwall's collider by name.
        wall.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
        wall.AddComponent<collison>();
        return wall;
    }

    static void PlayScene()
    {
        Common();
        playscene script = Make("playscene").AddComponent<playscene>();
        GameObject bg = Make("Bg");
        bg.AddComponent<SpriteRenderer>().sprite = new Sprite("Bg");
        bg.AddComponent<BoxCollider2D>();
        script.bottomwall = Wall("bottomwall");
        script.topwall = Wall("topwall");
        script.leftwall = Wall("leftwall");
        script.rightwall = Wall("rightwall");

        script.canv = Make("canv");
        Transform canv = script.canv.transform;
        script.time = MakeText("time", canv);
        script.levelno = MakeText("levelno", canv);
        script.maintitle = MakeText("maintitle", canv);
        script.counter = MakeText("counter", canv);
        Hidden(script.counter.gameObject);
        script.restartbtn = MakeButton("restartbtn", canv);
        script.menubtn = MakeButton("menubtn", canv);
        script.helpbtn = MakeButton("helpbtn", canv);
        script.settingbtn = MakeButton("settingbtn", canv);
        // hintmsg has no field. helpbtnaction finds it and destroys it by name.
        MakeText("hintmsg", canv);

        script.settingview = Make("settingview");
        script.svclosebtn = MakeButton("svclosebtn", script.settingview.transform);
        script.svmusicbtn = MakeButton("svmusicbtn", script.settingview.transform);
        script.svsoundbtn = MakeButton("svsoundbtn", script.settingview.transform);
        Hidden(script.settingview);
        script.hvclosebtn = MakeButton("hvclosebtn");
        Hidden(script.hvclosebtn.gameObject);
        script.gameoverview = Make("gameoverview");
        script.govmainmenuview = MakeButton("govmainmenuview", script.gameoverview.transform);
        script.govplayagainview = MakeButton("govplayagainview", script.gameoverview.transform);
        Hidden(script.gameoverview);
        script.gamecompleteview = Make("gamecompleteview");
        Transform complete = script.gamecompleteview.transform;
        script.gcvmainmenubtn = MakeButton("gcvmainmenubtn", complete);
        script.gcvplayagainbtn = MakeButton("gcvplayagainbtn", complete);
        script.gcvnextlevelbtn = MakeButton("gcvnextlevelbtn", complete);
        // Exactly three star images.
        script.star = new[] { Make("star1", complete).AddComponent<Image>(), Make("star2", complete).AddComponent<Image>(), Make("star3", complete).AddComponent<Image>() };
        Hidden(script.gamecompleteview);

        script.soundon = new Sprite("soundon");
        script.soundoff = new Sprite("soundoff");
        script.emptystar = new Sprite("emptystar");
        script.fillstar = new Sprite("fillstar");
        script.whitemat = new Material("whitemat");

        script.dolak = Prefab("dolak");
        Part((GameObject)script.dolak, "aa");
        script.ball = Prefab("ball");
        script.triangleglass = Prefab("triangleglass");
        script.triangleglass1 = Prefab("triangleglass1");
        script.simpleglass = Prefab("simpleglass");
        script.box = Prefab("box");
        script.notline = Prefab("notline");
        script.magnetpositive = Magnet("magnetpositive", "positive");
        script.magnetnegative = Magnet("magnetnegative", "negative");
        script.chichavo = Prefab("chichavo");
        Part((GameObject)script.chichavo, "box1");
        script.halfcircle2 = Prefab("halfcircle2");
        script.cross = Prefab("cross");
        script.dot = Prefab("dot");
        script.halfcircle = Prefab("halfcircle");
        Part((GameObject)script.halfcircle, "halfcircle11");
        script.triangle = Prefab("triangle");
        script.circle = Prefab("circle");

        DrawingManager drawing = Make("DrawingManager").AddComponent<DrawingManager>();
        drawing.maintitle = script.maintitle;
        drawing.path = Make("path");
        drawing.path.AddComponent<LineRenderer>();
        drawing.path.AddComponent<Rigidbody2D>();
        drawing.path.AddComponent<EdgeCollider2D>();
        drawing.path.AddComponent<PolygonCollider2D>();
        Engine.MakePrefab(drawing.path);
        drawing.path1 = Make("path1");
        // The sprite and the collider share the same 0.3 size.
        drawing.path1.AddComponent<SpriteRenderer>().sprite = new Sprite("dot", 0.3f, 0.3f);
        drawing.path1.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
        drawing.path1.AddComponent<Rigidbody2D>();
        Engine.MakePrefab(drawing.path1);
        drawing.massCenter = Make("massCenter");
        drawing.massCenter.AddComponent<SpriteRenderer>().sprite = new Sprite("massCenter", 0.2f, 0.2f);
        Engine.MakePrefab(drawing.massCenter);
        drawing.material = new PhysicsMaterial2D { name = "drawn" };
    }
}
