/*
 * Drives the game through GamePlayer, one test per job, and checks each result through scene
 * names, saved PlayerPrefs, shown or hidden objects, component state and the lines the player
 * writes to its output. Most tests begin at Helpers.LevelSelect or Helpers.Level, which save user
 * id 7 and a passed level and then press start. A test may build several players in turn, and each
 * new GamePlayer is expected to start without the prefs an earlier one saved. Clicks that change
 * scene are followed by a short wait before the scene name is read.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Helpers;

/// <summary>One test a job of the game, through the player, jobs numbered as in the design.</summary>
public class JobTests
{
    [Fact]
    public void Job1_StartScreen()
    {
        // A fresh player has no saved user id, so start is expected to lead to login, and
        // background music plays by default.
        GamePlayer game = new GamePlayer();
        Assert.False(Find("bgsound").GetComponent<AudioSource>().mute);
        game.Click("startbtn");
        game.Wait(0.3f);
        Assert.Equal("loginscene", game.scene);

        // Music pref 1 means off: going back to the start screen with it set mutes the background
        // source but leaves button sounds on.
        game = LevelSelect();
        PlayerPrefs.SetInt("music", 1);
        game.Back();
        Assert.Equal("StartScene", game.scene);
        Assert.True(Find("bgsound").GetComponent<AudioSource>().mute);
        Assert.False(Find("btnsound").GetComponent<AudioSource>().mute);
        // With user id 7 saved by LevelSelect, start skips login and goes straight to level
        // select.
        game.Click("startbtn");
        game.Wait(0.3f);
        Assert.Equal("levelscene", game.scene);

        // Back on the start screen opens the exit dialog; continue closes it, and exit asks the
        // engine to quit and writes a quit line.
        game = new GamePlayer();
        game.Back();
        Assert.True(Shown("exitview"));
        game.Click("continuebtn");
        game.Wait(0.3f);
        Assert.False(Shown("exitview"));
        game.Back();
        game.Click("exitbtn");
        game.Wait(0.3f);
        Assert.True(Engine.quitRequested);
        Assert.Contains("quit", game.output);
    }

    [Fact]
    public void Job3_LevelSelect()
    {
        // With passedlevel 3, levels 1 to 4 are open: every passed level plus the next one.
        GamePlayer game = new GamePlayer();
        PlayerPrefs.SetString("userid", "7");
        PlayerPrefs.SetInt("passedlevel", 3);
        PlayerPrefs.SetInt("levelscore1", 3);
        PlayerPrefs.SetInt("levelscore2", 1);
        PlayerPrefs.SetInt("levelscore3", 2);
        game.Click("startbtn");
        game.Wait(0.3f);

        // Each of the 25 buttons shows its own number in its first text child.
        Assert.Equal(25, Enumerable.Range(1, 25).Count(i => Find(i.ToString()).GetComponentsInChildren<Text>()[0].text == i.ToString()));
        Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(1, 25).Where(i => Find(i.ToString()).GetComponent<Button>().interactable));
        // The second image is the star sprite named after the saved score; level 4 has no score
        // yet, so it shows star0.
        Assert.Equal(new[] { "star3", "star1", "star2", "star0" },
            Enumerable.Range(1, 4).Select(i => Find(i.ToString()).GetComponentsInChildren<Image>()[1].sprite.name));
        // Child 2 is active on locked level 5 and inactive on open level 4.
        Assert.False(Find("4").transform.GetChild(2).gameObject.activeSelf);
        Assert.True(Find("5").transform.GetChild(2).gameObject.activeSelf);
        // Only the first unpassed level, 4, has its animator integer set to 1.
        Assert.Equal(1, Find("4").GetComponentsInChildren<Animator>()[0].GetInteger("aa"));
        Assert.Equal(0, Find("3").GetComponentsInChildren<Animator>()[0].GetInteger("aa"));
        // The content is offset toward the next level: -(170*4-76)+370 = -234.
        Assert.Equal(-(170 * 4 - 76) + 370, Find("contentrect").GetComponent<RectTransform>().offsetMin.x);

        // Clicking locked level 5 keeps the scene, while level 4 loads the play scene at once and
        // shows 4 in levelno.
        game.Click("5");
        Assert.Equal("levelscene", game.scene);
        game.Click("4");
        Assert.Equal("playscene", game.scene);
        Assert.Equal("4", TextOf("levelno"));
    }

    [Fact]
    public void Job4_SettingsInBothScreens()
    {
        // The music button toggles the pref between 1 (muted, soundoff sprite) and 0 (unmuted).
        GamePlayer game = LevelSelect();
        game.Click("settingbtn");
        game.Click("svmusicbtn");
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.True(Find("bgsound").GetComponent<AudioSource>().mute);
        Assert.Equal("soundoff", Find("svmusicbtn").GetComponent<Image>().sprite.name);
        game.Click("svmusicbtn");
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.False(Find("bgsound").GetComponent<AudioSource>().mute);
        game.Click("svclosebtn");
        Assert.False(Shown("settingview"));

        // In a level the sound button mutes button clicks; after restart the hidden settings
        // button still has the soundoff sprite and clicks stay muted.
        game = Level(1);
        game.Click("settingbtn");
        game.Click("svsoundbtn");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(Find("btnsound").GetComponent<AudioSource>().mute);
        Assert.Equal("soundoff", Find("svsoundbtn").GetComponent<Image>().sprite.name);
        game.Click("restartbtn");
        Assert.Equal("soundoff", Hidden("svsoundbtn").GetComponent<Image>().sprite.name);
        Assert.True(Find("btnsound").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void Job5_RateOurAppsShare()
    {
        GamePlayer game = LevelSelect();
        game.Click("ratebtn");
        // Rate writes exactly one open line, whose URL must be a Play store details link; it is
        // kept to check the share text.
        string store = Assert.Single(game.output, line => line.StartsWith("open: ")).Substring("open: ".Length);
        Assert.Matches(@"^https://play\.google\.com/store/apps/details\?id=[\w.]+$", store);
        game.Click("ourappbtn");
        Assert.True(Shown("ourappview"));
        game.Click("ourapp1");
        Assert.Contains("open: " + Scenes.OurAppUrl, game.output);
        // The more-apps button is checked only by one more play of the button sound.
        int plays = Find("btnsound").GetComponent<AudioSource>().playCount;
        game.Click("moreappbtn");
        Assert.Equal(plays + 1, Find("btnsound").GetComponent<AudioSource>().playCount);
        game.Click("ovclosebtn");
        Assert.False(Shown("ourappview"));
        game.Click("sharebtn");
        // Share writes "share: text | link"; the text must not be empty and the link must contain
        // the store URL.
        string[] shared = Assert.Single(game.output, line => line.StartsWith("share: ")).Substring("share: ".Length).Split(" | ");
        Assert.NotEmpty(shared[0]);
        Assert.Contains(store, shared[1]);
    }

    [Fact]
    public void Job6_LevelTwoLayoutFitsTheScreen()
    {
        // The level is left unstarted, without the first release or frame, so the layout is read
        // as placed.
        Level(2, started: false);
        Assert.Equal("Place each side balls in each side glass", TextOf("maintitle"));
        (string name, float x, float y)[] expected =
        {
            ("triangleglass1", -1.42f, -4.5f), ("triangleglass2", 3.73f, -4.5f), ("box1", -4.93f, 1.6f),
            ("box2", 6.89f, 1.6f), ("ball1", -4.44f, 1.765f), ("ball4", 6.76f, 1.765f),
        };
        foreach ((string name, float x, float y) in expected)
        {
            Assert.Equal(x, Find(name).transform.position.x, 0.01f);
            Assert.Equal(y, Find(name).transform.position.y, 0.01f);
        }
        Assert.True(Find("triangleglass1").GetComponent<Rigidbody2D>().isKinematic);
        // Bg spans the whole view: 10 world units tall and 10 × 1920/1080 ≈ 17.78 wide, the scale
        // Helpers.Pixel uses.
        Assert.Equal(17.78f, Find("Bg").GetComponent<BoxCollider2D>().bounds.size.x, 2);
        Assert.Equal(10f, Find("Bg").GetComponent<BoxCollider2D>().bounds.size.y, 2);
        Assert.Equal(17.78f, Find("bottomwall").GetComponent<BoxCollider2D>().bounds.size.x, 2);
        // The bottom and right walls sit beyond the view edges at -5 and 8.89, the left wall
        // inside it at -7.14.
        Assert.Equal(-5.25f, Find("bottomwall").transform.position.y, 2);
        Assert.Equal(9.14f, Find("rightwall").transform.position.x, 2);
        Assert.Equal(-7.14f, Find("leftwall").transform.position.x, 2);
    }

    [Fact]
    public void Job7_Drawing()
    {
        GamePlayer game = Level(1, started: false);
        // A release at x 100 falls in the left strip and does not start the level; one at the
        // centre does, and hides the title.
        game.Up(100, 540);
        Assert.Equal("0", playscene.gamestatus);
        game.Up(960, 540);
        Assert.Equal("1", playscene.gamestatus);
        Assert.False(Shown("maintitle"));
        // The clock counts down from 30 seconds, so one second later it reads 0:29.
        game.Wait(1);
        Assert.Equal("0:29", TextOf("time"));

        // Three world points one unit apart make a line with a 6-point polygon outline, a dynamic
        // body of mass 10, three renderer positions and no edge collider.
        game.Draw(Pixel(0, 0), Pixel(1, 0), Pixel(2, 0));
        GameObject line = Find("Drawing0");
        Assert.True(line.GetComponent<PolygonCollider2D>().enabled);
        Assert.Equal(6, line.GetComponent<PolygonCollider2D>().points.Length);
        Assert.Null(line.GetComponent<EdgeCollider2D>());
        Assert.False(line.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal(10, line.GetComponent<Rigidbody2D>().mass);
        Assert.Equal(3, line.GetComponent<LineRenderer>().positionCount);

        // A single point becomes the second drawing, a dot sprite instead of a line.
        game.Draw(Pixel(3, 3));
        Assert.Equal("dot", Find("Drawing1").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void Job9_TimeOut()
    {
        GamePlayer game = Level(1);
        // After 29 s the 30 s clock has not run out; 1.5 s more passes zero and the game over view
        // shows 0:0.
        game.Wait(29);
        Assert.False(Shown("gameoverview"));
        game.Wait(1.5f);
        Assert.True(Shown("gameoverview"));
        Assert.Equal("0:0", TextOf("time"));
        // Play again reloads the level unstarted; after a release and another timeout, main menu
        // returns to level select.
        game.Click("govplayagainview");
        Assert.Equal("playscene", game.scene);
        Assert.False(Shown("gameoverview"));
        Assert.Equal("0", playscene.gamestatus);
        game.Up(960, 540);
        game.Wait(31);
        game.Click("govmainmenuview");
        game.Wait(0.3f);
        Assert.Equal("levelscene", game.scene);
    }

    [Fact]
    public void Job10_MagnetsPullEachOther()
    {
        // After level 14's first frame, magnetpositive1 already moves right and magnetnegative1
        // left.
        GamePlayer game = Level(14);
        Assert.True(Find("magnetpositive1").GetComponent<Rigidbody2D>().velocity.x > 0);
        Assert.True(Find("magnetnegative1").GetComponent<Rigidbody2D>().velocity.x < 0);
    }

    [Fact]
    public void Job11_HelpShowsTheHintAndPauses()
    {
        // Help logs exactly one ad line for zone videozone1; the hint message stays hidden, and
        // the help view appears only after half a second.
        GamePlayer game = Level(1);
        game.Click("helpbtn");
        Assert.Single(game.output, "ad: " + ADCAdManager.GetZoneIdByKey("videozone1"));
        Assert.False(Shown("hintmsg"));
        game.Wait(0.5f);
        Assert.True(Shown("helpview"));
        Assert.True(Shown("hvclosebtn"));
        Assert.False(Shown("canv"));
        // While help shows, the game canvas is hidden, time is stopped and one marker tagged helps
        // sits at the hint position.
        Assert.Equal(0, Time.timeScale);
        GameObject marker = GameObject.FindGameObjectsWithTag("helps").Single();
        Assert.Equal(new Vector3(-0.95f, 3.11f, -6f), marker.transform.position);

        game.Click("hvclosebtn");
        // Closing help takes effect by the next frame: the canvas returns, time runs and the
        // marker is gone.
        game.Step();
        Assert.False(Shown("helpview"));
        Assert.True(Shown("canv"));
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(GameObject.FindGameObjectsWithTag("helps"));
    }

    [Fact]
    public void Job12_RestartMenuBack()
    {
        GamePlayer game = Level(3);
        // Restart removes the drawn line, resets the status to unstarted and shows the level's
        // title again.
        game.Draw(Pixel(0, 0), Pixel(1, 0));
        game.Click("restartbtn");
        Assert.Equal("playscene", game.scene);
        Assert.Equal("0", playscene.gamestatus);
        Assert.Equal(0, Count("Drawing0"));
        Assert.Equal("Tilt the shape to right side", TextOf("maintitle"));
        game.Click("menubtn");
        game.Wait(0.3f);
        Assert.Equal("levelscene", game.scene);
        // Back from a level returns to level select, and Back there returns to the start screen.
        game.Click("3");
        game.Back();
        Assert.Equal("levelscene", game.scene);
        game.Back();
        Assert.Equal("StartScene", game.scene);
    }

    [Fact]
    public void Job12_NextLevelAndAfterTheLast()
    {
        GamePlayer game = Level(1);
        // Level 1 is won by ball1 touching leftwall and ball2 rightwall; 3.5 s covers the
        // countdown before the complete view and its next button.
        game.Hit("ball1", "leftwall");
        game.Hit("ball2", "rightwall");
        game.Wait(3.5f);
        game.Click("gcvnextlevelbtn");
        game.Wait(0.3f);
        Assert.Equal("playscene", game.scene);
        Assert.Equal("2", TextOf("levelno"));
        Assert.Equal("Place each side balls in each side glass", TextOf("maintitle"));

        // From the last level, 25, the next button leads to level select.
        game = Level(25);
        game.Hit("ball1", "rightwall");
        game.Wait(3.5f);
        game.Click("gcvnextlevelbtn");
        game.Wait(0.3f);
        Assert.Equal("levelscene", game.scene);
    }
}
