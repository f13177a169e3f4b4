using UnityEngine;
using UnityEngine.Advertisements;

public class AdsGetCoins : MonoBehaviour
{
     
    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID", true);
    }

    public void ShowAd()
    {
        // Nothing happens, and no fish are granted, when no advert is ready. Fish are granted only
        // when the advert is watched to the end.
        if (Advertisement.IsReady())
        {
            Advertisement.Show(new ShowOptions { resultCallback = resultado =>
            {
                if (resultado == ShowResult.Finished)
                {
                    Recorde.AtribuirFish(50);
                }
            } });
        }
    }
}
