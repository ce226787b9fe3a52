using UnityEngine;
using Xunit;

// The scene is one per process, as in Unity: tests run one at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Montaje
{
    public static GameObject Objeto(string nombre, float x, float y, float z)
    {
        Host.NewScene();
        return Nuevo(nombre, x, y, z);
    }

    public static GameObject Nuevo(string nombre, float x, float y, float z)
    {
        return Escena.Objeto(nombre, x, y, z, null);
    }

    public static void Frames(int n, float dt)
    {
        for (int i = 0; i < n; i++)
            Host.Frame(dt);
    }

    public static void Toque(int dedo, TouchPhase fase, float x, float y)
    {
        Host.SetTouches(new Touch(dedo, fase, new Vector2(x, y)));
        Host.Frame(0.05f);
    }

    // The example's two fighters, five units apart and facing each other; partes get their head,
    // torso and left and right gloves.
    public static PruebasMovimiento[] Pelea(Transform[] partes1, Transform[] partes2)
    {
        Host.NewScene();
        PruebasMovimiento p1 = Escena.Luchador("P1", 0, PruebasMovimiento.player.Jugador1, partes1);
        PruebasMovimiento p2 = Escena.Luchador("P2", 5, PruebasMovimiento.player.Jugador2, partes2);
        p2.transform.rotation = Quaternion.Euler(0, 180, 0);
        p1.contrincante = p2.gameObject;
        p2.contrincante = p1.gameObject;
        return new PruebasMovimiento[] { p1, p2 };
    }

    public static void Near(Vector3 esperado, Vector3 real)
    {
        Assert.True(Vector3.Distance(esperado, real) < 0.01f, "expected " + esperado + ", got " + real);
    }
}
