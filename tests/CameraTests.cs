using UnityEngine;
using Xunit;

public class CameraTests
{
    static float Sin(float grados) { return (float)System.Math.Sin(grados * System.Math.PI / 180); }
    static float Cos(float grados) { return (float)System.Math.Cos(grados * System.Math.PI / 180); }

    [Fact]
    public void PivotSitsBetweenFightersAndSetsFollowDistanceAndHeight()
    {
        GameObject j1 = Escena.Objeto("Jugador1", 0, 0, 0);
        GameObject j2 = Escena.Nuevo("Jugador2", 3, 0, 0);
        SmoothFollow_cs sigue = Escena.Nuevo("PosicionVS", 0, 0, 0).AddComponent<SmoothFollow_cs>();
        Camara_CalculaCentroJugadores centro = Escena.Nuevo("Centro", 0, 0, 0).AddComponent<Camara_CalculaCentroJugadores>();
        centro.jugador1 = j1.transform;
        centro.jugador2 = j2.transform;
        centro.posicionVS = sigue.gameObject;
        Host.Frame(0.1f);
        Escena.Near(new Vector3(1.5f, 0, 0), centro.transform.position);
        Assert.Equal(90, centro.transform.eulerAngles.y, 2);
        Assert.Equal(4, sigue.distance, 4);
        Assert.Equal(3 * 1.3f / 5.5f, sigue.height, 4);
    }

    [Fact]
    public void FollowDampsYawAndHeightThenTakesNewDistance()
    {
        GameObject objetivo = Escena.Objeto("Objetivo", 0, 0, 0);
        objetivo.transform.rotation = Quaternion.Euler(0, 90, 0);
        SmoothFollow_cs sigue = Escena.Nuevo("Camara", 0, 0, 0).AddComponent<SmoothFollow_cs>();
        sigue.target = objetivo.transform;
        Host.Frame(0.1f);
        // 0.3 of the 90 degree turn and 0.2 of the 5 unit climb, 10 units behind.
        Escena.Near(new Vector3(-10 * Sin(27), 1, -10 * Cos(27)), sigue.transform.position);
        Assert.Equal(27, sigue.transform.eulerAngles.y, 2);
        sigue.NuevaDistancia(4);
        Host.Frame(0.1f);
        Assert.Equal(4, Vector3.Distance(new Vector3(0, sigue.transform.position.y, 0), sigue.transform.position), 3);
    }

    [Fact]
    public void OrbitTurnsAroundItsCentreAndSnapsToANewOne()
    {
        GameObject ring = Escena.Objeto("Ring", 0, 0, 0);
        GameObject p1 = Escena.Nuevo("P1", 10, 0, 0);
        Camera_OrbitHelper orbita = Escena.Nuevo("Orbita", 0, 0, 0).AddComponent<Camera_OrbitHelper>();
        orbita.centros = new Transform[] { ring.transform, p1.transform, p1.transform };
        Host.Frame(0.25f);
        // A quarter second at 0.33 turns a second is 29.7 degrees around the ring, from (3, 2, 0).
        Escena.Near(new Vector3(3 * Cos(29.7f), 2, -3 * Sin(29.7f)), orbita.transform.position);
        orbita.activarRotacion(1);
        Host.Frame(0.25f);
        Escena.Near(new Vector3(10.5f, 1.5f, 0.33f), orbita.transform.position);
        orbita.desactivarRotacion();
        Host.Frame(0.25f);
        Escena.Near(new Vector3(10.5f, 1.5f, 0.33f), orbita.transform.position);
    }
}
