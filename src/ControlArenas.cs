/*
 * Holds the arena prefabs, together with spawn and boundary points. InstanciarEscenario replaces
 * any existing arena with a randomly chosen prefab at arenaSpawnPoint and parents it there.
 */
using UnityEngine;

public class ControlArenas : MonoBehaviour {

    public GameObject[] arenas;
    public GameObject arenaCreada;
    public Transform arenaSpawnPoint;
    public Transform centroArena;
    public Transform spawnPointPlayer1;
    public Transform spawnPointPlayer2;

	public Transform spawnCornerPointPlayer1;
	public Transform spawnCornerPointPlayer2;

	public Transform limiteInferiorDerecho;
	public Transform limiteSuperiorIzquierdo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public int ElegirEscenarioRandom()
    {
        // The integer Random.Range excludes its maximum, so three arenas yield 0, 1 or 2.
        return Random.Range(0, arenas.Length);
    }

    public void InstanciarEscenario()
    {
        // Destroying the previous arena first keeps just one arena in the scene.
        if (arenaCreada)
        {
            Destroy(arenaCreada);
        }
        arenaCreada = (GameObject)Instantiate(arenas[ElegirEscenarioRandom()],arenaSpawnPoint.position,Quaternion.identity);
        arenaCreada.transform.parent = arenaSpawnPoint;   
    }

    public void EliminarEscenario()
    {
        Destroy(arenaCreada);
    }
}
