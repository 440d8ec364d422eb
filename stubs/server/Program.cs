// Stand-in for the game's web service (add-user.php, add-score.php): the real server can't be had.
// Users and scores are kept in memory. Start: dotnet run --project stubs/server -- --urls http://127.0.0.1:PORT
// It also answers the absolute-form requests that a proxy gets, so the game's URLs reach it with
// http_proxy=http://127.0.0.1:PORT.
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

ScoreServer.Build(args).Run();

public static class ScoreServer
{
    public static WebApplication Build(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddSingleton<ScoreStore>();
        WebApplication app = builder.Build();
        app.MapGet("/{service}/webservice/add-user.php", (string udid, string username, ScoreStore store) =>
            new { status = new { user_id = store.AddUser(udid, username) } });
        app.MapGet("/{service}/webservice/add-score.php", (string user_id, string user_level, int score, ScoreStore store) =>
        {
            store.SetScore(user_id, user_level, score);
            return new { status = new { user_id, user_level, score } };
        });
        return app;
    }
}

/// <summary>Users by device id, and each user's score per level.</summary>
public class ScoreStore
{
    readonly Dictionary<string, int> users = new Dictionary<string, int>();
    readonly Dictionary<(string user, string level), int> scores = new Dictionary<(string, string), int>();

    /// <summary>The same device gets its user id again; a new one gets the next id.</summary>
    public int AddUser(string udid, string username)
    {
        lock (users)
        {
            if (!users.TryGetValue(udid, out int id)) users[udid] = id = users.Count + 1;
            return id;
        }
    }

    public void SetScore(string userId, string level, int score)
    {
        lock (scores) scores[(userId, level)] = score;
    }

    public int? Score(string userId, string level)
    {
        lock (scores) return scores.TryGetValue((userId, level), out int score) ? score : null;
    }
}
