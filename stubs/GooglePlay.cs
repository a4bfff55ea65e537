// Stand-in for the Android Google Play Games + native dialogs plug-in: an event dispatcher, a sign-in service and a
// leaderboard server kept in memory (a board's short name and id joined by RegisterLeaderBoard, as the app's resources
// join them), and Android dialogs that stay open until the host answers them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CEvent { public string name; public object data; public EventDispatcher dispatcher; }

public class EventDispatcher
{
    readonly List<KeyValuePair<string, Delegate>> listeners = new List<KeyValuePair<string, Delegate>>();

    public void addEventListener(string name, Action listener) { listeners.Add(new KeyValuePair<string, Delegate>(name, listener)); }
    public void addEventListener(string name, Action<CEvent> listener) { listeners.Add(new KeyValuePair<string, Delegate>(name, listener)); }
    public void removeEventListener(string name, Action listener) { Remove(name, listener); }
    public void removeEventListener(string name, Action<CEvent> listener) { Remove(name, listener); }

    void Remove(string name, Delegate d)
    {
        int i = listeners.FindIndex(p => p.Key == name && Equals(p.Value, d));
        if (i >= 0) listeners.RemoveAt(i);
    }

    public void dispatch(string name, object data = null)
    {
        var e = new CEvent { name = name, data = data, dispatcher = this };
        foreach (var p in listeners.ToArray())
            if (p.Key == name) { if (p.Value is Action a) a(); else ((Action<CEvent>)p.Value)(e); }
    }
}

public enum GPConnectionState { STATE_UNCONFIGURED, STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }
public enum GPBoardTimeSpan { TODAY, WEEK, ALL_TIME }
public enum GPCollectionType { GLOBAL, FRIENDS }
public enum AndroidDialogResult { YES, NO, RATED, REMIND, DECLINED, CLOSED }

public class GooglePlayConnection : EventDispatcher
{
    static GooglePlayConnection _instance;
    public static GooglePlayConnection instance => _instance ?? (_instance = new GooglePlayConnection());
    public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

    public void connect()
    {
        state = GPConnectionState.STATE_CONNECTED;
        Engine.Report("gp connect");
        dispatch("player_connected");
    }

    internal static void Reset() { _instance = null; state = GPConnectionState.STATE_DISCONNECTED; }
}

public class GPScore { public int score; }

public class GPLeaderBoard
{
    public string id, name;
    /// <summary>The player's best submitted score (0 when none).</summary>
    public int best;
    public GPScore GetCurrentPlayerScore(GPBoardTimeSpan span, GPCollectionType collection) => new GPScore { score = best };
}

public class GooglePlayManager : EventDispatcher
{
    static GooglePlayManager _instance;
    public static GooglePlayManager instance => _instance ?? (_instance = new GooglePlayManager());
    public static readonly List<GPLeaderBoard> boards = new List<GPLeaderBoard>();
    /// <summary>What was shown, in order: a board id, or "all" for the leaderboards list.</summary>
    public static readonly List<string> shown = new List<string>();

    /// <summary>Host: joins a board's short name (used to submit) and its id (used to show and look up).</summary>
    public static GPLeaderBoard RegisterLeaderBoard(string name, string id)
    {
        var b = new GPLeaderBoard { name = name, id = id };
        boards.Add(b);
        return b;
    }

    public void loadLeaderBoards() { dispatch("leaderboards_loeaded"); }

    public void submitScore(string name, int score)
    {
        var b = boards.Find(x => x.name == name);
        if (b != null && score > b.best) b.best = score;
        Engine.Report("gp submit " + name + " " + score);
    }

    public GPLeaderBoard GetLeaderBoard(string id) => boards.Find(x => x.id == id);
    public void showLeaderBoardById(string id) { Show(id); }
    public void showLeaderBoardsUI() { Show("all"); }
    void Show(string what) { shown.Add(what); Engine.Report("gp show " + what); }

    /// <summary>A fresh plug-in: no instances, signed out, no boards, nothing shown, no open dialogs.</summary>
    public static void Reset()
    {
        _instance = null; boards.Clear(); shown.Clear();
        GooglePlayConnection.Reset(); AndroidDialogs.Reset();
    }
}

/// <summary>A native dialog; it stays open until the host answers it (AndroidDialogs.Answer).</summary>
public class AndroidPopUp : EventDispatcher
{
    public string title, message;
    protected static T Open<T>(T d, string title, string message) where T : AndroidPopUp
    {
        d.title = title; d.message = message;
        AndroidDialogs.open.Add(d);
        Engine.Report("dialog " + title + ": " + message);
        return d;
    }
}

public class AndroidDialog : AndroidPopUp
{
    public static AndroidDialog Create(string title, string message) => Open(new AndroidDialog(), title, message);
}

public class AndroidRateUsPopUp : AndroidPopUp
{
    public string url;
    public static AndroidRateUsPopUp Create(string title, string message, string url) =>
        Open(new AndroidRateUsPopUp { url = url }, title, message);
}

public static class AndroidDialogs
{
    /// <summary>Open dialogs, oldest first.</summary>
    public static readonly List<AndroidPopUp> open = new List<AndroidPopUp>();

    /// <summary>Host: closes the oldest open dialog with this answer; false when none is open.</summary>
    public static bool Answer(AndroidDialogResult result)
    {
        if (open.Count == 0) return false;
        var d = open[0];
        open.RemoveAt(0);
        if (result == AndroidDialogResult.RATED && d is AndroidRateUsPopUp r) Application.OpenURL(r.url);
        d.dispatch("complete", (int)result);
        return true;
    }

    public static void Reset() { open.Clear(); }
}
