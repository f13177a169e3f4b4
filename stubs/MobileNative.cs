// Stand-in for the native pop-up plug-in (MobileNativeRateUs, MobileNativeMessage, MNDialogResult):
// pop-ups print their text; the rating pop-up waits for the player's answer, given by the host.
using System;
using UnityEngine;

public enum MNDialogResult
{
    RATED,
    REMIND,
    DECLINED
}

public class MobileNativeRateUs
{
    /// <summary>
    /// The pop-up waiting for an answer.
    /// </summary>
    public static MobileNativeRateUs open;
    readonly string titulo;
    readonly string mensagem;
    string url;

    public event Action<MNDialogResult> OnComplete;

    public MobileNativeRateUs(string title, string message)
    {
        titulo = title;
        mensagem = message;
    }

    public void SetAndroidAppUrl(string appUrl)
    {
        url = appUrl;
    }

    public void Start()
    {
        open = this;
        Console.WriteLine("[Pop-up] " + titulo + " " + mensagem + " (RATED, REMIND or DECLINED)");
    }

    /// <summary>
    /// The player's answer closes the pop-up; RATED opens the app's page.
    /// </summary>
    public void Answer(MNDialogResult result)
    {
        open = null;
        if (result == MNDialogResult.RATED)
        {
            Application.OpenURL(url);
        }
        OnComplete?.Invoke(result);
    }
}

public class MobileNativeMessage
{
    public MobileNativeMessage(string title, string message)
    {
        Console.WriteLine("[Message] " + title + " " + message);
    }
}
