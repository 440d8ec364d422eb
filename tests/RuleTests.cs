/*
 * Checks the rules the jobs depend on, mostly as theories with one row per level or case, using
 * command scripts and direct engine calls. Play opens a level, runs each ';'-separated command and
 * steps one frame so the game's checks see the last command. The assertions read
 * playscene.gamestatus as "0" unstarted, "1" playing, "3" won and "6" settings open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Helpers;

/// <summary>The rules the jobs rest on: win conditions, stars, drawing areas and bodies, pauses.</summary>
public class RuleTests
{
    /// <summary>
    /// Pieces after the first keep their leading space, and Run receives them unchanged.
    /// </summary>
    static GamePlayer Play(int level, string commands, bool started = true)
    {
        GamePlayer game = Level(level, started);
        foreach (string command in commands.Split(';')) game.Run(command);
        game.Step();
        return game;
    }

    /// <summary>
    /// Each row names a level and the contacts, placements or waits that meet its win condition;
    /// rows 1 and 2 give a hit's objects in either order.
    /// </summary>
    [Theory]
    [InlineData(1, "hit ball1 leftwall; hit rightwall ball2")]
    [InlineData(2, "hit ball1 triangleglass1; hit triangleglass1 ball2; hit ball3 triangleglass2; hit ball4 triangleglass2")]
    [InlineData(3, "enter bottomwall box1")]
    [InlineData(4, "put ball2 -2 -4.5; put ball3 -4 -4.5")]
    [InlineData(5, "enter triangleglass1 notline")]
    [InlineData(6, "enter simpleglass1 simpleglass2")]
    [InlineData(7, "part box1 bottomwall")]
    [InlineData(8, "hit ball1 bottomwall")]
    [InlineData(9, "leave triangleglass1 bottomwall")]
    [InlineData(10, "hit magnetnegative1 magnetpositive1")]
    [InlineData(11, "hit magnetpositive1 magnetnegative1; hit leftwall magnetpositive1")]
    [InlineData(12, "put triangleglass2 6 -4.5")]
    [InlineData(13, "put redball1 -1 -4.5; put redball2 -1.5 -4.5; put redball3 -2 -4.5; put redball4 3 -4.5; put redball5 3.5 -4.5; put redball6 4 -4.5")]
    [InlineData(14, "put magnetnegative1 5 -4.5")]
    [InlineData(15, "hit ball1 bottomwall")]
    [InlineData(16, "hit Bg leftwall")]
    [InlineData(17, "hit ball1 bottomwall")]
    [InlineData(18, "hit ball2 bottomwall; hit ball1 bottomwall")]
    [InlineData(19, "hit ball1 rightwall")]
    [InlineData(20, "put halfcircle11 0 0 335; wait 0.6")]
    [InlineData(21, "hit aa Bg; hit bottomwall aa; wait 3.1")]
    [InlineData(22, "enter ball1 triangleglass1")]
    [InlineData(23, "part bottomwall box1")]
    [InlineData(24, "enter simpleglass1 ball1")]
    [InlineData(25, "hit leftwall ball1")]
    public void EachLevelIsWonByItsCondition(int level, string commands)
    {
        // A win sets the counter to 3 at once, while the clock still reads under a minute and the
        // title stays set.
        Play(level, commands);
        Assert.NotEqual(string.Empty, TextOf("maintitle"));
        Assert.StartsWith("0:", TextOf("time"));
        Assert.True(Won);
        Assert.Equal("3", TextOf("counter"));
    }

    /// <summary>
    /// Each row misses its condition by one detail: sides swapped, a ball placed too far, a contact
    /// parted, three of six red balls, 330 degrees instead of 335, or the wrong object entering.
    /// </summary>
    [Theory]
    [InlineData(1, "hit ball1 rightwall; hit ball2 leftwall")]
    [InlineData(4, "put ball1 5 -4.5")]
    [InlineData(11, "hit magnetpositive1 magnetnegative1; part magnetpositive1 magnetnegative1; hit magnetpositive1 leftwall")]
    [InlineData(13, "put redball1 -1 -4.5; put redball2 -1.5 -4.5; put redball3 -2 -4.5")]
    [InlineData(20, "put halfcircle11 0 0 330; wait 1")]
    [InlineData(21, "hit aa Bg; hit aa bottomwall; part aa Bg; wait 3.1")]
    [InlineData(24, "enter simpleglass1 Bg")]
    public void AConditionNotMetDoesNotWin(int level, string commands)
    {
        // Status stays "1": playing, not won.
        Play(level, commands);
        Assert.Equal("1", playscene.gamestatus);
    }

    [Fact]
    public void NothingWinsBeforeTheFirstRelease()
    {
        // Contacts before the first release do not count, and the status stays "0".
        Play(1, "hit ball1 leftwall; hit ball2 rightwall", started: false);
        Assert.Equal("0", playscene.gamestatus);
    }

    [Fact]
    public void Level23IsTakenBackWhenTheBoxStillRestsOnTheFloor()
    {
        // An exit followed by a stay from the same box within one frame undoes the win: the status
        // returns to "1" and the counter hides.
        GamePlayer game = Level(23);
        GameObject wall = Find("bottomwall"), box = Find("box1");
        Engine.Send(wall, "OnCollisionExit2D", new Collision2D(box));
        Engine.Send(wall, "OnCollisionStay2D", new Collision2D(box));
        game.Step();
        Assert.Equal("1", playscene.gamestatus);
        Assert.False(Shown("counter"));
    }

    /// <summary>
    /// With the 30 s clock, 0 s played leaves 30 s for three stars, 21 s leaves 9 for two, and 26 s
    /// leaves 4 for one.
    /// </summary>
    [Theory]
    [InlineData(0, 3)]
    [InlineData(21, 2)]
    [InlineData(26, 1)]
    public void StarsFollowTheTimeLeft(float secondsPlayed, int stars)
    {
        GamePlayer game = Level(1);
        game.Wait(secondsPlayed);
        game.Hit("ball1", "leftwall");
        game.Hit("ball2", "rightwall");
        game.Wait(3.5f);
        Assert.True(Shown("gamecompleteview"));
        Assert.Equal(stars, Enumerable.Range(1, 3).Count(i => Find("star" + i).GetComponent<Image>().sprite.name == "fillstar"));
        // The stars earned are saved as levelscore1, and level 1 as passed.
        Assert.Equal(stars, PlayerPrefs.GetInt("levelscore1"));
        Assert.Equal(1, PlayerPrefs.GetInt("passedlevel"));
    }

    [Fact]
    public void AWorseScoreOrAnEarlierLevelKeepsTheSavedOne()
    {
        GamePlayer game = Level(1);
        // The prefs are set after the level opens, so a one-star win on level 1 meets a saved
        // score of 3 and passed level 3 and changes neither.
        PlayerPrefs.SetInt("levelscore1", 3);
        PlayerPrefs.SetInt("passedlevel", 3);
        game.Wait(26);
        game.Hit("ball1", "leftwall");
        game.Hit("ball2", "rightwall");
        game.Wait(3.5f);
        Assert.Equal(3, PlayerPrefs.GetInt("levelscore1"));
        Assert.Equal(3, PlayerPrefs.GetInt("passedlevel"));
    }

    /// <summary>
    /// Each row gives one screen point inside and one outside the level's drawing area, and strokes
    /// run 200 pixels right from each.
    /// </summary>
    [Theory]
    [InlineData(5, 600, 700, 1300, 700)]
    [InlineData(6, 600, 700, 1600, 700)]
    [InlineData(16, 1300, 700, 500, 700)]
    [InlineData(20, 600, 700, 600, 200)]
    [InlineData(22, 600, 900, 600, 300)]
    [InlineData(24, 600, 700, 1300, 700)]
    public void SomeLevelsDrawOnlyInsideTheirArea(int level, float insideX, float insideY, float outsideX, float outsideY)
    {
        GamePlayer game = Level(level);
        // A stroke wholly outside the area makes no drawing.
        game.Draw((outsideX, outsideY), (outsideX + 100, outsideY), (outsideX + 200, outsideY));
        Assert.Null(Find("Drawing0"));
        game.Draw((insideX, insideY), (insideX + 100, insideY), (insideX + 200, insideY));
        Assert.Equal(6, Find("Drawing0").GetComponent<PolygonCollider2D>().points.Length);
        // A stroke that starts outside leaves Drawing0 with its three positions.
        game.Draw((outsideX, outsideY), (insideX, insideY + 100));
        Assert.Equal(3, Find("Drawing0").GetComponent<LineRenderer>().positionCount);
    }

    [Fact]
    public void ADrawnLineGetsAnOutlineMassAndCentre()
    {
        GamePlayer game = Level(1);
        // Pixel maps world (0,0), (1,0) and (2,0) to the screen, so the outline comes back in
        // world units: upper edge at y 0.15 from the last point back, then lower edge at -0.15
        // forward.
        game.Draw(Pixel(0, 0), Pixel(1, 0), Pixel(2, 0));
        GameObject line = Find("Drawing0");
        float[][] expected = { new[] { 2f, 0.15f }, new[] { 1f, 0.15f }, new[] { 0f, 0.15f }, new[] { 0f, -0.15f }, new[] { 1f, -0.15f }, new[] { 2f, -0.15f } };
        Vector2[] outline = line.GetComponent<PolygonCollider2D>().points;
        for (int i = 0; i < expected.Length; i++)
        {
            Assert.Equal(expected[i][0], outline[i].x, 0.001f);
            Assert.Equal(expected[i][1], outline[i].y, 0.001f);
        }
        Rigidbody2D body = line.GetComponent<Rigidbody2D>();
        // Mass is 10, and the centre of mass is the middle point (1, 0).
        Assert.Equal(10, body.mass);
        Assert.Equal(1, body.centerOfMass.x, 0.001f);
        Assert.Equal(0, body.centerOfMass.y, 0.001f);
    }

    /// <summary>
    /// The dot's mass depends on the level: 1 on levels 1 and 14, 2 on 13, 0.2 on 20.
    /// </summary>
    [Theory]
    [InlineData(1, 1f)]
    [InlineData(13, 2f)]
    [InlineData(14, 1f)]
    [InlineData(20, 0.2f)]
    public void ATapMakesADotWithTheLevelsMass(int level, float mass)
    {
        GamePlayer game = Level(level);
        game.Draw((1200, 800));
        GameObject dot = Find("Drawing0");
        Assert.Null(dot.GetComponent<LineRenderer>());
        Assert.Equal(mass, dot.GetComponent<Rigidbody2D>().mass);
        // The dot sits at the world position of the tap.
        Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(1200, 800)).x, dot.transform.position.x, 0.001f);
    }

    [Fact]
    public void ATapInTheLeftStripMakesNoDot()
    {
        GamePlayer game = Level(1);
        // A tap at x 100 lies in the left strip; it makes no dot and writes no error line.
        game.Draw((100, 800));
        Assert.Null(Find("Drawing0"));
        Assert.DoesNotContain(game.output, line => line.StartsWith("error:"));
    }

    [Fact]
    public void AStrokeAfterASwallowedReleaseIsALine()
    {
        GamePlayer game = Level(1);
        // A stroke is begun, settings are opened and closed, and the release follows; the next
        // stroke is expected as Drawing1, a full three-point line.
        game.Down(900, 300);
        game.Move(1000, 300);
        game.Click("settingbtn");
        game.Click("svclosebtn");
        game.Up(1000, 300);
        game.Draw(Pixel(0, 0), Pixel(1, 0), Pixel(2, 0));
        Assert.Equal(3, Find("Drawing1").GetComponent<LineRenderer>().positionCount);
    }

    [Theory]
    [InlineData(false, "0")]
    [InlineData(true, "1")]
    public void ClosingSettingsRestoresTheStatusAndSwallowsOneRelease(bool started, string status)
    {
        // Settings sets status "6"; closing restores the earlier status, and the next release is
        // swallowed, so an unstarted level stays "0".
        GamePlayer game = Level(1, started);
        game.Click("settingbtn");
        Assert.Equal("6", playscene.gamestatus);
        game.Click("svclosebtn");
        Assert.Equal(status, playscene.gamestatus);
        game.Up(960, 540);
        Assert.Equal(status, playscene.gamestatus);
    }

    [Fact]
    public void HelpStopsTheClockUntilClosed()
    {
        GamePlayer game = Level(1);
        // The clock text is sampled once help appears and must not change over 5 s.
        game.Click("helpbtn");
        game.Wait(0.5f);
        string paused = TextOf("time");
        game.Wait(5);
        Assert.Equal(paused, TextOf("time"));
        game.Click("hvclosebtn");
        Assert.Equal("0", playscene.gamestatus);
        // After help closes, the first release is swallowed and the second starts play; the clock
        // then runs again.
        game.Up(960, 540);
        game.Up(960, 540);
        Assert.Equal("1", playscene.gamestatus);
        game.Wait(2);
        Assert.NotEqual(paused, TextOf("time"));
    }

    [Fact]
    public void EachMagnetKindPullsWithinItsOwnRange()
    {
        // The positive magnet is pulled at distance 2.5 and its velocity stops changing at 3.5,
        // while the negative one is still at 2.5 and pulled at 1.5; so the positive range lies
        // between 2.5 and 3.5 and the negative one between 1.5 and 2.5.
        GamePlayer game = Level(10);
        Rigidbody2D positive = Find("magnetpositive1").GetComponent<Rigidbody2D>(), negative = Find("magnetnegative1").GetComponent<Rigidbody2D>();
        game.Put("magnetpositive1", 0, 0);
        game.Put("magnetnegative1", 2.5f, 0);
        Assert.True(positive.velocity.x > 0);
        Assert.Equal(0, negative.velocity.x);
        game.Put("magnetnegative1", 1.5f, 0);
        Assert.True(negative.velocity.x < 0);
        Vector2 before = positive.velocity;
        game.Put("magnetnegative1", 3.5f, 0);
        game.Step();
        Assert.Equal(before, positive.velocity);
    }
}
