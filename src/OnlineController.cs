using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// The client of the game's server (OnlineSettings.ServerAddress): each call posts its request as
/// JSON and hands the answer to its callback on a later frame, with error 0, or
/// ERROR_NO_ANSWER when the server gave none. A call still running when its frame comes waits for
/// the answer there, up to TIMEOUT seconds, as a phone's frame would pass while it waits.
/// </summary>
public class OnlineController : MonoBehaviour
{
    public const int ERROR_NO_ANSWER = -1;

    private const int TIMEOUT = 10;

    private static OnlineController mInstance;

    private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(TIMEOUT) };

    private static readonly JsonSerializerOptions json = new JsonSerializerOptions { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

    private class Call
    {
        public object request;
        public Type responseType;
        public Task<string> answer;
        public int frame;
        public Constant.VoidObjectDelegate callback;
    }

    private readonly List<Call> calls = new List<Call>();

    /// <summary>
    /// Made on first use and kept across scenes.
    /// </summary>
    public static OnlineController Instance
    {
        get
        {
            if (mInstance == null)
            {
                GameObject go = new GameObject("OnlineController");
                DontDestroyOnLoad(go);
                mInstance = go.AddComponent<OnlineController>();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Sends the player and the records of the levels passed; the answer gives the player's id on
    /// the server (OL_USERID) and whether the player is black-listed (OL_BLACK).
    /// </summary>
    public void UpdateAll()
    {
        RequestUserUpdate user = new RequestUserUpdate();
        user.id = OnlineSettings.GetIntProperty("OL_USERID");
        user.name = GameSettings.HeroName;
        user.icon = GameSettings.AvatarIndex;
        user.skill = ArchiveInfoManager.SkillPoint;
        user.star = 0;
        user.exam = 0;
        user.car = CarInfoManager.GetCurrentCarInfo().GID;
        user.coin = GameSettings.CountCoin;
        user.n2o = GameSettings.CountN2O;
        List<EntityRecord> records = new List<EntityRecord>();
        foreach (LevelInfo level in LevelInfoData.datas)
        {
            user.star += level.UnlockStars;
            if (level.RecordTime > 0f)
            {
                // A record is sent with the car the player has now, the car of the latest pass.
                records.Add(new EntityRecord { levelId = level.Id, cid = user.car, t = (int)(level.RecordTime * 1000f) });
            }
        }
        foreach (ArchiveInfo archive in ArchiveInfoData.datas)
        {
            if (archive.IsObtainedByExam)
            {
                user.exam++;
            }
        }
        RequestUpdate request = new RequestUpdate();
        request.user = user;
        request.records = records.ToArray();
        Send("update", request, typeof(ResponseUpdate), OnUpdated);
    }

    private void OnUpdated(object request, object response, int error)
    {
        ResponseUpdate answer = response as ResponseUpdate;
        if (error == 0 && answer.status == 0)
        {
            OnlineSettings.SetIntProperty("OL_USERID", answer.user.id.Value);
            OnlineSettings.SetIntProperty("OL_BLACK", answer.black.GetValueOrDefault());
        }
    }

    /// <summary>
    /// A page of users (RequestUserQuery), answered with a ResponseUserQuery.
    /// </summary>
    public void ListUsers(object request, Constant.VoidObjectDelegate callback)
    {
        Send("users", request, typeof(ResponseUserQuery), callback);
    }

    /// <summary>
    /// A page of a level's records (RequestRecordQuery), answered with a ResponseRecordQuery.
    /// </summary>
    public void ListRecords(object request, Constant.VoidObjectDelegate callback)
    {
        Send("records", request, typeof(ResponseRecordQuery), callback);
    }

    /// <summary>
    /// The award-rank matches, answered with a ResponseAwardRankQuery.
    /// </summary>
    public void ListAwardRanks(Constant.VoidObjectDelegate callback)
    {
        RequestAwardRankQuery request = new RequestAwardRankQuery();
        request.userId = OnlineSettings.GetIntProperty("OL_USERID");
        Send("matches", request, typeof(ResponseAwardRankQuery), callback);
    }

    /// <summary>
    /// The AI opponents of a match, answered with a ResponseAIInfoQuery.
    /// </summary>
    public void ListAIInfo(int matchId, Constant.VoidObjectDelegate callback)
    {
        RequestAIInfoQuery request = new RequestAIInfoQuery();
        request.userId = OnlineSettings.GetIntProperty("OL_USERID");
        request.matchId = matchId;
        Send("ai", request, typeof(ResponseAIInfoQuery), callback);
    }

    /// <summary>
    /// The player's run in the current award-rank match (time in seconds, sent in ms), with the
    /// car and the contact the player gave; answered with a ResponseAwardRankRecode.
    /// </summary>
    public void UploadMatchRecode(Constant.VoidObjectDelegate callback, int n2oCount, int crashCount, float time)
    {
        CarInfo car = CarInfoManager.GetCurrentCarInfo();
        RequestUploadAwardRankRecode request = new RequestUploadAwardRankRecode();
        request.userId = OnlineSettings.GetIntProperty("OL_USERID");
        request.matchId = AwardRankManager.CurrentEntity.matchId;
        request.matchTime = (int)(time * 1000f);
        request.carId = car.GID;
        request.carLevel = car.CurrentAcceleLevel;
        request.carPaint = car.GetCurrentSelectedPaint().GID;
        request.n2oCount = n2oCount;
        request.crashCount = crashCount;
        request.userName = GameSettings.HeroName;
        request.realName = GameSettings.RealName;
        request.phoneNum = GameSettings.PhoneNumber;
        Send("match/upload", request, typeof(ResponseAwardRankRecode), callback);
    }

    /// <summary>
    /// Sends the replay of the last race (Playback.Filepath) to the server path the record's answer
    /// gave; a missing replay fails as a call the server never answered.
    /// </summary>
    public void UploadRecodeFile(Constant.VoidObjectDelegate callback, string recordPath)
    {
        Task<string> answer = File.Exists(Playback.Filepath)
            ? Post(recordPath, new ByteArrayContent(File.ReadAllBytes(Playback.Filepath)))
            : Task.FromException<string>(new FileNotFoundException(Playback.Filepath));
        Add(recordPath, typeof(ResponseQueryBase), answer, callback);
    }

    /// <summary>
    /// The error dialog under parent: a server that gave no answer, or the server's error status.
    /// Its confirm button retries, its cancel button gives up.
    /// </summary>
    public void ShowErrorMessage(int error, GameObject parent, UIEventListener.VoidDelegate retry, UIEventListener.VoidDelegate cancel)
    {
        string text = error == ERROR_NO_ANSWER ? i18n.GetString(311) : string.Format(i18n.GetString(312), error);
        ComponentConstant.CreateDialog(parent, null, i18n.GetString(310), text, retry, cancel);
    }

    private void Send(string path, object request, Type responseType, Constant.VoidObjectDelegate callback)
    {
        string body = JsonSerializer.Serialize(request, request.GetType(), json);
        Add(request, responseType, Post(path, new StringContent(body, Encoding.UTF8, "application/json")), callback);
    }

    private void Add(object request, Type responseType, Task<string> answer, Constant.VoidObjectDelegate callback)
    {
        calls.Add(new Call { request = request, responseType = responseType, answer = answer, frame = Time.frameCount, callback = callback });
    }

    private static async Task<string> Post(string path, HttpContent content)
    {
        if (OnlineSettings.ServerAddress == null)
        {
            throw new HttpRequestException("no server is set");
        }
        HttpResponseMessage answer = await client.PostAsync(OnlineSettings.ServerAddress + path, content);
        answer.EnsureSuccessStatusCode();
        return await answer.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// Hands each call made on an earlier frame its answer.
    /// </summary>
    private void Update()
    {
        foreach (Call call in calls.ToArray())
        {
            if (call.frame >= Time.frameCount)
            {
                continue;
            }
            calls.Remove(call);
            object response = null;
            int error = ERROR_NO_ANSWER;
            try
            {
                response = JsonSerializer.Deserialize(call.answer.Result, call.responseType, json);
                error = 0;
            }
            catch (AggregateException)
            {
            }
            call.callback(call.request, response, error);
        }
    }
}
