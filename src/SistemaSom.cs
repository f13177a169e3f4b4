/*
 * Pauses this object's AudioSource whenever the static desativaSom flag, set through DesativarSom,
 * is on. It checks every frame, so a change takes effect on the next frame without a reference to
 * this component.
 */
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

    void Update()
    {

        if (desativaSom)
        {
            audioCamera.Pause();
        }
        else if (!desativaSom && !SistemaPause.isPause)
        {
            // A paused game keeps its music paused until SistemaPause resumes it.
            audioCamera.UnPause();
        }

    }

    public static void DesativarSom(bool desativar)
    {
        desativaSom = desativar;
    }

}
