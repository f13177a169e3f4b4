/*
 * Ice wall that moves toward world -z every frame through the shared base mover.
 */
using UnityEngine;

public class ParedeGeloMovimento : MovimentarObjeto
{
  
    void Update()
    {
        Mover();
    }
}
