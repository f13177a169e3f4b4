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
        // Nothing happens, and no fish are granted, when no advert is ready.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            Recorde.AtribuirFish(50);
        }
    }
}
