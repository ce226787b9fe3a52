/*
 * Moves the camera between eight numbered viewpoints, each a position transform paired with a look
 * target. ActivaCamara fills both arrays, hands three targets to the Camera_OrbitHelper on orbit,
 * switches the camera on and jumps to viewpoint 5. CambiarCamara picks the new index by step, by
 * number or from keys 3 and 4, and CambiaTargets records the old and new points. Update then lerps
 * position and look target between them over velocidad seconds, and at the end parents the camera
 * to the new position transform. Indices 5 to 7 set the orbit helper rotating around the matching
 * centre; any other index stops it.
 */
using UnityEngine;

public class Camara_ControlTransiciones : MonoBehaviour {

    public int ObjetivoActual = 0;

    /// <summary>
    /// Index shared by posiciones, targets and both cached arrays, so it must stay within 0 to
    /// posiciones.Length - 1.
    /// </summary>
    public int iPosCamara;


    
    private bool transicion=false;


   
    public float velocidad;
    
    public Transform posicionVS;
    public Transform centroVS;
    public Transform orbitPoint;
    /// <summary>
    /// Seconds elapsed in the current transition; dividing by velocidad gives the lerp fraction.
    /// </summary>
    private float porcentaje = 0;


    public Transform[] posiciones; // The various locations (empty objects with transforms) of the possible camera spots.
    public Transform[] targets; // Specific places on which the camera should be focused.
    public Transform posicionNueva;
    public Transform orbitTarget;

    public GameObject orbit;

    /// <summary>
    /// Cached world positions, refreshed every active frame by ActualizaReferenciaAPosiciones.
    /// </summary>
    private Vector3[] vposiciones;
    private Vector3[] vtargets;
    private Vector3 vtargetAnterior;
    private Vector3 vtargetNuevo;
    private Vector3 vposicionAnterior;
    private Vector3 vposicionNueva;
    /// <summary>
    /// Set to orbitTarget in Start; Update moves this transform and the camera LookAt's it every
    /// frame.
    /// </summary>
    private Transform lookTarget;
    private Transform lastTarget;

    public bool encenderCamara = false;

    public GameObject[] objetivo = new GameObject[3];



	// Use this for initialization
	void Start () {
	
        // Both caches are sized from posiciones.Length, the count the refresh loop walks; targets
        // must have at least that many entries.
        vposiciones = new Vector3[posiciones.Length];
        vtargets = new Vector3[posiciones.Length];

        ActualizaReferenciaAPosiciones();

        // Previous and new targets both start at viewpoint 0, so the first lerp has a defined
        // starting point.
        vtargetNuevo = vtargetAnterior = vtargets[0];
        lookTarget = orbitTarget;
	}

    void Update()
    {
        if (encenderCamara)
        {
            // Refreshing every frame lets viewpoints attached to moving objects be tracked,
            // including the destination of a transition already in progress.
            ActualizaReferenciaAPosiciones();

            if (transicion)
            {
                // porcentaje is the time since the transition began, so velocidad is its length
                // in seconds; it ends when porcentaje reaches velocidad.
                porcentaje += Time.deltaTime;
                if (porcentaje < velocidad)
                {
                    // With velocidad 2, after 0.5 s the fraction is 0.25, so the camera sits a
                    // quarter of the way along.
                    gameObject.transform.position =
                    Vector3.Lerp(vposicionAnterior, vposicionNueva, porcentaje / velocidad);
                    lookTarget.position = Vector3.Lerp(vtargetAnterior, vtargetNuevo, porcentaje / velocidad);
                }
                else
                {
                    // At the end, the camera snaps to the destination and is parented to that
                    // transform, so it follows it until the next change.
                    transicion = false;
                    gameObject.transform.position = vposicionNueva;
                    gameObject.transform.parent = posicionNueva;
                }
            }
            else//si no esta en transicion
            {
                // When idle, the look target stays on the current viewpoint's target.
                lookTarget.position = vtargets[iPosCamara];

            }
            gameObject.transform.LookAt(lookTarget, Vector3.up);

            if(Input.GetKeyDown(KeyCode.Alpha3))
            {
                CambiarCamara(false);
            }
            if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                CambiarCamara(true);
            }
        }
    }
		
    public void ActivaCamara(Transform pComboP1_A, Transform pComboP1_B, 
                             Transform pComboP2_A, Transform pComboP2_B,  
                             Transform tVs, 
                             Transform tComboP1_A, Transform tComboP1_B, 
                             Transform tComboP2_A, Transform tComboP2_B,
                            Transform tOrbitRing, Transform tOrbitP1, Transform tOrbitP2)
    {
        // There are always eight slots: 0 is the VS view and 1 to 4 are the combo views. Slots 5
        // to 7 share orbitPoint and differ only in their target and in which centre the orbit
        // helper circles.
        posiciones = new Transform[8];
        posiciones[0] = posicionVS;
        posiciones[1] = pComboP1_A;
        posiciones[2] = pComboP1_B;
        posiciones[3] = pComboP2_A;
        posiciones[4] = pComboP2_B;
        posiciones[5] = orbitPoint;
        posiciones[6] = orbitPoint;
        posiciones[7] = orbitPoint;
		
		targets = new Transform[8];

		// The tVs pose is copied into centroVS, so later movement of tVs is not followed.
		centroVS.position = tVs.position;
		centroVS.rotation = tVs.rotation;

		targets[0] = centroVS;
        targets[1] = tComboP1_A;
        targets[2] = tComboP1_B;
        targets[3] = tComboP2_A;
        targets[4] = tComboP2_B;
        targets[5] = tOrbitRing;
        targets[6] = tOrbitP1;
        targets[7] = tOrbitP2;

        // Orbit centres 0 to 2 are targets 5 to 7, the same mapping CambiarCamara's switch uses
        // (index 5 → centre 0).
        orbit.GetComponent<Camera_OrbitHelper>().centros[0] = targets[5];
        orbit.GetComponent<Camera_OrbitHelper>().centros[1] = targets[6];
        orbit.GetComponent<Camera_OrbitHelper>().centros[2] = targets[7];

        ActualizaReferenciaAPosiciones();
        encenderCamara = true;
        GetComponent<Camera>().enabled = true;

        // Activation always opens on the first orbit view.
        CambiarCamara(5);
    }

    private void ActualizaReferenciaAPosiciones ()
    {
        for(int i=0; i<posiciones.Length; i++)
        {
            vposiciones[i] = posiciones[i].transform.position;
            vtargets[i] = targets[i].transform.position;
        }

        // Keeps the transition destination in step with the current viewpoint's transform as it
        // moves.
        vposicionNueva = vposiciones[iPosCamara];
        vtargetNuevo = vtargets[iPosCamara];
    }

    public void CambiarCamara(bool siguiente)
    {
        if (siguiente)
        {
            // Wraps forward: with eight slots, 7 becomes 8 and then 0.
            iPosCamara = (++iPosCamara >= posiciones.Length) ? 0 : iPosCamara;
        }
        else
        {
            // Wraps backward: 0 becomes -1 and then 7.
            iPosCamara = (--iPosCamara < 0) ? posiciones.Length - 1 : iPosCamara;
        }

        // Each change restarts the timer, so a change made mid-transition starts a full new lerp.
        transicion = true;
        porcentaje = 0;

        switch (iPosCamara)
        {
            case 5:
                orbit.GetComponent<Camera_OrbitHelper>().activarRotacion(0);
                break;
            case 6:
                orbit.GetComponent<Camera_OrbitHelper>().activarRotacion(1);
                break;
            case 7: 
                orbit.GetComponent<Camera_OrbitHelper>().activarRotacion(2);
                break;
            default:
                orbit.GetComponent<Camera_OrbitHelper>().desactivarRotacion();
                break;
        }

        CambiaTargets();
    }

    /// <summary>
    /// pos is used as an array index without wrapping, so it must already be in range.
    /// </summary>
    public void CambiarCamara(int pos)
    {
        iPosCamara = pos;
        transicion = true;
        porcentaje = 0;

        switch (iPosCamara)
        {
            case 5:
                
                orbit.GetComponent<Camera_OrbitHelper>().activarRotacion(0);
                break;
            case 6:
                orbit.GetComponent<Camera_OrbitHelper>().activarRotacion(1);
                break;
            case 7:
                orbit.GetComponent<Camera_OrbitHelper>().activarRotacion(2);
                break;
            default:
                orbit.GetComponent<Camera_OrbitHelper>().desactivarRotacion();
                break;
        }

        CambiaTargets();
    }

    private void CambiaTargets()
    {
        // The previous destination becomes the new starting point for both the position and the
        // look-target lerp.
        vtargetAnterior = vtargetNuevo;
        vtargetNuevo = vtargets[iPosCamara];

        vposicionAnterior = vposicionNueva;
        vposicionNueva = vposiciones[iPosCamara];
        posicionNueva = posiciones[iPosCamara];

        // Unparenting keeps the world-space lerp from being offset by the old parent's movement.
        gameObject.transform.parent = null;
    }
}
