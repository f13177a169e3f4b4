/*
 * Pause button that toggles Time.timeScale between 0 and 1, swaps its sprite between imagePause
 * and imagePlay, and pauses or resumes the three assigned audio sources. Player and SistemaSom
 * read the static isPause flag, and Start resets it to false each time the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class SistemaPause : MonoBehaviour {

	public Sprite imagePause;
    public Sprite imagePlay;
    private static Image image;
    public static bool isPause;
    public AudioSource somCamera;
    public AudioSource somPenguin;
    public AudioSource somShark;

    void Start () {
		image = GetComponent<Image>();
		image.sprite = imagePause;
		isPause = false;
    }
	
	void Update () {
		
	}

	public void Pausar(){
		if (!isPause) {
			// Update still runs when timeScale is 0, which is why input handlers check isPause
			// themselves.
			Time.timeScale = 0;
			image.sprite = imagePlay;
			isPause = true;

            somCamera.Pause();
            somPenguin.Pause();
            somShark.Pause();
        }else if (isPause)  {
			Time.timeScale = 1;
			image.sprite = imagePause;
			isPause = false;

            somCamera.UnPause();
            somPenguin.UnPause();
            somShark.UnPause();
        }
			
	}
}
