/*
 * Trigger volume that recycles or removes whatever enters it. Objects on layer 15 move to the
 * object tagged Direita, objects on layer 16 move to the one tagged Esquerda, and anything else is
 * destroyed.
 */
using UnityEngine;

public class DestruirObject : MonoBehaviour
{

    // atributo de colisão que serão associados aos Game Objects
    private GameObject espalnerDireita;
    private GameObject espalnerEsquerda;

    void Start()
    {
        // The tagged objects are looked up only once, so they must exist when this starts.
        espalnerDireita = GameObject.FindGameObjectWithTag("Direita");
        espalnerEsquerda = GameObject.FindGameObjectWithTag("Esquerda");

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 15)
        {
            other.transform.position = espalnerDireita.transform.position;
        }
        else if (other.gameObject.layer == 16)
        {
            other.transform.position = espalnerEsquerda.transform.position;
        }
        else
        {
            Destroy(other.gameObject);
        }
    }
}
