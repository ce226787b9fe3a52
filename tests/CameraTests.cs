/*
 * Exercises the camera scripts through the stub host: each test builds objects with Montaje,
 * advances time with Host.Frame or Montaje.Frames, feeds keys or buttons through Host, and checks
 * transforms and fields. The first three tests build their own small scenes. The transition and
 * button tests share Montar, which keeps the controller, orbit helper and view points in instance
 * fields, and LlegaA, which runs past the transition and checks where the camera ended. Xunit
 * makes a new CameraTests for each test, so those fields never carry over between tests.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
    static float Sin(float grados) { return (float)System.Math.Sin(grados * System.Math.PI / 180); }
    static float Cos(float grados) { return (float)System.Math.Cos(grados * System.Math.PI / 180); }

    [Fact]
    public void PivotSitsBetweenFightersAndSetsFollowDistanceAndHeight()
    {
        GameObject j1 = Montaje.Objeto("Jugador1", 0, 0, 0);
        GameObject j2 = Montaje.Nuevo("Jugador2", 3, 0, 0);
        SmoothFollow_cs sigue = Montaje.Nuevo("PosicionVS", 0, 0, 0).AddComponent<SmoothFollow_cs>();
        Camara_CalculaCentroJugadores centro = Montaje.Nuevo("Centro", 0, 0, 0).AddComponent<Camara_CalculaCentroJugadores>();
        centro.jugador1 = j1.transform;
        centro.jugador2 = j2.transform;
        centro.posicionVS = sigue.gameObject;
        Host.Frame(0.1f);
        // The fighters are at x 0 and 3, so the pivot is expected midway at 1.5, with a follow
        // distance of 4 and a follow height of 3 * 1.3 / 5.5, about 0.709.
        Montaje.Near(new Vector3(1.5f, 0, 0), centro.transform.position);
        Assert.Equal(90, centro.transform.eulerAngles.y, 2);
        Assert.Equal(4, sigue.distance, 4);
        Assert.Equal(3 * 1.3f / 5.5f, sigue.height, 4);
    }

    [Fact]
    public void FollowDampsYawAndHeightThenTakesNewDistance()
    {
        GameObject objetivo = Montaje.Objeto("Objetivo", 0, 0, 0);
        objetivo.transform.rotation = Quaternion.Euler(0, 90, 0);
        SmoothFollow_cs sigue = Montaje.Nuevo("Camara", 0, 0, 0).AddComponent<SmoothFollow_cs>();
        sigue.target = objetivo.transform;
        Host.Frame(0.1f);
        // 0.3 of the 90 degree turn and 0.2 of the 5 unit climb, 10 units behind.
        Montaje.Near(new Vector3(-10 * Sin(27), 1, -10 * Cos(27)), sigue.transform.position);
        Assert.Equal(27, sigue.transform.eulerAngles.y, 2);
        sigue.NuevaDistancia(4);
        Host.Frame(0.1f);
        // Distance is measured from the vertical line through the target at the origin, so the
        // climb does not count; one frame after NuevaDistancia(4) it is expected to be 4.
        Assert.Equal(4, Vector3.Distance(new Vector3(0, sigue.transform.position.y, 0), sigue.transform.position), 3);
    }

    [Fact]
    public void OrbitTurnsAroundItsCentreAndSnapsToANewOne()
    {
        GameObject ring = Montaje.Objeto("Ring", 0, 0, 0);
        GameObject p1 = Montaje.Nuevo("P1", 10, 0, 0);
        Camera_OrbitHelper orbita = Montaje.Nuevo("Orbita", 0, 0, 0).AddComponent<Camera_OrbitHelper>();
        orbita.centros = new Transform[] { ring.transform, p1.transform, p1.transform };
        Host.Frame(0.25f);
        // A quarter second at 0.33 turns a second is 29.7 degrees around the ring, from (3, 2, 0).
        Montaje.Near(new Vector3(3 * Cos(29.7f), 2, -3 * Sin(29.7f)), orbita.transform.position);
        orbita.activarRotacion(1);
        Host.Frame(0.25f);
        // After activarRotacion(1) the helper is expected at (10.5, 1.5, 0), offset (0.5, 1.5, 0)
        // from P1 at x 10; after desactivarRotacion it should stay there.
        Montaje.Near(new Vector3(10.5f, 1.5f, 0), orbita.transform.position);
        orbita.desactivarRotacion();
        Host.Frame(0.25f);
        Montaje.Near(new Vector3(10.5f, 1.5f, 0), orbita.transform.position);
    }

    Camara_ControlTransiciones camara;
    Camera_OrbitHelper orbita;
    Transform[] vistas;

    static Transform Punto(string nombre, float x, float y, float z)
    {
        return Montaje.Nuevo(nombre, x, y, z).transform;
    }

    // Views 0 to 4 (VS and four combo spots) and the orbit point for 5 to 7, each with its target.
    void Montar()
    {
        Host.NewScene();
        orbita = Montaje.Nuevo("Orbita", 0, 0, 0).AddComponent<Camera_OrbitHelper>();
        Transform ring = Punto("Ring", 0, 1, 0);
        orbita.centros = new Transform[] { ring, ring, ring };
        vistas = new Transform[] { Punto("VS", 0, 2, -6), Punto("P1A", -3, 1, -2), Punto("P1B", -3, 1, 2), Punto("P2A", 3, 1, -2), Punto("P2B", 3, 1, 2), orbita.transform };
        GameObject cam = Montaje.Nuevo("Camara", 0, 5, -10);
        cam.AddComponent<Camera>();
        camara = cam.AddComponent<Camara_ControlTransiciones>();
        camara.posicionVS = vistas[0];
        camara.centroVS = Punto("CentroVS", 0, 0, 0);
        camara.orbitPoint = orbita.transform;
        camara.orbit = orbita.gameObject;
        camara.orbitTarget = Punto("Mira", 0, 0, 0);
        camara.velocidad = 1;
        // Indices 5 to 7 all use the orbit helper's transform, so LlegaA tells them apart by where
        // orbitTarget ends up.
        camara.posiciones = new Transform[] { vistas[0], vistas[1], vistas[2], vistas[3], vistas[4], vistas[5], vistas[5], vistas[5] };
        camara.targets = new Transform[] { ring, ring, ring, ring, ring, ring, ring, ring };
        Host.Frame(0.25f);
        camara.ActivaCamara(vistas[1], vistas[2], vistas[3], vistas[4], Punto("Vs", 0, 1, 0),
            Punto("T1A", 0, 1, 0), Punto("T1B", 0, 1, 0), Punto("T2A", 0, 1, 0), Punto("T2B", 0, 1, 0),
            ring, Punto("OrbitP1", -2, 1, 0), Punto("OrbitP2", 2, 1, 0));
    }

    // The transition takes a second at velocidad 1; then the camera rides on the view, looking at its target.
    void LlegaA(Transform vista, Vector3 objetivo)
    {
        // Six frames of 0.25 s give 1.5 s, half a second more than the transition needs at
        // velocidad 1.
        Montaje.Frames(6, 0.25f);
        Assert.Same(vista, camara.transform.parent);
        Montaje.Near(vista.position, camara.transform.position);
        Montaje.Near(objetivo, camara.orbitTarget.position);
    }

    [Fact]
    public void ViewsChangeByCallAndKeysAndTheCameraParentsToEach()
    {
        Montar();
        // Right after ActivaCamara the camera is expected on the orbit view, aimed at the ring's
        // point (0, 1, 0).
        LlegaA(vistas[5], new Vector3(0, 1, 0));
        Host.PressKey(KeyCode.Alpha4);
        // Key 4 keeps the orbit view but moves the target to OrbitP1 at (-2, 1, 0), reported as
        // objetivoActual 1.
        LlegaA(vistas[5], new Vector3(-2, 1, 0));
        Assert.Equal(1, orbita.objetivoActual);
        // Key 3 is pressed twice with a frame between, and the camera is expected to finish on P2B
        // at (3, 1, 2).
        Host.PressKey(KeyCode.Alpha3);
        Host.Frame(0.25f);
        Host.PressKey(KeyCode.Alpha3);
        LlegaA(vistas[4], new Vector3(0, 1, 0));
        // Looking from P2B toward the ring gives (0, 1, 0) - (3, 1, 2) = (-3, 0, -2) as the
        // expected forward direction.
        Montaje.Near(Quaternion.LookRotation(new Vector3(-3, 0, -2), Vector3.up) * Vector3.forward, camara.transform.rotation * Vector3.forward);
    }

    [Fact]
    public void TransitionLastsVelocidadSeconds()
    {
        Montar();
        // At velocidad 0.5, three frames of 0.125 s make 0.375 s and leave the camera unparented;
        // the fourth frame reaches 0.5 s and parents it to the orbit view.
        camara.velocidad = 0.5f;
        Montaje.Frames(3, 0.125f);
        Assert.Null(camara.transform.parent);
        Host.Frame(0.125f);
        Assert.Same(vistas[5], camara.transform.parent);
    }

    [Fact]
    public void ButtonsStepBackForwardAndToTheVsView()
    {
        Montar();
        GameObject mando = Montaje.Nuevo("Mando", 0, 0, 0);
        mando.AddComponent<ComboSystem>();
        // The button component drives the camera object; X is expected to pick the orbit view with
        // OrbitP2 at (2, 1, 0) as target.
        mando.AddComponent<Player_Camera_PosicionesPorBoton>().camera = camara.gameObject;
        Host.PressButton("Y");
        LlegaA(vistas[0], new Vector3(0, 1, 0));
        Host.PressButton("X");
        LlegaA(vistas[5], new Vector3(2, 1, 0));
        Assert.Equal(2, orbita.objetivoActual);
        Host.PressButton("B");
        LlegaA(vistas[0], new Vector3(0, 1, 0));
    }

    [Fact]
    public void CountdownAndFightHoldersShowAndHide()
    {
        Camera_GUI gui = Montaje.Objeto("GUICamara", 0, 0, 0).AddComponent<Camera_GUI>();
        // Each chained assignment stores the same GameObject in a holder field and in numeros, so
        // both names see one activeSelf.
        gui._holder_number3 = gui.numeros[0] = Montaje.Nuevo("3", 0, 0, 0);
        gui._holder_number2 = gui.numeros[1] = Montaje.Nuevo("2", 0, 0, 0);
        gui._holder_number1 = gui.numeros[2] = Montaje.Nuevo("1", 0, 0, 0);
        gui._holder_fight = Montaje.Nuevo("Fight", 0, 0, 0);
        gui._holder_ko = Montaje.Nuevo("KO", 0, 0, 0);
        gui.gameObject.SendMessage("SetActiveComponentes", false, SendMessageOptions.RequireReceiver);
        Assert.False(gui._holder_fight.activeSelf || gui._holder_ko.activeSelf || gui._holder_number1.activeSelf);
        gui.gameObject.SendMessage("SetActiveComponentes", true, SendMessageOptions.RequireReceiver);
        Assert.True(gui._holder_fight.activeSelf && gui._holder_ko.activeSelf && gui._holder_number3.activeSelf);
        // OcultaNumerosCuenta is expected to hide only the three numbers and leave the fight
        // holder shown.
        gui.OcultaNumerosCuenta();
        Assert.False(gui.numeros[0].activeSelf || gui.numeros[1].activeSelf || gui.numeros[2].activeSelf);
        Assert.True(gui._holder_fight.activeSelf);
    }
}
