/*
 * Maps button names to camera changes: X steps back, B steps forward, and Y jumps to viewpoint 0
 * on Camara_ControlTransiciones.
 */
using UnityEngine;

public class Player_Camera_PosicionesPorBoton : MonoBehaviour {
	
    public GameObject camera;


	void OnButtonDown (string boton) {
	    if(boton=="X")
        {
            camera.GetComponent<Camara_ControlTransiciones>().CambiarCamara(false);
        }
        if(boton=="Y")
        {
            camera.GetComponent<Camara_ControlTransiciones>().CambiarCamara(0);
        }
        if(boton=="B")
        {
            camera.GetComponent<Camara_ControlTransiciones>().CambiarCamara(true);
        }
    }
}
