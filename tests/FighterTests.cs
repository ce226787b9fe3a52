/*
 * Drives the fighters built by Montaje.Pelea with fake stick axes and buttons through Host, then
 * reads their Animator parameters and positions after fixed 0.1 second frames.
 */
using UnityEngine;
using Xunit;

public class FighterTests
{
    static PruebasMovimiento[] Pelea()
    {
        return Montaje.Pelea(new Transform[4], new Transform[4]);
    }

    [Fact]
    public void StickWalksBothFightersMirroredForPlayerTwo()
    {
        PruebasMovimiento[] p = Pelea();
        Host.SetAxis("Horizontal", 1);
        Host.Frame(0.1f);
        Assert.Equal(3, p[0].controlAnimator.GetInteger("direccion"));
        Assert.Equal(7, p[1].controlAnimator.GetInteger("direccion"));
        Assert.Equal(-1, p[1].controlAnimator.GetFloat("horizontal"));
        // One 0.1 s frame at full stick is expected to move each fighter 0.3 along z.
        Montaje.Near(new Vector3(0, 0, 0.3f), p[0].transform.position);
        Montaje.Near(new Vector3(0, 0, 5.3f), p[1].transform.position);
    }

    /// <summary>
    /// A stick at (0.1, 0.1) falls in the dead zone and gives 0, while (0.7, 0.7) and its mirror
    /// (-0.7, 0.7) land in sectors 2 and 8.
    /// </summary>
    [Theory]
    [InlineData(0.1f, 0.1f, 0)]
    [InlineData(0.7f, 0.7f, 2)]
    [InlineData(-0.7f, 0.7f, 8)]
    public void StickDirectionHasADeadZoneAndEightSectors(float h, float v, int direccion)
    {
        PruebasMovimiento[] p = Pelea();
        Host.SetAxis("Horizontal", h);
        Host.SetAxis("Vertical", v);
        Host.Frame(0.1f);
        Assert.Equal(direccion, p[0].controlAnimator.GetInteger("direccion"));
    }

    [Fact]
    public void DodgeLocksMovementAndPunchLocksPunchesForTheirTimes()
    {
        PruebasMovimiento p1 = Pelea()[0];
        Animator anim = p1.GetComponent<Animator>();
        Host.PressButton("LB");
        Host.Frame(0.1f);
        Assert.True(anim.GetBool("dodgeL"));
        Host.SetAxis("Horizontal", 1);
        Host.Frame(0.1f);
        // The stick is held at 1, yet the fighter is expected to stay at the origin while the
        // dodge lasts; five frames later dodgeL has cleared and it walks.
        Montaje.Near(Vector3.zero, p1.transform.position);
        Montaje.Frames(5, 0.1f);
        Assert.False(anim.GetBool("dodgeL"));
        Assert.True(p1.transform.position.z > 0);

        Host.PressButton("X");
        Host.Frame(0.1f);
        Assert.Equal(1, anim.GetInteger("golpe"));
        Host.Frame(0.1f);
        // Y pressed 0.1 s after the X punch is expected to be refused, with golpe at 0 and
        // puedePegar false; four frames later Y gives golpe 2.
        Host.PressButton("Y");
        Host.Frame(0.1f);
        Assert.Equal(0, anim.GetInteger("golpe"));
        Assert.False(anim.GetBool("puedePegar"));
        Montaje.Frames(4, 0.1f);
        Host.PressButton("Y");
        Host.Frame(0.1f);
        Assert.Equal(2, anim.GetInteger("golpe"));
    }

    [Fact]
    public void ApagarMovimientoStopsTheFighter()
    {
        PruebasMovimiento p1 = Pelea()[0];
        Host.Frame(0.1f);
        p1.ApagarMovimiento();
        Host.SetAxis("Horizontal", 1);
        Montaje.Frames(3, 0.1f);
        Montaje.Near(Vector3.zero, p1.transform.position);
    }
}
