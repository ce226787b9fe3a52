using UnityEngine;
using Xunit;

public class HitTests
{
    Control_Player atacante, defensor;
    GameObject guanteIzquierdo, guanteDerecho, guantePropio;

    GameObject Parte(string nombre, string tag, float y, float z)
    {
        GameObject go = Montaje.Nuevo(nombre, 0, y, z);
        go.tag = tag;
        Montaje.Caja(go, true).size = new Vector3(0.4f, 0.4f, 0.4f);
        return go;
    }

    GameObject Guante(Control_Player duenio, ColisionGuantes.Brazo brazo)
    {
        ColisionGuantes g = Parte("Guante", "Guantes", 0, 2).AddComponent<ColisionGuantes>();
        g.listenerPlayer = duenio.gameObject;
        g.brazo = brazo;
        return g.gameObject;
    }

    void Cuerpo(string nombre, ColisionCuerpo.ParteCuerpo parte, float y)
    {
        ColisionCuerpo c = Parte(nombre, "PuntoImpacto", y, 5).AddComponent<ColisionCuerpo>();
        c.listenerPlayer = defensor.gameObject;
        c.parteCuerpo = parte;
    }

    void Montar()
    {
        atacante = Montaje.Objeto("Atacante", 0, 0, 0).AddComponent<Control_Player>();
        defensor = Montaje.Nuevo("Defensor", 0, 0, 5).AddComponent<Control_Player>();
        Cuerpo("Cabeza", ColisionCuerpo.ParteCuerpo.Cabeza, 2);
        Cuerpo("Torso", ColisionCuerpo.ParteCuerpo.Torso, 1);
        guanteIzquierdo = Guante(atacante, ColisionGuantes.Brazo.Izquierdo);
        guanteDerecho = Guante(atacante, ColisionGuantes.Brazo.Derecho);
        guantePropio = Guante(defensor, ColisionGuantes.Brazo.Derecho);
        Host.Frame(0.1f);
    }

    void Golpe(GameObject guante, float y)
    {
        guante.transform.position = new Vector3(0, y, 5);
        Host.Frame(0.1f);
        guante.transform.position = new Vector3(0, 0, 2);
        Host.Frame(0.1f);
    }

    [Fact]
    public void GloveOnTheOtherFighterReportsZoneArmAndForce()
    {
        Montar();
        Golpe(guanteDerecho, 2);
        Assert.Equal(90, defensor.vida);
        Assert.Contains("Defensor recibe golpe: zona 1, brazo 2, posicion (0.00, 2.00, 5.00), fuerza 10, vida 90", Host.logs);
        Golpe(guanteIzquierdo, 1);
        Assert.Equal(80, defensor.vida);
        Assert.Contains(Host.logs, l => l.StartsWith("Defensor recibe golpe: zona 2, brazo 1"));
    }

    [Fact]
    public void GuardBlocksUnlessSuperPunchAndOwnGlovesNeverCount()
    {
        Montar();
        defensor.defensa = true;
        Golpe(guanteDerecho, 2);
        Assert.Equal(100, defensor.vida);
        atacante.superGolpe = true;
        Golpe(guanteDerecho, 2);
        Assert.False(defensor.defensa);
        Assert.Equal(90, defensor.vida);
        Golpe(guantePropio, 2);
        Assert.Equal(90, defensor.vida);
    }
}
