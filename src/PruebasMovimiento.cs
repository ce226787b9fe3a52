/*
 * Drives one boxer from ComboSystem input. Each frame it mirrors the joystick direction for player
 * 2, feeds the direction and axes to the Animator, walks in local space, times dodges and punches
 * against Time.time, and turns toward the opponent. OnButtonDown starts a dodge (LB or RB) or a
 * punch (X, Y, B or A, giving golpe 1, 2, 3 or 4). A dodge blocks movement and a punch blocks
 * further punches until its end time passes. Punch lengths are fractions of the clip lengths read
 * in Start.
 */
using UnityEngine;

public class PruebasMovimiento : MonoBehaviour {

    public enum player { Jugador1, Jugador2  };
    public player posicionJugador;
    public GameObject contrincante;

    public float velocidadCaminado = 3f;
    /// <summary>
    /// +1 for player 1 and -1 for player 2; it flips both the animator axes and the walking
    /// direction.
    /// </summary>
    private int multiplicadorDireccion;
    public float velocidadDamp = 0.5f;
    private float velocidadDampV;
    public float velocidadRotacion = 1f;
    private float velocidadActual_Horizontal;
    private int direccion;

    public int layer_ParteSuperior;
    public int layer_ParteInferior;

    public bool puedeMoverse = true;

    public bool puedePegar = true;

    public Animator controlAnimator;
    public ComboSystem comboControl;

    public float duracionDeEvasion;
    /// <summary>
    /// Time.time at which the current dodge ends.
    /// </summary>
    private float tiempoDeEvasion;
    private bool dodge_Left;
    private bool dodge_Right;
    private bool dodging;

    public bool pegando;

    public AnimationClip ani_Golpe_X;
    public AnimationClip ani_Golpe_Y;
    public AnimationClip ani_Golpe_A;
    public AnimationClip ani_Golpe_B;

    public AnimationClip ani_Combo1;
    public AnimationClip ani_Combo2;
    public AnimationClip ani_Combo3;


    public float layer_ParteSuperior_Blend_Golpes = 1;
    public float layer_ParteInferior_Blend_Golpes = 0.3f;

    private float duracion_Golpe_X;
    private float duracion_Golpe_Y;
    private float duracion_Golpe_A;
    private float duracion_Golpe_B;

    private float duracion_Golpe_Combo1;
    private float duracion_Golpe_Combo2;
    private float duracion_Golpe_Combo3;

    /// <summary>
    /// Holds the golpe parameter for one extra Update after the button, so the animator sees it
    /// before it is reset to 0.
    /// </summary>
    private bool golpeDelay;

    /// <summary>
    /// Time.time at which the current punch ends.
    /// </summary>
    private float tiempoDeGolpe;

    // Use this for initialization
    void Start()
    {
        if (posicionJugador == player.Jugador1)
        {
            multiplicadorDireccion = 1;
        }
        else
        {
            multiplicadorDireccion = -1;
        }

        controlAnimator = gameObject.GetComponent<Animator>();

        controlAnimator.SetLayerWeight(layer_ParteSuperior, layer_ParteSuperior_Blend_Golpes);
        controlAnimator.SetLayerWeight(layer_ParteInferior, layer_ParteInferior_Blend_Golpes);

        controlAnimator.SetBool("puedePegar", puedePegar);
        duracion_Golpe_Combo1 = ani_Combo1.length;
        duracion_Golpe_Combo2 = ani_Combo2.length;
        duracion_Golpe_Combo3 = ani_Combo3.length;


        // An X clip of 1.2 s gives a 0.6 s punch lock; A uses 60% and B 80% of their clips.
        duracion_Golpe_X = ani_Golpe_X.length * 0.5f;
        duracion_Golpe_Y = ani_Golpe_Y.length * 0.5f;
        duracion_Golpe_A = ani_Golpe_A.length * 0.6f;
        duracion_Golpe_B = ani_Golpe_B.length * 0.8f;

    }

    // Update is called once per frame
    void Update()
    {

        direccion = comboControl.GetJoystickDirection();

        if (posicionJugador == player.Jugador2)
        {
            // Swaps codes 1–4 with 5–8 and leaves 0 unchanged, so for example 2 becomes 6.
            switch (direccion)
            {
                case 0: direccion = 0; break;
                case 1: direccion = 5; break;
                case 2: direccion = 6; break;
                case 3: direccion = 7; break;
                case 4: direccion = 8; break;
                case 5: direccion = 1; break;
                case 6: direccion = 2; break;
                case 7: direccion = 3; break;
                case 8: direccion = 4; break;
            }
        }

        if (dodging)
        {
            // The side flags are cleared on the first frame, while the animator bools stay set
            // until the dodge ends.
            if (dodge_Left || dodge_Right)
            {
                dodge_Left = false;
                dodge_Right = false;
            }
            // Once the end time passes, movement is allowed again and both dodge bools are
            // cleared.
            if (tiempoDeEvasion < Time.time)
            {
                dodging = false;
                puedeMoverse = true;
                controlAnimator.SetBool("dodgeL", false);
                controlAnimator.SetBool("dodgeR", false);
            }
        }

        //............movimiento
        if (puedeMoverse)
        {
            controlAnimator.SetInteger("direccion", direccion);

            controlAnimator.SetFloat("vertical", comboControl.GetAxis("Vertical") * (multiplicadorDireccion));
            controlAnimator.SetFloat("horizontal", comboControl.GetAxis("Horizontal") * (multiplicadorDireccion));

            // Player 1 with vertical 1, speed 3 and a 0.02 s frame moves -0.06 along local x.
            transform.Translate(new Vector3(comboControl.GetAxis("Vertical") * -1 * multiplicadorDireccion, 0, comboControl.GetAxis("Horizontal") * (multiplicadorDireccion)) * velocidadCaminado * Time.deltaTime, Space.Self);
        }
        if (pegando)
        {
            if (puedePegar)
            {
                // The first Update after a press only consumes golpeDelay; the second resets golpe
                // to 0 and blocks new punches.
                if (golpeDelay)
                {
                    golpeDelay = false;
                }
                else
                {
                    puedePegar = false;
                    controlAnimator.SetInteger("golpe", 0);
                }
            }
            // With the stick neutral the lower layer takes full weight; otherwise it uses the
            // blend weight, so the legs keep their walking animation.
            if (direccion == 0) { controlAnimator.SetLayerWeight(layer_ParteInferior, 1); } else { controlAnimator.SetLayerWeight(layer_ParteInferior, layer_ParteInferior_Blend_Golpes); }
            // When the punch time is over, punching is enabled again.
            if (tiempoDeGolpe < Time.time)
            {
                pegando = false;
                puedePegar = true;
            }
            // Pushed every punching frame so the animator tracks puedePegar.
            controlAnimator.SetBool("puedePegar", puedePegar);
        }

        //............rotacion
        if (puedeMoverse || pegando)
            gameObject.transform.rotation = (Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(contrincante.transform.position - transform.position, Vector3.up), velocidadRotacion * Time.deltaTime));

    }

    /// <summary>
    /// Within this class, only the end of a dodge sets puedeMoverse back to true.
    /// </summary>
    public void ApagarMovimiento()
    {
        puedeMoverse = false;
    }

    public void OnButtonDown(string buttonName)
    {
        switch(buttonName)
        {
            // A dodge needs movement allowed and no dodge running; starting one locks movement for
            // duracionDeEvasion seconds.
            case "LB":
                {if (puedeMoverse && !dodging)
                {
                    dodging = true;
                    puedeMoverse = false;
                    tiempoDeEvasion = Time.time + duracionDeEvasion;
                    dodge_Left = true;
                    controlAnimator.SetBool("dodgeL",dodge_Left);
                }break;}
            case "RB":
                {if (puedeMoverse && !dodging)
                {
                    dodging = true;
                    puedeMoverse = false;
                    tiempoDeEvasion = Time.time + duracionDeEvasion;
                    dodge_Right = true;
                    controlAnimator.SetBool("dodgeR", dodge_Right);
                }break;}
            // A punch needs puedePegar and no punch running, so only one punch runs at a time, and
            // walking does not block it.
            case "X":
                {if (puedePegar && !pegando)
                {
                    pegando = true;
                    golpeDelay = true;
                    tiempoDeGolpe = Time.time + duracion_Golpe_X;
                    controlAnimator.SetInteger("golpe", 1);
                }break;}
            case "Y":
                {if (puedePegar && !pegando)
                {
                    pegando = true;
                    golpeDelay = true;
                    tiempoDeGolpe = Time.time + duracion_Golpe_Y;
                    controlAnimator.SetInteger("golpe", 2);
                }break;}
            case "B":
                {if (puedePegar && !pegando)
                {
                    pegando = true;
                    golpeDelay = true;
                    tiempoDeGolpe = Time.time + duracion_Golpe_B;
                    controlAnimator.SetInteger("golpe", 3);
                }break;}
            case "A":
                {if (puedePegar && !pegando)
                {
                    pegando = true;
                    golpeDelay = true;
                    tiempoDeGolpe = Time.time + duracion_Golpe_A;
                    controlAnimator.SetInteger("golpe", 4);
                }break;}
        }
    }

}
