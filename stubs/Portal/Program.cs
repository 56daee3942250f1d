// Stand-in for the game's web portals (leaderboard, score portal, assessment portal); not the real service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

public static class PortalServer
{
    // Form fields of a scoreboard update and the record field each one goes into.
    static readonly (string Name, int Field)[] ScoreFields =
    {
        ("highscore", 3), ("maxcombowin", 4), ("totalgameplayed", 11), ("totalwin", 12),
        ("totallose", 13), ("balanceToken", 14), ("redeemToken", 15)
    };

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var app = builder.Build();

        // Per-server state: the player records (one string[] of 17 fields each).
        string dataPath = app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "players.txt");
        List<string[]> players = File.ReadAllLines(dataPath)
            .Where(line => line.Trim().Length > 0)
            .Select(line => line.Split('|'))
            .ToList();
        byte[] blankPng = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "blank.png"));
        object gate = new object();

        // Sorts by highscore (descending, ties keep file order) and writes each rank into field 6.
        List<string[]> Ranked()
        {
            List<string[]> ranked = players.OrderByDescending(p => long.Parse(p[3])).ToList();
            for (int i = 0; i < ranked.Count; i++)
                ranked[i][6] = (i + 1).ToString();
            return ranked;
        }

        string[] Find(string username)
        {
            if (string.IsNullOrEmpty(username))
                return null;
            return players.FirstOrDefault(p => p[0] == username);
        }

        async Task<IFormCollection> ReadForm(HttpRequest request)
        {
            return request.HasFormContentType ? await request.ReadFormAsync() : FormCollection.Empty;
        }

        app.MapPost("/dorrenor-detail", async (HttpRequest request) =>
        {
            IFormCollection form = await ReadForm(request);
            lock (gate)
            {
                Ranked();
                string[] player = Find(form["username"]);
                if (player == null)
                    return Results.Text("No such player", "text/plain", statusCode: 404);
                return Results.Text(string.Join("|", player), "text/plain");
            }
        });

        app.MapPost("/ranking", () =>
        {
            lock (gate)
            {
                IEnumerable<string> top = Ranked().Take(30).Select(p => string.Join("|", p));
                return Results.Text(string.Join("*", top), "text/plain");
            }
        });

        // The real portal checks the password; sign-in is not rebuilt here, so it is ignored.
        async Task<IResult> UpdateScore(HttpRequest request)
        {
            IFormCollection form = await ReadForm(request);
            string username = form["username"];
            lock (gate)
            {
                string[] player = Find(username);
                if (player == null)
                    return Results.Text("No such player", "text/plain", statusCode: 404);
                var values = new int[ScoreFields.Length];
                for (int i = 0; i < ScoreFields.Length; i++)
                {
                    if (!int.TryParse(form[ScoreFields[i].Name], out values[i]))
                        return Results.Text("Bad number: " + ScoreFields[i].Name, "text/plain", statusCode: 400);
                }
                for (int i = 0; i < ScoreFields.Length; i++)
                    player[ScoreFields[i].Field] = values[i].ToString();
                Ranked();
                File.WriteAllLines(dataPath, players.Select(p => string.Join("|", p)));
                return Results.Text("Updated " + username, "text/plain");
            }
        }

        app.MapPost("/dorrenor-scoreboard", UpdateScore);
        app.MapPost("/scoreboard", UpdateScore);

        app.MapGet("/flags/{file}", (string file) => Results.Bytes(blankPng, "image/png"));
        app.MapGet("/avatars/{file}", (string file) => Results.Bytes(blankPng, "image/png"));

        app.MapPost("/picture-upload", async (HttpRequest request) =>
        {
            IFormCollection form = await ReadForm(request);
            string image = form["image"];
            if (string.IsNullOrEmpty(image))
                return Results.Text("Missing image", "text/plain", statusCode: 400);
            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(image);
            }
            catch (FormatException)
            {
                return Results.Text("Invalid base64", "text/plain", statusCode: 400);
            }
            return Results.Text("Received " + bytes.Length + " bytes", "text/plain");
        });

        return app;
    }

    public static void Main(string[] args)
    {
        Build(args).Run();
    }
}
