/*
 * Base mover: shifts the object along world -z by the shared game speed, scaled by frame time.
 */
using UnityEngine;

public class MovimentarObjeto : MonoBehaviour
{

    protected virtual void Mover()
    {
        transform.Translate(0, 0, -GerenciarVariavel.velocidadeJogo * Time.deltaTime, Space.World);
    }
}
