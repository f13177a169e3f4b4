/*
 * Character-select screen. Each frame it reads the saved Recorde value and unlocks five characters
 * at 100, 200, 300, 400 and 500, labelling each Select or Blocked. Clicking an unlocked character
 * loads scene 2 and stores its skin number, 1 to 5, in SistemaDeSkin. The same saved value drives
 * the high-score display and is increased by Recorde.AtribuirFish.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SistemasSelecao : MonoBehaviour
{
    private int valorPeixes;
    private bool character1;
    private bool character2;
    private bool character3;
    private bool character4;
    private bool character5;
    public Text texto1;
    public Text texto2;
    public Text texto3;
    public Text texto4;
    public Text texto5;
    void Start()
    {

    }

    void Update()
    {
        // Read every frame, so the labels follow any change to the saved value without reloading
        // the scene.
        valorPeixes = PlayerPrefs.GetInt("Recorde");
        print(valorPeixes);

        // Each threshold is either met or not, so between the two calls every flag and label is
        // rewritten. With 250, characters 1 and 2 show Select and 3 to 5 show Blocked.
        DesbloqueioCharacter();
        BloqueiaCharacter();
    }

    public void DesbloqueioCharacter()
    {


        if (valorPeixes >= 100)
        {
            character1 = true;
            texto1.text = "Select";
        }

        if (valorPeixes >= 200)
        {
            character2 = true;
            texto2.text = "Select";
        }

        if (valorPeixes >= 300)
        {
            character3 = true;
            texto3.text = "Select";
        }

        if (valorPeixes >= 400)
        {
            character4 = true;
            texto4.text = "Select";
        }
        if (valorPeixes >= 500)
        {
            character5 = true;
            texto5.text = "Select";
        }

    }

    public void BloqueiaCharacter()
    {

        if (valorPeixes < 100)
        {
            character1 = false;
            texto1.text = "Blocked";
        }
        if (valorPeixes < 200)
        {
            character2 = false;
            texto2.text = "Blocked";
        }

        if (valorPeixes < 300)
        {
            character3 = false;
            texto3.text = "Blocked";
        }

        if (valorPeixes < 400)
        {
            character4 = false;
            texto4.text = "Blocked";
        }

        if (valorPeixes < 500)
        {
            character5 = false;
            texto5.text = "Blocked";
        }
    }

    public void ClickSelect1(){
        if(character1)
        {
            // LoadScene finishes on a later frame, so the skin set just after it is already stored
            // when the next scene's objects start.
            SceneManager.LoadScene(2);
            SistemaDeSkin.AtribuirSkin(1);
        }
    }

    public void ClickSelect2(){
        if(character2){
            SceneManager.LoadScene(2);
            SistemaDeSkin.AtribuirSkin(2);
        }
    }

    public void ClickSelect3()
    {
        if (character3)
        {
            SceneManager.LoadScene(2);
            SistemaDeSkin.AtribuirSkin(3);
        }
    }

    public void ClickSelect4()
    {
        if (character4)
        {
            SceneManager.LoadScene(2);
            SistemaDeSkin.AtribuirSkin(4);
        }
    }

    public void ClickSelect5()
    {
        if (character5)
        {
            SceneManager.LoadScene(2);
            SistemaDeSkin.AtribuirSkin(5);
        }
    }
}
