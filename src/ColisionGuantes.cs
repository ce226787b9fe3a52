/*
 * Tags a glove with its owning player and its arm; ColisionCuerpo reads both when the glove enters
 * a body hitbox.
 */
using UnityEngine;

public class ColisionGuantes : MonoBehaviour
{
    public enum Brazo { Izquierdo, Derecho }
    public GameObject listenerPlayer;
    public Brazo brazo;

	void OnTriggerEnter(Collider cuerpo)
    {
        if (cuerpo.CompareTag("PuntoImpacto"))
        {
            if(cuerpo.GetComponent<ColisionCuerpo>().listenerPlayer.GetInstanceID() != listenerPlayer.GetInstanceID())
            {
            }
        }
    }
}
