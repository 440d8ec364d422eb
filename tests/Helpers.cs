using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Helpers
{
    /// <summary>The port the game's web requests reach through http_proxy, as a run sets it.</summary>
    public static readonly int Port = FreePort();

    [ModuleInitializer]
    internal static void PointWebAtThisMachine() =>
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);

    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public const float Width = 1920, Height = 1080;

    /// <summary>Screen pixels of a world point, on the default camera.</summary>
    public static (float x, float y) Pixel(float worldX, float worldY) =>
        ((worldX / (10f * Width / Height) + 0.5f) * Width, (worldY / 10f + 0.5f) * Height);

    /// <summary>A saved user at the level select screen.</summary>
    public static GamePlayer LevelSelect(int passedLevel = 0)
    {
        GamePlayer game = new GamePlayer();
        PlayerPrefs.SetString("userid", "7");
        PlayerPrefs.SetInt("passedlevel", passedLevel);
        game.Click("startbtn");
        game.Wait(0.3f);
        Assert.Equal("levelscene", game.scene);
        return game;
    }

    /// <summary>Opens a level from the level select screen; started: the first release and one frame of the clock.</summary>
    public static GamePlayer Level(int level, bool started = true)
    {
        GamePlayer game = LevelSelect(level - 1);
        game.Click(level.ToString());
        Assert.Equal("playscene", game.scene);
        if (!started) return game;
        game.Up(Width / 2, Height / 2);
        game.Step();
        return game;
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static GameObject Hidden(string name) => Engine.SceneObjects(true).First(o => o.name == name);
    public static string TextOf(string name) => Hidden(name).GetComponent<Text>().text;
    public static bool Shown(string name) => Find(name) != null;
    public static bool Won => playscene.gamestatus == "3";
    public static int Count(string prefix) => Engine.SceneObjects(false).Count(o => o.name.StartsWith(prefix));
}
