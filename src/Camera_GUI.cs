using UnityEngine;

/// <summary>
/// Holds references to countdown and fight or KO objects, and shows or hides them.
/// </summary>
public class Camera_GUI : MonoBehaviour {

    public GameObject _holder_number3;
    public GameObject _holder_number2;
    public GameObject _holder_number1;

    public GameObject _holder_fight;
    public GameObject _holder_ko;

    public GameObject GUICamera;

    public GameObject[] numeros = new GameObject[3];

	// Use this for initialization
	void Start () {
	
	}

    void SetActiveComponentes(bool estado)
    {
        _holder_number3.SetActive(estado);
        _holder_number2.SetActive(estado);
        _holder_number1.SetActive(estado);
        _holder_fight.SetActive(estado);
        _holder_ko.SetActive(estado);
    }

    public void OcultaNumerosCuenta()
    {
        foreach (GameObject numero in numeros)
            numero.SetActive(false);
    }
}
