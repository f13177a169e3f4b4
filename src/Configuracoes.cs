/*
 * Settings-screen button handlers: return to the scene at build index cena, open a native
 * rate-this-app dialog, or open external web pages. When the rating dialog closes, the chosen
 * option is logged and a thank-you message shows the result's name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Configuracoes : MonoBehaviour
{

    public int cena;
    public string idAndroid = "market://details?id=com.google.earth";

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void VoltarMenu()
    {
        SceneManager.LoadScene(cena);
    }

    public void AvaliarApp()
    {
        // A new dialog is built on each click, and the close handler is attached before Start so
        // the result is caught.
        MobileNativeRateUs rateUs = new MobileNativeRateUs("Gostou deste game?", "Por favor, classifique este jogo!");
        rateUs.SetAndroidAppUrl(idAndroid);
        rateUs.OnComplete += OnRatePopUpClose;
        rateUs.Start();
    }

    public void Facebook()
    {
        Application.OpenURL("https://www.facebook.com/calvemex/");
    }

    public void Site()
    {
        Application.OpenURL("http://dravinex.tk/");
    }

    void OnRatePopUpClose(MNDialogResult result)
    {
        switch (result)
        {
            case MNDialogResult.RATED:
                Debug.Log("Rate Option pickied");
                break;

            case MNDialogResult.REMIND:
                Debug.Log("Remind Option pickied");
                break;

            case MNDialogResult.DECLINED:
                Debug.Log("Declined Option pickied");
                break;
        }

        // This sits outside the switch, so it runs for every result, including any value the cases
        // do not list.
        new MobileNativeMessage("Obrigado!", result.ToString() + " ");

    }

}
