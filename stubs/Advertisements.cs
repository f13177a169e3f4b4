// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad is ready once Initialize was called,
// and showing one prints it.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool iniciado;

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
    }
}
