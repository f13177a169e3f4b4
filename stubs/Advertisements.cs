// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is ready once Initialize was called,
// and showing one prints it. An ad shown with options stays open until the player watches it to
// the end or skips it (the host gives the answer); its callback then gets that result.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static bool iniciado;

        /// <summary>
        /// The ad waiting for the player to finish or skip it.
        /// </summary>
        public static ShowOptions open;

        public static void Initialize(string gameId, bool testMode)
        {
            iniciado = true;
        }

        public static bool IsReady()
        {
            return iniciado;
        }

        public static void Show()
        {
            Console.WriteLine("[Ad shown]");
        }

        public static void Show(ShowOptions options)
        {
            open = options;
            Console.WriteLine("[Ad shown] (FINISHED or SKIPPED)");
        }

        /// <summary>
        /// The player watched the open ad to the end or skipped it.
        /// </summary>
        public static void Answer(ShowResult result)
        {
            ShowOptions opcoes = open;
            open = null;
            opcoes?.resultCallback?.Invoke(result);
        }
    }
}
