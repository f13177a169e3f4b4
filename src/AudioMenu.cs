/*
 * Toggles a sound button: each press swaps the Image between the on and off sprites and passes
 * SistemaSom the state held before the press.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioMenu : MonoBehaviour
{
    private Image imagem;
    public Sprite audioOn;
    public Sprite audioOff;
    private bool isLigado;
    private int valorBool;

    // Start is called before the first frame update
    void Start()
    {
        imagem = GetComponent<Image>();
        isLigado = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   public void LigarEDesligarSom()
    {
        if (isLigado)
        {
            imagem.sprite = audioOff;
            // Called before the flag flips, so it gets true when sound is turned off and false
            // when turned on.
            SistemaSom.DesativarSom(isLigado);
            isLigado = false;
        }else if(!isLigado)
        {
            imagem.sprite = audioOn;
            SistemaSom.DesativarSom(isLigado);
            isLigado = true;
        }
    }
}
