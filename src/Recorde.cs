/*
 * Shows the saved Recorde value in a Text and refreshes it every frame. AtribuirFish adds to that
 * saved value and writes it back. The Text is static, so AtribuirFish updates the instance that
 * started most recently.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class Recorde : MonoBehaviour
{

    private static int recorde;
    private static Text texto;

    void Start()
    {
        texto = GetComponent<Text>();
    }

    void Update()
    {

        recorde = PlayerPrefs.GetInt("Recorde");
        texto.text = string.Empty + recorde;

    }

    public static void AtribuirFish(int atribuir)
    {
        
        int total = PlayerPrefs.GetInt("Recorde") + atribuir;

        PlayerPrefs.SetInt("Recorde", total);
        PlayerPrefs.Save();

        texto.text = string.Empty + total;
    }
}
