/*
 * Button handler that erases every saved PlayerPrefs key, including Recorde.
 */
using UnityEngine;

public class LimparDados : MonoBehaviour {

    void Start () {
		
	}
	
	void Update () {

	}

    public void LimpezaDosDados()
    {
        PlayerPrefs.DeleteAll();
    }
}
