/*
 * Tints this object's material by a static skin number set through AtribuirSkin, reapplying it
 * every frame. Values 1 to 5 select azul, amarelo, rosa, Color.black and verde. Any other value,
 * including the default 0, leaves the material unchanged. Because the number is static, it
 * survives scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class SistemaDeSkin : MonoBehaviour
{

    public Color azul;
    public Color rosa;
    public Color amarelo;
    public Color verde;
    public Renderer rend;
    static int valorComparacaoSkin;

    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        
        if (valorComparacaoSkin == 1){
            rend.material.color = azul;
        }
        if (valorComparacaoSkin == 2){
            rend.material.color = amarelo;
        }
        if (valorComparacaoSkin == 3){
            rend.material.color = rosa;
        }
        if (valorComparacaoSkin == 4){
            rend.material.color = Color.black;
        }
        if (valorComparacaoSkin == 5){
            rend.material.color = verde;
        }
    }

    public static void AtribuirSkin(int atribuir)
    {
        valorComparacaoSkin = atribuir;
    }

}
