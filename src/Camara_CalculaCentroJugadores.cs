/*
 * Each frame, places this object at the midpoint of the two players and turns it to face player 2.
 * It also sends the SmoothFollow_cs on posicionVS a distance and height that grow with the
 * players' separation.
 */
using UnityEngine;

public class Camara_CalculaCentroJugadores : MonoBehaviour {

	public GameObject posicionVS;

	private float distanciaEntreJugadores;

	public Transform jugador1;
	public Transform jugador2;

	public Vector3 posicionFinal;
	public Vector3 rotacionFinal;

	public float nuevaAltura;
	float nuevaDistancia=1;
	
	public float maximaDistanciaEntreJugadores = 5.5f;

	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {

        distanciaEntreJugadores = Vector3.Distance(jugador1.position, jugador2.position);

        // With a 5.5 maximum, a 5.5 separation gives a height of 1.3 and a 2.75 separation gives
        // 0.65.
        nuevaAltura = distanciaEntreJugadores * 1.3f / maximaDistanciaEntreJugadores;

        // A separation of 3 gives a distance of 4.
        nuevaDistancia = 1f+(distanciaEntreJugadores*1.0f);

        posicionVS.GetComponent<SmoothFollow_cs>().NuevaPerspectiva(nuevaDistancia,nuevaAltura);

	    posicionFinal = new Vector3((jugador1.position.x + jugador2.position.x) / 2, 
											  (jugador1.position.y + jugador2.position.y) / 2, 
											  (jugador1.position.z + jugador2.position.z) / 2);
		transform.position = posicionFinal;
		transform.LookAt(jugador2, Vector3.up);
	}
}
