using UnityEngine;
using UnityEngine.UI;

public class SistemaSom : MonoBehaviour
{
    static AudioSource audioCamera;
    static bool desativaSom;


    void Start()
    {
        audioCamera = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Applies the static flag every frame, so DesativarSom takes effect wherever this component
    /// exists.
    /// </summary>
    void Update()
    {

        if (desativaSom)
        {
            audioCamera.Pause();
        }
        else if (!desativaSom)
        {
            audioCamera.UnPause();
        }

    }

    public static void DesativarSom(bool desativar)
    {
        desativaSom = desativar;
    }

}
