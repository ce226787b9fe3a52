/*
 * A head or torso hitbox that reacts when a glove enters it. If the glove belongs to the other
 * player, it breaks this player's defence when the attacker is in a super hit. It then reports the
 * hit to this player's Control_Player with a zone code (1 head, 2 torso), an arm code (1 left, 2
 * right), the glove's position and the attacker's fuerzaGolpe.
 */
using UnityEngine;

public class ColisionCuerpo : MonoBehaviour {

    public enum ParteCuerpo { Cabeza, Torso }
    public GameObject listenerPlayer;
    public ParteCuerpo parteCuerpo;

	void OnTriggerEnter(Collider golpe)
    {
        if (golpe.CompareTag("Guantes"))
        {

			ColisionGuantes guante = golpe.gameObject.GetComponent<ColisionGuantes>();

            // Comparing owner instance IDs stops a player's own gloves from registering on their
            // own body.
            if (guante.listenerPlayer.GetInstanceID() != listenerPlayer.GetInstanceID())
            {

                // The defence break is applied before the hit is reported.
                if (guante.listenerPlayer.GetComponent<Control_Player>().EnSuperGolpe())
                    listenerPlayer.GetComponent<Control_Player>().RompeDefensa();


                if (parteCuerpo == ParteCuerpo.Cabeza)
                {

                    // For example, a right glove hitting the torso reports OnGolpeEnter(2, 2, …).
                    if (guante.brazo == ColisionGuantes.Brazo.Izquierdo)
                    {
                        listenerPlayer.GetComponent<Control_Player>().OnGolpeEnter(1, 1, golpe.transform.position, guante.listenerPlayer.GetComponent<Control_Player>().fuerzaGolpe);
                    }
                    else
                    {
                        listenerPlayer.GetComponent<Control_Player>().OnGolpeEnter(1, 2, golpe.transform.position, guante.listenerPlayer.GetComponent<Control_Player>().fuerzaGolpe);
                    }
                }
                else
                {
                    if (guante.brazo == ColisionGuantes.Brazo.Izquierdo)
                    {
                        listenerPlayer.GetComponent<Control_Player>().OnGolpeEnter(2, 1, golpe.transform.position, guante.listenerPlayer.GetComponent<Control_Player>().fuerzaGolpe);
                    }
                    else
                    {
                        listenerPlayer.GetComponent<Control_Player>().OnGolpeEnter(2, 2, golpe.transform.position, guante.listenerPlayer.GetComponent<Control_Player>().fuerzaGolpe);
                    }
                }

            }
        }
    }
}
