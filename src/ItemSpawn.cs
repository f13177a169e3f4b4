/*
 * Spawns fish items in batches, each batch in one lane. A batch picks a lane x of -1, 0 or 1 and a
 * count from 8 to 14. It emits one item every tempoGerarItem seconds through InvokeRepeating, then
 * waits 10 to 14 seconds before the next batch. isGerandoItem stops FixedUpdate from starting a
 * new batch while one is running or cooling down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemSpawn : MonoBehaviour
{

    public GameObject prefabItemPeixe;

    private int qntItemSpawn;
    private int contItem;
    private int localSpawn;
    private bool isGerandoItem;
    
    private void FixedUpdate()
    {
        // Game over is checked only before a batch starts, so a batch already running keeps
        // spawning.
        if (GerenciarVariavel.isGameOver) {
            return;
        }

        if (!isGerandoItem) {

            isGerandoItem = true;
            InstanciarVariavel();
            // The interval is read once per batch, so a change to tempoGerarItem applies from the
            // next batch.
            InvokeRepeating("GerarPeixe",0,GerenciarVariavel.tempoGerarItem);
        } 
    }

    private void InstanciarVariavel()
    {
        contItem = 0;
        localSpawn = UnityEngine.Random.Range(-1,2);
        qntItemSpawn = UnityEngine.Random.Range(8,15);
    }

    private void GerarPeixe()
    {
        if (contItem < qntItemSpawn){

            // Items appear at a fixed z of 25 and height 0.8, in the lane chosen for the batch.
            Vector3 posicao = new Vector3(localSpawn, 0.8f, 25);
            GameObject itemPeixe = Instantiate(prefabItemPeixe, posicao, prefabItemPeixe.transform.rotation);
            itemPeixe.transform.parent = GameObject.Find("Itens").transform;
        
            contItem++;

        }else {
            // Stops the repeating GerarPeixe before the cooldown begins.
            CancelInvoke();
            StartCoroutine(ProximaGeracaoItem());
        }
    }

    IEnumerator ProximaGeracaoItem(){
        // The integer Range excludes its upper bound, so the wait is 10 to 14 whole seconds.
        int tempoEspera = UnityEngine.Random.Range(10,15);
        yield return new WaitForSeconds(tempoEspera);
        isGerandoItem = false;
    }
}
