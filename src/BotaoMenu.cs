/*
 * Menu button handlers: one loads the scene at build index cena and resets the shared game
 * variables, the other quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BotaoMenu : MonoBehaviour {

    public int cena;   

    public void OpenGame()
    {
        SceneManager.LoadScene(cena);
        GerenciarVariavel.Inicio();
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
