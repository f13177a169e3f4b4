/*
 * Startup timer: activates Google Play Games, starts sign-in with an empty callback, and then
 * loads the scene at build index cena once five seconds of scaled time have passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class TimerScene : MonoBehaviour {

    public int cena;
    public static float tempo;
  
    void Start () {
        tempo = 0;
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) => { });
    }
	
	void Update () {
        
            tempo += Time.deltaTime;

            if (tempo >= 5)
            {
                // tempo keeps growing past 5, so this call repeats every frame until the scene
                // switches.
                SceneManager.LoadScene(cena);
            }
   		
	}

   
}
