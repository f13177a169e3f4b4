/*
 * Spawns ground prefabs at this object's x and z, parenting each under the object named Chao. The
 * coroutine waits GerenciarVariavel.tempoGerarChao and then starts itself again, so a changed
 * interval takes effect from the next wait. Once isGameOver is set, the next run spawns nothing
 * and the chain stops. TipoChao chooses which prefab to use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChaoSpawn : MonoBehaviour {

    public GameObject [] preFab;
    private Vector3 posicao;
    private int indexAnterior;
    

    void Start()
    {
        StartCoroutine(Instanciar());      
    }


    IEnumerator Instanciar()
    {
        if (!GerenciarVariavel.isGameOver)
        {
           
           int index = TipoChao();
           // The height comes from the prefab itself, so each ground type keeps its own y.
           posicao = new Vector3(transform.position.x, preFab[index].transform.position.y, transform.position.z);

           GameObject chao = Instantiate(preFab[index], posicao, preFab[index].transform.rotation);
           chao.transform.parent = GameObject.Find("Chao").transform;

            yield return new WaitForSeconds(GerenciarVariavel.tempoGerarChao);
            StartCoroutine(Instanciar());
        }
    }
   
    private int TipoChao()
    {
        // Range(0,15) yields 0 to 14. 0 maps to 2, or to 0 if the last pick was 2. 4 and 5 map to
        // 1, 6 and 7 to 3, and 8 and 9 to 4. 1 to 3 and 10 to 14 map to 0, so index 0 is the most
        // common pick.
        int index = UnityEngine.Random.Range(0,15);

        switch (index)
        {
            case 0:
            index = indexAnterior != 2 ? 2 : 0;                          
            break;
            case 4:
            case 5:
            index = 1;           
            break;
            case 6:
            case 7:
            index = 3;           
            break;
            case 8:
            case 9:
            index = 4;
            break;
            default:
            index = 0;
            break;
        }
        indexAnterior = index;
        return index;
    }
}
