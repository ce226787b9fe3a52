using UnityEngine;

/// <summary>
/// A fighter's guard, super punch and life; ColisionCuerpo reports the hits it takes.
/// </summary>
public class Control_Player : MonoBehaviour {

    public float fuerzaGolpe = 10f;
    public float vida = 100f;
    public bool defensa;
    public bool superGolpe;

    public bool EnSuperGolpe()
    {
        return superGolpe;
    }

    public void RompeDefensa()
    {
        defensa = false;
    }

    // zona: 1 cabeza, 2 torso; brazo: 1 izquierdo, 2 derecho. La defensa bloquea el golpe.
    public void OnGolpeEnter(int zona, int brazo, Vector3 posicion, float fuerza)
    {
        if (!defensa)
        {
            vida -= fuerza;
        }
        Debug.Log(name + (defensa ? " bloquea golpe" : " recibe golpe") + ": zona " + zona + ", brazo " + brazo + ", posicion " + posicion + ", fuerza " + fuerza + ", vida " + vida);
    }
}
