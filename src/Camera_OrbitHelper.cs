/*
 * Spins this object around one of three centre transforms at a rate set per centre. When the
 * selected centre changes, the object first jumps to a fixed offset from the new centre.
 * Camara_ControlTransiciones selects the centre with activarRotacion and stops the spin with
 * desactivarRotacion.
 */
using UnityEngine;

public class Camera_OrbitHelper : MonoBehaviour {

    public int objetivoActual = 0;
    private int objetivoAnterior = 0;
    /// <summary>
    /// For each centre, x and y are the offset from it and z is turns per second.
    /// </summary>
    public Vector3[] referenciaRotacion = {	new Vector3(3f,2,0.33f), //relacion con el centro, relacion con el centro,velocidad de rotacion
                                               new Vector3(0.5f,1.5f,0.33f),
                                               new Vector3(0.5f,1.5f,0.33f)};
    public Transform[] centros = new Transform[3];

    private bool rotar = true;

	void Start () {
        transform.position = new Vector3(referenciaRotacion[objetivoActual].x, referenciaRotacion[objetivoActual].y, 0);
	}
	
	// Update is called once per frame
	void Update () {
        if (rotar)
        {
            // A z of 0.33 turns 0.33 × 360 ≈ 119 degrees per second.
            transform.RotateAround(centros[objetivoActual].position, Vector3.up, referenciaRotacion[objetivoActual].z * 360 * Time.deltaTime);
            if (objetivoActual != objetivoAnterior)
            {
                transform.position = centros[objetivoActual].position + new Vector3(referenciaRotacion[objetivoActual].x, referenciaRotacion[objetivoActual].y, 0);
            }

            // This is only updated while rotating, so a centre chosen while stopped still triggers
            // the jump when rotation resumes.
            objetivoAnterior = objetivoActual;
        }
	}

    public void activarRotacion(int nuevoObjetivo)
    {
        objetivoActual = nuevoObjetivo;
        rotar = true;
    }
    public void desactivarRotacion()
    {
        rotar = false;
    }
}
