/*
 * Collectible that moves with the world and destroys itself while it overlaps any collider tagged
 * Obstaculo.
 */
using UnityEngine;

public class ItemMovimento : MovimentarObjeto
{


    void Update()
    {
        Mover();
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Obstaculo"))
        {
            Destroy(this.gameObject);
        }
    }
}
