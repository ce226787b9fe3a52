/*
 * Objeto and Caja are the building blocks for every object here; Luchador and Hud build the larger
 * pieces and hand back arrays of parts that Main later moves or reads by index. Main wires every
 * object and cross-reference before the first frame runs. It then goes through numbered sections
 * that feed Host scripted touches, keys, buttons and axes, and it prints the results. The sections
 * share one scene and one clock, so each reads the state the earlier ones left, such as the camera
 * view after each key or the fighters after the stick input. Reordering them changes the output.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: builds the fight scene in code as a Unity scene would hold it, drives frames with
/// scripted input through the engine stand-in, and prints what the scripts did, section by section.
/// </summary>
public class Escena
{
    /// <summary>
    /// Sets the position first and attaches the parent after. Unity's transform.parent setter keeps
    /// the world position, so x, y and z are world coordinates, not offsets from padre. For that
    /// reason Luchador passes the fighter's own z to every part it builds.
    /// </summary>
    public static GameObject Objeto(string nombre, float x, float y, float z, GameObject padre)
    {
        GameObject go = new GameObject(nombre);
        go.transform.position = new Vector3(x, y, z);
        if (padre != null)
            go.transform.parent = padre.transform;
        return go;
    }

    /// <summary>
    /// Adds a cube collider of side lado on top of Objeto. Any tag other than "Untagged" makes the
    /// box a trigger, so the fighters' PuntoImpacto and Guantes boxes are triggers, while the two
    /// Tocable buttons in Main stay solid.
    /// </summary>
    public static GameObject Caja(string nombre, string tag, float x, float y, float z, float lado, GameObject padre)
    {
        GameObject go = Objeto(nombre, x, y, z, padre);
        go.tag = tag;
        BoxCollider caja = go.AddComponent<BoxCollider>();
        caja.size = new Vector3(lado, lado, lado);
        caja.isTrigger = tag != "Untagged";
        return go;
    }

    /// <summary>
    /// Prints a blank line before the heading, so each section's output stands apart from the one
    /// before.
    /// </summary>
    static void Seccion(string titulo)
    {
        Console.WriteLine();
        Console.WriteLine("== " + titulo + " ==");
    }

    /// <summary>
    /// Each step passes 0.05 to Host.Frame, and the printed timings count these steps as seconds:
    /// Frames(5) is reported as 0.25 s and Frames(10) as 0.5 s.
    /// </summary>
    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Host.Frame(0.05f);
    }

    /// <summary>
    /// Every call is one frame in which finger 0 is the only touch, at screen row 240 and the given
    /// x.
    /// </summary>
    static void Toque(TouchPhase fase, float x)
    {
        Host.SetTouches(new Touch(0, fase, new Vector2(x, 240)));
        Frames(1);
    }

    // A fighter with its animator, input, movement and life; partes gets its head, torso and left and right gloves.
    public static PruebasMovimiento Luchador(string nombre, float z, PruebasMovimiento.player lado, Transform[] partes)
    {
        // The fighter root has no parent and sits at x 0, y 0 and the given z.
        GameObject go = Objeto(nombre, 0, 0, z, null);
        go.AddComponent<Animator>();
        PruebasMovimiento m = go.AddComponent<PruebasMovimiento>();
        // Each fighter gets the ComboSystem on its own object, never the other fighter's.
        m.comboControl = go.AddComponent<ComboSystem>();
        m.posicionJugador = lado;
        m.duracionDeEvasion = 0.4f;
        m.layer_ParteInferior = 1;
        m.ani_Golpe_X = Clip(1.2f);
        m.ani_Golpe_Y = Clip(1.0f);
        m.ani_Golpe_A = Clip(1.0f);
        m.ani_Golpe_B = Clip(0.8f);
        // All three combo fields refer to one AnimationClip object of length 1.5, created once,
        // not three separate clips.
        m.ani_Combo1 = m.ani_Combo2 = m.ani_Combo3 = Clip(1.5f);
        go.AddComponent<Control_Player>();
        // Jugador1 gets 1, so its gloves go 0.4 toward +z; any other side gets -1, and its gloves
        // go toward -z. With Main's z values, Jugador1 at -1.5 has gloves at z -1.1, and Jugador2
        // at 1.5 has gloves at z 1.1, both between the fighters.
        float frente = lado == PruebasMovimiento.player.Jugador1 ? 1 : -1;
        // The head box has side 0.3 and sits at height 1.6. Its PuntoImpacto tag makes Caja turn
        // it into a trigger, and listenerPlayer ties it back to this fighter's root.
        ColisionCuerpo cabeza = Caja("Cabeza", "PuntoImpacto", 0, 1.6f, z, 0.3f, go).AddComponent<ColisionCuerpo>();
        cabeza.listenerPlayer = go;
        cabeza.parteCuerpo = ColisionCuerpo.ParteCuerpo.Cabeza;
        partes[0] = cabeza.transform;
        // The torso box has side 0.5 and sits at height 1.1, below the head, with the same tag and
        // listener.
        ColisionCuerpo torso = Caja("Torso", "PuntoImpacto", 0, 1.1f, z, 0.5f, go).AddComponent<ColisionCuerpo>();
        torso.listenerPlayer = go;
        torso.parteCuerpo = ColisionCuerpo.ParteCuerpo.Torso;
        partes[1] = torso.transform;
        // Pass i 0 builds the left glove at x -0.25 and pass 1 the right glove at x 0.25, both at
        // height 1.3 with side 0.15. They land in slots 2 and 3, which Main's hit table uses as
        // glove indices.
        for (int i = 0; i < 2; i++)
        {
            ColisionGuantes guante = Caja(i == 0 ? "GuanteIzquierdo" : "GuanteDerecho", "Guantes", i == 0 ? -0.25f : 0.25f, 1.3f, z + 0.4f * frente, 0.15f, go).AddComponent<ColisionGuantes>();
            guante.listenerPlayer = go;
            guante.brazo = i == 0 ? ColisionGuantes.Brazo.Izquierdo : ColisionGuantes.Brazo.Derecho;
            partes[2 + i] = guante.transform;
        }
        return m;
    }

    // The HUD layout table with its 17 textures, each named as the field that holds it.
    public static GameObject[] Hud()
    {
        // The layout script sits on the HUD root, and every texture object is made its child.
        GUI_CalculaSetProprciones hud = Objeto("HUD", 0, 0, 0, null).AddComponent<GUI_CalculaSetProprciones>();
        GameObject[] partes = new GameObject[17];
        // The order of nombres fixes the indices: 0 is btnA, 7 stick, 9 p1life and 13 p2life, the
        // four that section 14 prints. The field assignments below must follow the same order.
        string[] nombres = { "btnA", "btnB", "btnG", "btnPausa", "btnS", "btnX", "btnY", "stick", "stickbase", "p1life", "p1pow1", "p1pow2", "p1pow3", "p2life", "p2pow1", "p2pow2", "p2pow3" };
        for (int i = 0; i < 17; i++)
        {
            partes[i] = Objeto(nombres[i], 0, 0, 0, hud.gameObject);
            // Every part gets a GUITexture, whose pixelInset Main reads back, plus its own
            // GUI_Textura_MantenProporcion.
            partes[i].AddComponent<GUITexture>();
            partes[i].AddComponent<GUI_Textura_MantenProporcion>();
        }
        // Each field gets the object of the same name. A shifted index here would hand one
        // texture's object to another texture's field.
        hud.btnA = partes[0]; hud.btnB = partes[1]; hud.btnG = partes[2]; hud.btnPausa = partes[3]; hud.btnS = partes[4]; hud.btnX = partes[5]; hud.btnY = partes[6];
        hud.stick = partes[7]; hud.stickbase = partes[8];
        hud.p1life = partes[9]; hud.p1pow1 = partes[10]; hud.p1pow2 = partes[11]; hud.p1pow3 = partes[12];
        hud.p2life = partes[13]; hud.p2pow1 = partes[14]; hud.p2pow2 = partes[15]; hud.p2pow3 = partes[16];
        return partes;
    }

    /// <summary>
    /// Only the length is set, so the fighters' clips carry nothing but a duration.
    /// </summary>
    static AnimationClip Clip(float duracion)
    {
        AnimationClip clip = new AnimationClip();
        clip.length = duracion;
        return clip;
    }

    /// <summary>
    /// Always returns 0, whatever the sections print.
    /// </summary>
    public static int Main(string[] args)
    {
        Host.NewScene();

        // Fighters, three units apart, facing each other.
        Transform[] partes1 = new Transform[4];
        Transform[] partes2 = new Transform[4];
        PruebasMovimiento p1 = Luchador("Jugador1", -1.5f, PruebasMovimiento.player.Jugador1, partes1);
        PruebasMovimiento p2 = Luchador("Jugador2", 1.5f, PruebasMovimiento.player.Jugador2, partes2);
        // Only Jugador2 is turned, 180 degrees about y, so that it faces -z toward Jugador1.
        // Luchador has already placed its gloves on the -z side.
        p2.transform.rotation = Quaternion.Euler(0, 180, 0);
        // Each fighter names the other as contrincante, and both links exist before the first
        // frame.
        p1.contrincante = p2.gameObject;
        p2.contrincante = p1.gameObject;

        // Camera rig: the centre between the fighters, the VS follow spot, the orbit and the fight camera.
        GameObject ring = Objeto("CentroRing", 0, 1, 0, null);
        // The VS spot starts 2 up and 6 back in -z. It follows the CentroJugadores pivot, which
        // gets both fighter transforms and the VS spot object.
        SmoothFollow_cs vs = Objeto("PosicionVS", 0, 2, -6, null).AddComponent<SmoothFollow_cs>();
        Camara_CalculaCentroJugadores centro = Objeto("CentroJugadores", 0, 0, 0, null).AddComponent<Camara_CalculaCentroJugadores>();
        centro.jugador1 = p1.transform;
        centro.jugador2 = p2.transform;
        centro.posicionVS = vs.gameObject;
        vs.target = centro.transform;
        Camera_OrbitHelper orbita = Objeto("Orbita", 0, 0, 0, null).AddComponent<Camera_OrbitHelper>();
        // All three centres are the same CentroRing transform at (0, 1, 0), so whichever index
        // objetivoActual holds, section 9 prints CentroRing.
        orbita.centros = new Transform[] { ring.transform, ring.transform, ring.transform };
        GameObject camaraPelea = Objeto("CamaraPelea", 0, 3, -8, null);
        // The fight camera is created with its Camera disabled and with no parent. Sections 8 and
        // 10 read transform.parent.name, which needs the scripts to have given it a parent by
        // then.
        camaraPelea.AddComponent<Camera>().enabled = false;
        Camara_ControlTransiciones transiciones = camaraPelea.AddComponent<Camara_ControlTransiciones>();
        transiciones.posicionVS = vs.transform;
        transiciones.centroVS = Objeto("CentroVS", 0, 0, 0, null).transform;
        transiciones.orbitPoint = orbita.transform;
        transiciones.orbit = orbita.gameObject;
        transiciones.orbitTarget = Objeto("MiraCamara", 0, 0, 0, null).transform;
        transiciones.velocidad = 1;
        Transform[] combos = new Transform[4];
        // Four combo spots at height 1.5: i 0 and 1 belong to Jugador1 at z -3, and i 2 and 3 to
        // Jugador2 at z 3; A is at x -2 and B at x 2. For i = 3, the result is ComboP2_B at (2,
        // 1.5, 3) under Jugador2.
        for (int i = 0; i < 4; i++)
            combos[i] = Objeto("Combo" + (i < 2 ? "P1_" : "P2_") + (i % 2 == 0 ? "A" : "B"), i % 2 == 0 ? -2 : 2, 1.5f, i < 2 ? -3 : 3, i < 2 ? p1.gameObject : p2.gameObject).transform;
        // posiciones and targets are parallel arrays of eight. Index 0 is the VS spot, 1 to 4 are
        // the combo spots in the order P1_A, P1_B, P2_A, P2_B, and 5 to 7 are the orbit object.
        // Every target is the ring centre.
        transiciones.posiciones = new Transform[] { vs.transform, combos[0], combos[1], combos[2], combos[3], orbita.transform, orbita.transform, orbita.transform };
        transiciones.targets = new Transform[] { ring.transform, ring.transform, ring.transform, ring.transform, ring.transform, ring.transform, ring.transform, ring.transform };
        // Only Jugador1 gets the button-to-view script, pointed at the fight camera object;
        // section 10 presses its buttons.
        p1.gameObject.AddComponent<Player_Camera_PosicionesPorBoton>().camera = camaraPelea;

        // Arenas: two prefabs, spawned under the spawn point.
        ControlArenas arenas = Objeto("Arenas", 0, 0, 0, null).AddComponent<ControlArenas>();
        // Both arenas start far below the ring: the neon arena at y -50 with its Cuerdas child at
        // -49, the classic one at -60. The spawn point is at y -0.1.
        GameObject neon = Objeto("ArenaNeon", 0, -50, 0, null);
        Objeto("Cuerdas", 0, -49, 0, neon);
        arenas.arenas = new GameObject[] { neon, Objeto("ArenaClasica", 0, -60, 0, null) };
        arenas.arenaSpawnPoint = Objeto("SpawnArena", 0, -0.1f, 0, null).transform;

        // HUD: the layout table and the textures it sizes, the countdown and fight/KO holders.
        GameObject[] partes = Hud();
        Camera_GUI cuenta = Objeto("GUICamara", 0, 0, 0, null).AddComponent<Camera_GUI>();
        // The chained assignment stores each countdown number twice, in its own holder field and
        // in numeros. Index 0 holds the 3, down to index 2 for the 1. numeros must already exist
        // with three or more slots when AddComponent returns.
        cuenta._holder_number3 = cuenta.numeros[0] = Objeto("Numero3", 0, 0, 0, null);
        cuenta._holder_number2 = cuenta.numeros[1] = Objeto("Numero2", 0, 0, 0, null);
        cuenta._holder_number1 = cuenta.numeros[2] = Objeto("Numero1", 0, 0, 0, null);
        cuenta._holder_fight = Objeto("Fight", 0, 0, 0, null);
        cuenta._holder_ko = Objeto("KO", 0, 0, 0, null);

        // Touch camera, away from the ring, with two touchable objects in front of it.
        GameObject camaraTactil = Objeto("CamaraTactil", 100, 0, 0, null);
        // Tagged MainCamera. The fight camera's Camera component carries no tag.
        camaraTactil.tag = "MainCamera";
        camaraTactil.AddComponent<Camera>();
        CameraTo3D toques = camaraTactil.AddComponent<CameraTo3D>();
        toques.showTouchesInfo = true;
        toques.showGameInfo = true;
        AdministradorDeAcciones acciones = camaraTactil.AddComponent<AdministradorDeAcciones>();
        // Added but disabled, so section 1 exercises CameraTo3D alone; section 2 turns it on.
        acciones.enabled = false;
        // Untagged, so Caja leaves these one-unit boxes solid. Both sit 5 along z, one at the
        // camera's x of 100 and one 2 units beside it.
        Caja("Boton3D", "Untagged", 100, 0, 5, 1, null).AddComponent<Tocable>();
        Caja("Boton3DB", "Untagged", 102, 0, 5, 1, null).AddComponent<Tocable>();

        // Ad test screen, the peer-to-peer bridge and an animated sprite.
        GameObject cubo = Objeto("Cubo", 0, 0, 0, null);
        // The cube starts with the Gris material and CallAds is handed Rojo; section 5 prints the
        // cube's material name before any click.
        cubo.AddComponent<Renderer>().material = new Material("Gris");
        CallAds ads = Objeto("Anuncios", 0, 0, 0, null).AddComponent<CallAds>();
        ads.cubo = cubo;
        ads.nuevoMaterial = new Material("Rojo");
        GKExtension gk = Objeto("GameKit", 0, 0, 0, null).AddComponent<GKExtension>();
        GameObject sprite = Objeto("Sprite", 0, 0, 0, null);
        sprite.AddComponent<Renderer>().material = new Material("Hoja");
        sprite.AddComponent<AnimatedTextureExtendedUV>();

        Seccion("Start");
        // One frame with no input, so whatever the scripts print on their first frame appears
        // under Start, before any touch.
        Frames(1);

        Seccion("1. Touch to 3D (CameraTo3D)");
        Toque(TouchPhase.Began, 400);
        // The ray result is read right after the Began frame, from finger slot 0.
        Console.WriteLine("  ray hit at " + toques.getTouchesInfo_touchPosition3D(0) + ", distance " + toques.getTouchesInfo_distancia(0));
        // A Moved frame with no change in x comes first, then a real move to 566, a rest there,
        // and a move back before the finger lifts.
        Toque(TouchPhase.Moved, 400);
        Toque(TouchPhase.Moved, 566);
        Toque(TouchPhase.Stationary, 566);
        Toque(TouchPhase.Moved, 400);
        Toque(TouchPhase.Ended, 400);

        Seccion("2. Touch actions (AdministradorDeAcciones)");
        // Turned on only now, with 20 idle frames (1 s by the printed timings) before its first
        // touch.
        acciones.enabled = true;
        Frames(20);
        // One finger goes down, stays through Stationary and Moved frames at the same x, and
        // lifts. Then comes a quick down and up at the same spot.
        Toque(TouchPhase.Began, 400);
        Toque(TouchPhase.Stationary, 400);
        Toque(TouchPhase.Moved, 400);
        Toque(TouchPhase.Moved, 400);
        Toque(TouchPhase.Stationary, 400);
        Toque(TouchPhase.Ended, 400);
        Toque(TouchPhase.Began, 400);
        Toque(TouchPhase.Ended, 400);
        Frames(20);
        Console.WriteLine("  two fingers:");
        // Fingers 0 and 1 go down together on the same row, 166 pixels apart, and both lift one
        // frame later.
        Host.SetTouches(new Touch(0, TouchPhase.Began, new Vector2(400, 240)), new Touch(1, TouchPhase.Began, new Vector2(566, 240)));
        Frames(1);
        Host.SetTouches(new Touch(0, TouchPhase.Ended, new Vector2(400, 240)), new Touch(1, TouchPhase.Ended, new Vector2(566, 240)));
        Frames(1);

        Seccion("3. Debug overlay (CameraTo3D.OnGUI)");
        // ToArray gives a snapshot to loop over. The filter keeps labels whose text starts with
        // touchCount or FPS, plus any drawn at y 15.
        foreach (Host.DrawnLabel etiqueta in Host.labels.ToArray())
            if (etiqueta.text.StartsWith("touchCount") || etiqueta.text.StartsWith("FPS") || etiqueta.position.y == 15)
                Console.WriteLine("  " + etiqueta.text + "  [" + etiqueta.color + "]");
        // Time keeps advancing through these 20 frames, so the first time printed in section 4
        // includes them.
        Frames(20);

        Seccion("4. Sprite sheet (AnimatedTextureExtendedUV)");
        // The same Material object is read before and after three frames (0.15 s), so the two
        // lines show how offset and scale changed over that span.
        Material hoja = sprite.renderer.material;
        Console.WriteLine("  time " + Time.time.ToString("F2") + ": offset " + hoja.GetTextureOffset("_MainTex") + ", scale " + hoja.GetTextureScale("_MainTex"));
        Frames(3);
        Console.WriteLine("  time " + Time.time.ToString("F2") + ": offset " + hoja.GetTextureOffset("_MainTex") + ", scale " + hoja.GetTextureScale("_MainTex"));

        Seccion("5. Ad test screen (CallAds)");
        Console.WriteLine("  cube material: " + cubo.renderer.material.name);
        // Each label must match a button's text exactly, because a click is matched on the whole
        // string. The frame after each click lets the button see it.
        string[] botones = { "Crear Banner 320x50 (celular) (Init)", "Init (ID Privitec)", "Crear Banner 300x250 (Tablet) (Init)", "Ocultar Banner", "Mostrar Banner", "Actualizar Banner", "Destruir Banner", "Crear Banner 320x50 (celular) (ID demo)" };
        foreach (string boton in botones)
        {
            Console.WriteLine("  click \"" + boton + "\"");
            Host.Click(boton);
            Frames(1);
        }

        Seccion("6. Fight camera centre (Camara_CalculaCentroJugadores)");
        Console.WriteLine("  fighters at " + p1.transform.position + " and " + p2.transform.position);
        Console.WriteLine("  pivot at " + centro.transform.position + ", facing " + centro.transform.eulerAngles);
        Console.WriteLine("  follow distance " + vs.distance + ", height " + vs.height);

        Seccion("7. Follow camera (SmoothFollow_cs)");
        Console.WriteLine("  VS spot at " + vs.transform.position);
        // One frame runs between the call and the read, so the printed spot already includes the
        // pivot script's next update.
        vs.NuevaDistancia(8);
        Frames(1);
        Console.WriteLine("  NuevaDistancia(8): VS spot at " + vs.transform.position + " (Camara_CalculaCentroJugadores sets it back each frame)");

        Seccion("8. Camera views (Camara_ControlTransiciones)");
        // The twelve transforms, in order: the four combo spots, the CentroJugadores pivot,
        // Jugador1's head and torso, Jugador2's head and torso, the ring centre, and the two heads
        // again.
        transiciones.ActivaCamara(combos[0], combos[1], combos[2], combos[3], centro.transform,
            partes1[0], partes1[1], partes2[0], partes2[1], ring.transform, partes1[0], partes2[0]);
        // 25 frames, 1.25 s by the printed timings, run between each change and its readout here
        // and in section 10.
        Frames(25);
        Console.WriteLine("  ActivaCamara: view " + transiciones.iPosCamara + ", camera on " + camaraPelea.transform.parent.name + " at " + camaraPelea.transform.position + ", looking at " + transiciones.orbitTarget.position);
        // Keys 3 and 4 go in through Host.PressKey, each followed by 25 frames before the view
        // index and the camera's parent are printed.
        Host.PressKey(KeyCode.Alpha3);
        Frames(25);
        Console.WriteLine("  key 3: view " + transiciones.iPosCamara + ", camera on " + camaraPelea.transform.parent.name + " at " + camaraPelea.transform.position);
        Host.PressKey(KeyCode.Alpha4);
        Frames(25);
        Console.WriteLine("  key 4: view " + transiciones.iPosCamara + ", camera on " + camaraPelea.transform.parent.name);
        // true steps to the next view, and the orbit centre index is printed with it.
        transiciones.CambiarCamara(true);
        Frames(25);
        Console.WriteLine("  CambiarCamara(next): view " + transiciones.iPosCamara + ", orbit centre " + orbita.objetivoActual + ", camera on " + camaraPelea.transform.parent.name);

        Seccion("9. Orbit (Camera_OrbitHelper)");
        Console.WriteLine("  around " + orbita.centros[orbita.objetivoActual].name + ": " + orbita.transform.position);
        // Five frames make the 0.25 s in the printed label. The orbit position is read before and
        // after them.
        Frames(5);
        Console.WriteLine("  0.25 s later: " + orbita.transform.position + ", camera at " + camaraPelea.transform.position);

        Seccion("10. Camera view by button (Player_Camera_PosicionesPorBoton)");
        // Y, X and B are pressed in that order. Section 11 presses Y again, this time while the
        // fighter is punching.
        foreach (string boton in new string[] { "Y", "X", "B" })
        {
            Host.PressButton(boton);
            Frames(25);
            Console.WriteLine("  button " + boton + ": view " + transiciones.iPosCamara + ", camera on " + camaraPelea.transform.parent.name);
        }

        Seccion("11. Fighters (PruebasMovimiento, ComboSystem)");
        Animator anim1 = p1.GetComponent<Animator>();
        Animator anim2 = p2.GetComponent<Animator>();
        // The axis is global, so both fighters' scripts can read it. It is held for 4 frames (0.2
        // s), and the line prints both directions and positions.
        Host.SetAxis("Horizontal", 1);
        Frames(4);
        Console.WriteLine("  stick right: P1 direccion " + anim1.GetInteger("direccion") + " at " + p1.transform.position + "; P2 direccion " + anim2.GetInteger("direccion") + " at " + p2.transform.position);
        Host.SetAxis("Horizontal", 0);
        // The stick goes back to 0 before LB is pressed. The 10 frames after the first readout
        // (0.5 s) run past the 0.4 duracionDeEvasion set in Luchador.
        Host.PressButton("LB");
        Frames(1);
        Console.WriteLine("  LB: dodgeL " + anim1.GetBool("dodgeL") + ", puedeMoverse " + p1.puedeMoverse);
        Frames(10);
        Console.WriteLine("  0.5 s later: dodgeL " + anim1.GetBool("dodgeL") + ", puedeMoverse " + p1.puedeMoverse);
        // A starts a punch. Y comes one frame later, and 12 frames (0.6 s) pass before pegando and
        // puedePegar are read.
        Host.PressButton("A");
        Frames(1);
        Console.WriteLine("  A: golpe " + anim1.GetInteger("golpe") + ", pegando " + p1.pegando);
        Host.PressButton("Y");
        Frames(1);
        Console.WriteLine("  Y during the punch: golpe " + anim1.GetInteger("golpe") + " (locked)");
        Frames(12);
        Console.WriteLine("  0.6 s later: pegando " + p1.pegando + ", puedePegar " + p1.puedePegar);
        p1.ApagarMovimiento();
        Host.SetAxis("Horizontal", 1);
        // antes is taken after the axis is set but before any frame, so the printed distance
        // covers exactly the 4 frames with the stick held.
        Vector3 antes = p1.transform.position;
        Frames(4);
        Host.SetAxis("Horizontal", 0);
        Console.WriteLine("  ApagarMovimiento: P1 moved " + Vector3.Distance(antes, p1.transform.position) + " with the stick held");

        Seccion("12. Hits (ColisionGuantes, ColisionCuerpo, Control_Player)");
        Control_Player vida2 = p2.GetComponent<Control_Player>();
        // The punch animation carries a glove onto the other fighter, then back to the guard.
        int[,] golpes = { { 3, 0 }, { 2, 1 }, { 2, 1 }, { 3, 1 } };
        for (int i = 0; i < 4; i++)
        {
            // defensa is set before row 1 and superGolpe before row 2. Neither is cleared, so row
            // 0 is the only hit without them.
            if (i == 1)
                vida2.defensa = true;
            if (i == 2)
                p1.GetComponent<Control_Player>().superGolpe = true;
            Transform golpe = i < 3 ? partes1[golpes[i, 0]] : partes2[golpes[i, 0]];
            // The glove is moved onto the target for one frame and put back for one frame, so each
            // hit spans one frame of overlap followed by one frame apart.
            Vector3 guardia = golpe.position;
            golpe.position = partes2[golpes[i, 1]].position;
            Frames(1);
            golpe.position = guardia;
            Frames(1);
        }
        Console.WriteLine("  P2 life " + vida2.vida + ", guard " + vida2.defensa + " (the last glove was P2's own, on its torso)");

        Seccion("13. Arenas (ControlArenas)");
        for (int i = 0; i < 2; i++)
        {
            // anterior is taken before each call, so on the second pass the line reports whether
            // the first arena object still exists after a new one has been spawned.
            GameObject anterior = arenas.arenaCreada;
            arenas.InstanciarEscenario();
            Console.WriteLine("  InstanciarEscenario: " + arenas.arenaCreada.name + " under " + arenas.arenaCreada.transform.parent.name + " at " + arenas.arenaCreada.transform.position + (i > 0 ? ", previous one present " + (anterior != null) : ""));
        }
        arenas.EliminarEscenario();
        Console.WriteLine("  EliminarEscenario: arena present " + (arenas.arenaCreada != null));

        Seccion("14. HUD layout (GUI_CalculaSetProprciones, GUI_Textura_MantenProporcion)");
        Console.WriteLine("  screen " + Screen.width + " x " + Screen.height);
        // Indices 0, 7, 9 and 13 pick btnA, stick, p1life and p2life in Hud's order. No frame runs
        // here, so the insets are what earlier frames left.
        foreach (int i in new int[] { 0, 7, 9, 13 })
            Console.WriteLine("  " + partes[i].name + ": pixelInset " + partes[i].GetComponent<GUITexture>().pixelInset);

        Seccion("15. Countdown and fight/KO holders (Camera_GUI)");
        // RequireReceiver means the message must find a SetActiveComponentes method on the
        // GUICamara object. The sequence is true, then OcultaNumerosCuenta, then false.
        cuenta.gameObject.SendMessage("SetActiveComponentes", true, SendMessageOptions.RequireReceiver);
        cuenta.OcultaNumerosCuenta();
        Console.WriteLine("  numbers shown " + cuenta._holder_number3.activeSelf + ", fight shown " + cuenta._holder_fight.activeSelf);
        cuenta.gameObject.SendMessage("SetActiveComponentes", false, SendMessageOptions.RequireReceiver);
        Console.WriteLine("  SetActiveComponentes(false): fight shown " + cuenta._holder_fight.activeSelf + ", KO shown " + cuenta._holder_ko.activeSelf);

        Seccion("16. Peer-to-peer (GKExtension)");
        // Red.Probar prints Initialized and stops there when the bridge is not initialized.
        Red.Probar(gk);

        Seccion("17. Fuzzy logic (LogicaDifusa)");
        Console.WriteLine("  FuncionGrado(3, 2, 6) = " + LogicaDifusa.FuncionGrado(3, 2, 6));
        Console.WriteLine("  FuncionTriangulo(7.5, 0, 5, 10) = " + LogicaDifusa.FuncionTriangulo(7.5f, 0, 5, 10));
        Console.WriteLine("  FuncionTrapezoide(7, 0, 2, 6, 8) = " + LogicaDifusa.FuncionTrapezoide(7, 0, 2, 6, 8));
        Console.WriteLine("  OperadorAND(0.3, 0.8) = " + LogicaDifusa.OperadorAND(0.3f, 0.8f) + ", OperadorOR = " + LogicaDifusa.OperadorOR(0.3f, 0.8f) + ", OperadorNOT(0.3) = " + LogicaDifusa.OperadorNOT(0.3f));

        Seccion("18. PlayerPrefs arrays (PlayerPrefsX)");
        PlayerPrefsX.SetIntArray("puntajes", 120, 95, 300);
        PlayerPrefsX.SetVector3("posicion", new Vector3(1, 2, 3));
        Console.WriteLine("  puntajes: " + string.Join(", ", Array.ConvertAll(PlayerPrefsX.GetIntArray("puntajes"), Convert.ToString)));
        Console.WriteLine("  posicion: " + PlayerPrefsX.GetVector3("posicion"));
        // The second read for the missing key passes 7 and 3 and prints only the length of what
        // comes back.
        Console.WriteLine("  missing key: " + PlayerPrefsX.GetBoolArray("nada").Length + " values, with defaults: " + PlayerPrefsX.GetIntArray("nada", 7, 3).Length + " sevens");
        return 0;
    }
}
