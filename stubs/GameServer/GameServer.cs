// Stand-in for the game's server, which cannot be had: a small HTTP service on the loopback
// address that keeps users, level records, award-rank matches (with their AI opponents, award
// lists and replays) in memory, and answers the client's JSON requests from what it was sent
// (no user is black-listed). The host and the tests start it on a free port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public class GameServer
{
    private readonly HttpListener listener = new HttpListener();
    private readonly List<JsonObject> users = new List<JsonObject>();
    private readonly List<JsonObject> records = new List<JsonObject>();
    private readonly List<JsonObject> matches = new List<JsonObject>();
    private readonly Dictionary<int, JsonArray> matchAI = new Dictionary<int, JsonArray>();
    private readonly Dictionary<string, byte[]> replays = new Dictionary<string, byte[]>();

    /// <summary>The address the client's setting points at: http://127.0.0.1:PORT/.</summary>
    public string Address { get; private set; }

    /// <summary>Starts the service on a free loopback port.</summary>
    public static GameServer Start()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        GameServer server = new GameServer();
        server.Address = "http://127.0.0.1:" + port + "/";
        server.listener.Prefixes.Add(server.Address);
        server.listener.Start();
        new Thread(server.Serve) { IsBackground = true }.Start();
        return server;
    }

    public void Stop()
    {
        listener.Close();
    }

    /// <summary>Opens an award-rank match; ai holds (name, icon, skill points, car GID) per opponent.</summary>
    public int AddMatch(string name, int trackId, int trackDir, int trackLap, params (string name, int icon, int skill, int car)[] ai)
    {
        lock (this)
        {
            int id = matches.Count + 1;
            matches.Add(new JsonObject { ["matchId"] = id, ["name"] = name, ["trackId"] = trackId, ["trackDir"] = trackDir, ["trackLap"] = trackLap, ["awardList"] = new JsonArray() });
            matchAI[id] = new JsonArray(ai.Select(a => (JsonNode)new JsonObject { ["aiName"] = a.name, ["aiIcon"] = a.icon, ["skillPoint"] = a.skill, ["carId"] = a.car }).ToArray());
            return id;
        }
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string path = context.Request.Url.AbsolutePath.Trim('/');
            JsonObject answer;
            lock (this)
            {
                answer = path.StartsWith("replay/") ? Replay(path, body) : Answer(path, JsonNode.Parse(Encoding.UTF8.GetString(body)).AsObject());
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer == null ? "" : answer.ToJsonString());
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    private JsonObject Answer(string path, JsonObject req)
    {
        switch (path)
        {
            case "update": return Update(req);
            case "users": return Page(users.OrderByDescending(u => Int(u, "skill")).ToList(), req, "userList", "id");
            case "records": return Page(records.Where(r => Int(r, "levelId") == Int(req, "levelId")).OrderBy(r => Int(r, "t")).ToList(), req, "recordList", "uid");
            case "matches": return new JsonObject { ["status"] = 0, ["matchList"] = new JsonArray(matches.Select(m => m.DeepClone()).ToArray()) };
            case "ai": return new JsonObject { ["aiList"] = matchAI.ContainsKey(Int(req, "matchId")) ? matchAI[Int(req, "matchId")].DeepClone() : new JsonArray() };
            case "match/upload": return UploadMatch(req);
        }
        return null;
    }

    /// <summary>Keeps the user (a new one gets an id) and the user's best time on each level sent.</summary>
    private JsonObject Update(JsonObject req)
    {
        JsonObject sent = req["user"].AsObject();
        JsonObject user = FindUser(sent["id"] == null ? 0 : Int(sent, "id"));
        if (user == null)
        {
            user = new JsonObject { ["id"] = users.Count + 1 };
            users.Add(user);
        }
        foreach (KeyValuePair<string, JsonNode> field in sent)
        {
            if (field.Key != "id") user[field.Key] = field.Value == null ? null : field.Value.DeepClone();
        }
        int id = Int(user, "id");
        foreach (JsonNode node in req["records"] as JsonArray ?? new JsonArray())
        {
            JsonObject record = records.Find(r => Int(r, "uid") == id && Int(r, "levelId") == Int(node, "levelId"));
            if (record == null)
            {
                record = new JsonObject { ["id"] = records.Count + 1, ["uid"] = id, ["levelId"] = Int(node, "levelId") };
                records.Add(record);
            }
            if (record["t"] == null || Int(node, "t") < Int(record, "t"))
            {
                foreach (string key in new[] { "cid", "t", "n2o", "crash" }) record[key] = node[key] == null ? null : node[key].DeepClone();
            }
        }
        // A record row carries its user's name, avatar and skill as they are now.
        foreach (JsonObject record in records.Where(r => Int(r, "uid") == id))
        {
            record["name"] = user["name"] == null ? null : user["name"].DeepClone();
            record["icon"] = Int(user, "icon");
            record["skill"] = Int(user, "skill");
        }
        return new JsonObject { ["status"] = 0, ["user"] = user.DeepClone(), ["black"] = 0 };
    }

    /// <summary>
    /// A page of rows: from pageOffset, or when none is sent, the page holding the asking user.
    /// </summary>
    private static JsonObject Page(List<JsonObject> rows, JsonObject req, string listName, string userKey)
    {
        int size = req["pageSize"] == null ? 8 : Int(req, "pageSize");
        int offset = 0;
        if (req["pageOffset"] != null)
        {
            offset = Int(req, "pageOffset");
        }
        else if (req["userId"] != null)
        {
            int index = rows.FindIndex(r => Int(r, userKey) == Int(req, "userId"));
            offset = index < 0 ? 0 : index / size * size;
        }
        return new JsonObject { ["status"] = 0, ["pageOffset"] = offset, [listName] = new JsonArray(rows.Skip(offset).Take(size).Select(r => r.DeepClone()).ToArray()) };
    }

    /// <summary>
    /// Keeps a user's run in a match when it beats the user's earlier one, answers the match's
    /// award list and the path the replay goes to. Status 1: unknown user or match.
    /// </summary>
    private JsonObject UploadMatch(JsonObject req)
    {
        JsonObject user = FindUser(req["userId"] == null ? 0 : Int(req, "userId"));
        JsonObject match = matches.Find(m => Int(m, "matchId") == Int(req, "matchId"));
        if (user == null || match == null)
        {
            return new JsonObject { ["status"] = 1 };
        }
        int uid = Int(user, "id");
        JsonArray list = match["awardList"].AsArray();
        JsonObject item = list.Select(n => n.AsObject()).FirstOrDefault(n => Int(n, "userId") == uid);
        if (item == null || Int(req, "matchTime") < Int(item, "matchTime"))
        {
            if (item != null) list.Remove(item);
            item = new JsonObject { ["userId"] = uid, ["userName"] = req["userName"]?.DeepClone(), ["userIcon"] = Int(user, "icon"), ["skillPoint"] = Int(user, "skill"), ["carId"] = Int(req, "carId"), ["matchTime"] = Int(req, "matchTime"), ["n2oCount"] = Int(req, "n2oCount"), ["crashCount"] = Int(req, "crashCount") };
            int at = list.Count(n => Int(n, "matchTime") <= Int(item, "matchTime"));
            list.Insert(at, item);
        }
        return new JsonObject { ["status"] = 0, ["pageOffset"] = 0, ["awardList"] = list.DeepClone(), ["recordPath"] = "replay/" + Int(match, "matchId") + "/" + uid };
    }

    /// <summary>Keeps the replay of a user's run in a match with the run's row.</summary>
    private JsonObject Replay(string path, byte[] body)
    {
        string[] parts = path.Split('/');
        JsonObject match = matches.Find(m => Int(m, "matchId").ToString() == parts[1]);
        JsonObject item = match == null ? null : match["awardList"].AsArray().Select(n => n.AsObject()).FirstOrDefault(n => Int(n, "userId").ToString() == parts[2]);
        if (item == null)
        {
            return new JsonObject { ["status"] = 1 };
        }
        replays[path] = body;
        item["replayFile"] = path;
        item["replaySize"] = body.Length;
        return new JsonObject { ["status"] = 0 };
    }

    private JsonObject FindUser(int id)
    {
        return users.Find(u => Int(u, "id") == id);
    }

    private static int Int(JsonNode node, string key)
    {
        JsonNode value = node[key];
        return value == null ? 0 : value.GetValue<int>();
    }
}
