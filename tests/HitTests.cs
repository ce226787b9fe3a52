using UnityEngine;
using Xunit;

public class HitTests
{
    Control_Player atacante, defensor;
    Transform[] partesAtacante = new Transform[4], partesDefensor = new Transform[4];

    void Montar()
    {
        PruebasMovimiento[] p = Montaje.Pelea(partesAtacante, partesDefensor);
        atacante = p[0].GetComponent<Control_Player>();
        defensor = p[1].GetComponent<Control_Player>();
        Host.Frame(0.1f);
    }

    // Carries the glove onto a body part for a frame, then back.
    void Golpe(Transform guante, Transform parte)
    {
        Vector3 guardia = guante.position;
        guante.position = parte.position;
        Host.Frame(0.1f);
        guante.position = guardia;
        Host.Frame(0.1f);
    }

    [Fact]
    public void GloveOnTheOtherFighterReportsZoneArmAndForce()
    {
        Montar();
        Golpe(partesAtacante[3], partesDefensor[0]);
        Assert.Equal(90, defensor.vida);
        Assert.Contains("P2 recibe golpe: zona 1, brazo 2, posicion (0.00, 1.60, 5.00), fuerza 10, vida 90", Host.logs);
        Golpe(partesAtacante[2], partesDefensor[1]);
        Assert.Equal(80, defensor.vida);
        Assert.Contains(Host.logs, l => l.StartsWith("P2 recibe golpe: zona 2, brazo 1"));
    }

    [Fact]
    public void GuardBlocksUnlessSuperPunchAndOwnGlovesNeverCount()
    {
        Montar();
        defensor.defensa = true;
        Golpe(partesAtacante[3], partesDefensor[0]);
        Assert.Equal(100, defensor.vida);
        atacante.superGolpe = true;
        Golpe(partesAtacante[3], partesDefensor[0]);
        Assert.False(defensor.defensa);
        Assert.Equal(90, defensor.vida);
        Golpe(partesDefensor[3], partesDefensor[1]);
        Assert.Equal(90, defensor.vida);
    }
}
