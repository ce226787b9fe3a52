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
        GameObject go = new GameObject(nombre);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    public static BoxCollider Caja(GameObject go, bool trigger)
    {
        BoxCollider caja = go.AddComponent<BoxCollider>();
        caja.isTrigger = trigger;
        return caja;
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

    public static void Near(Vector3 esperado, Vector3 real)
    {
        Assert.True(Vector3.Distance(esperado, real) < 0.01f, "expected " + esperado + ", got " + real);
    }
}
