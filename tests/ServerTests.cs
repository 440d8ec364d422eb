/*
 * Runs ScoreServer in process on Helpers.Port, the port the game's http_proxy names, so that login
 * and score uploads from GamePlayer reach it. Each test that needs the server starts it and stops
 * it in finally, freeing the port for the next test. Job2_LoginWithoutTheServer starts none to see
 * the failure path.
 */
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Helpers;

/// <summary>Login and the score upload, against the server stand-in on this machine.</summary>
public class ServerTests
{
    static WebApplication StartServer()
    {
        // Start is waited on, so the first request from the game finds the server listening.
        WebApplication app = ScoreServer.Build(new[] { "--urls", "http://127.0.0.1:" + Port });
        app.StartAsync().Wait();
        return app;
    }

    static GamePlayer LoginScreen(string prefsFile = null)
    {
        // A prefs path lets a later GamePlayer read the same prefs back, as
        // Job1_ProgressLastsBetweenRuns relies on.
        GamePlayer game = new GamePlayer(prefsFile: prefsFile);
        game.Click("startbtn");
        game.Wait(0.3f);
        Assert.Equal("loginscene", game.scene);
        return game;
    }

    static void SignIn(GamePlayer game, string name)
    {
        game.Type("username", name);
        game.Click("signin");
        game.Wait(0.5f);
    }

    [Fact]
    public void Job2_Login()
    {
        WebApplication server = StartServer();
        try
        {
            GamePlayer game = LoginScreen();
            // Signing in with an empty name shows an alert with its message, and OK closes it.
            game.Click("signin");
            game.Wait(0.3f);
            Assert.True(Shown("alertview"));
            Assert.Equal("Please enter the username", TextOf("messagetext"));
            game.Click("alertok");
            Assert.False(Shown("alertview"));

            // Another device's user is added first, so this sign-in gets id 2, and a later sign-in
            // as alice from this device is expected to get 2 again.
            server.Services.GetRequiredService<ScoreStore>().AddUser("another device", "bob");
            SignIn(game, "alice & co");
            Assert.Equal("levelscene", game.scene);
            Assert.Equal("2", PlayerPrefs.GetString("userid"));

            game = LoginScreen();
            SignIn(game, "alice");
            Assert.Equal("2", PlayerPrefs.GetString("userid"));

            game = LoginScreen();
            game.Back();
            Assert.Equal("StartScene", game.scene);
        }
        finally { server.StopAsync().Wait(); }
    }

    [Fact]
    public void Job1_ProgressLastsBetweenRuns()
    {
        // The prefs go to a file inside a subfolder that does not exist yet, within a fresh temp
        // folder deleted in finally.
        string folder = Directory.CreateTempSubdirectory().FullName, prefsFile = Path.Combine(folder, "prefs", "prefs.json");
        WebApplication server = StartServer();
        try
        {
            GamePlayer game = LoginScreen(prefsFile);
            SignIn(game, "alice");
            game.Click("1");
            game.Up(Width / 2, Height / 2);
            game.Hit("ball1", "leftwall");
            game.Hit("ball2", "rightwall");
            game.Wait(3.5f);
            Assert.True(Shown("gamecompleteview"));

            // A new player on the same file starts at level select, with level 2 open and three
            // stars on level 1.
            game = new GamePlayer(prefsFile: prefsFile);
            game.Click("startbtn");
            game.Wait(0.3f);
            Assert.Equal("levelscene", game.scene);
            Assert.True(Find("2").GetComponent<Button>().interactable);
            Assert.Equal("star3", Find("1").GetComponentsInChildren<Image>()[1].sprite.name);
        }
        finally
        {
            server.StopAsync().Wait();
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void Job2_LoginWithoutTheServer()
    {
        // No server is started, so sign-in fails: the loading view closes, a connection message
        // shows and no user id is saved.
        GamePlayer game = LoginScreen();
        SignIn(game, "alice");
        Assert.Equal("loginscene", game.scene);
        Assert.False(Shown("loadingview"));
        Assert.Equal("Check the internet connection", TextOf("messagetext"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("userid"));
    }

    [Fact]
    public void Job8_WinningSavesAndSendsTheScore()
    {
        WebApplication server = StartServer();
        try
        {
            GamePlayer game = Level(1);
            game.Hit("ball1", "leftwall");
            game.Hit("ball2", "rightwall");
            // The counter shows at once on the win and reads 1 after 2.1 s; the complete view
            // comes at 3.5 s, with three stars saved and sent for user 7.
            Assert.True(Shown("counter"));
            game.Wait(2.1f);
            Assert.Equal("1", TextOf("counter"));
            Assert.False(Shown("gamecompleteview"));
            game.Wait(1.4f);
            Assert.True(Shown("gamecompleteview"));
            Assert.Equal(1, PlayerPrefs.GetInt("passedlevel"));
            Assert.Equal(3, PlayerPrefs.GetInt("levelscore1"));
            Assert.Equal(3, server.Services.GetRequiredService<ScoreStore>().Score("7", "1"));
        }
        finally { server.StopAsync().Wait(); }
    }
}
