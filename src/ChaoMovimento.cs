/*
 * Ground piece that slides toward world -z every frame at the shared game speed through the base
 * mover.
 */
using UnityEngine;

public class ChaoMovimento : MovimentarObjeto {

   
    void Update()
    {
        Mover();
    }
}
