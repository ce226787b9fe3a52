using System.Linq;
using UnityEngine;
using Xunit;

public class TouchTests
{
    // Camera at the origin looking along +z on an 800 x 480 screen: the centre (400, 240) hits A,
    // (566, 240) hits B, the corner hits nothing.
    Tocable a, b;
    CameraTo3D camara;

    void Montar()
    {
        GameObject cam = Montaje.Objeto("Camara", 0, 0, 0);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        camara = cam.AddComponent<CameraTo3D>();
        a = Escena.Caja("A", "Untagged", 0, 0, 5, 1, null).AddComponent<Tocable>();
        b = Escena.Caja("B", "Untagged", 2, 0, 5, 1, null).AddComponent<Tocable>();
    }

    [Fact]
    public void TouchOnObjectSendsDownDragAndUp()
    {
        Montar();
        Montaje.Toque(0, TouchPhase.Began, 400, 240);
        Montaje.Near(new Vector3(0, 0, 4.5f), camara.getTouchesInfo_touchPosition3D(0));
        Assert.Same(a.gameObject, camara.getTouchesInfo_actualHitObject(0));
        Montaje.Toque(0, TouchPhase.Moved, 400, 240);
        Montaje.Toque(0, TouchPhase.Ended, 400, 240);
        Assert.Equal(new[] { "OnTouchDown 0", "OnTouchDrag 0", "OnTouchUp 0" }, a.mensajes);
        Assert.Empty(b.mensajes);
    }

    [Fact]
    public void FingerLeavingItsFirstObjectSendsExitOverEnter()
    {
        Montar();
        Montaje.Toque(0, TouchPhase.Began, 400, 240);
        Montaje.Toque(0, TouchPhase.Moved, 566, 240);
        Montaje.Toque(0, TouchPhase.Stationary, 566, 240);
        Montaje.Toque(0, TouchPhase.Moved, 400, 240);
        Montaje.Toque(0, TouchPhase.Moved, 0, 0);
        Assert.Equal(new[] { "OnTouchDown 0", "OnTouchExit 0", "OnTouchEnter 0", "OnTouchExit 0" }, a.mensajes);
        Assert.Equal(new[] { "OnTouchOver 0" }, b.mensajes);
    }

    [Fact]
    public void ActionsFollowTheFingerOnItsObject()
    {
        Montar();
        camara.gameObject.AddComponent<AdministradorDeAcciones>();
        Montaje.Toque(0, TouchPhase.Began, 400, 240);
        Montaje.Toque(0, TouchPhase.Stationary, 400, 240);
        Montaje.Toque(0, TouchPhase.Moved, 400, 240);
        Montaje.Toque(0, TouchPhase.Moved, 400, 240);
        Montaje.Toque(0, TouchPhase.Stationary, 400, 240);
        Montaje.Toque(0, TouchPhase.Ended, 400, 240);
        Montaje.Toque(0, TouchPhase.Began, 400, 240);
        Montaje.Toque(0, TouchPhase.Ended, 400, 240);
        Montaje.Toque(0, TouchPhase.Began, 566, 240);
        Assert.Equal(new[] { "OnCrossEnter 0", "OnTouchDown 0", "OnTouchHold 0", "OnTouchHoldEnded 0", "OnTouchMoved 0",
            "OnTouchIdle 0", "OnTouchUp 0", "OnTouchDownDouble 0", "OnTouchUpDouble 0", "OnCrossExit 0" }, a.mensajes);
        Assert.Equal(new[] { "OnCrossEnter 0", "OnTouchDown 0" }, b.mensajes);
    }

    [Fact]
    public void FingerReleasedAfterAnotherLiftsReachesItsObject()
    {
        Montar();
        camara.gameObject.AddComponent<AdministradorDeAcciones>();
        Host.SetTouches(new Touch(0, TouchPhase.Began, new Vector2(400, 240)), new Touch(2, TouchPhase.Began, new Vector2(566, 240)));
        Host.Frame(0.05f);
        Host.SetTouches(new Touch(0, TouchPhase.Ended, new Vector2(400, 240)), new Touch(2, TouchPhase.Stationary, new Vector2(566, 240)));
        Host.Frame(0.05f);
        Montaje.Toque(2, TouchPhase.Ended, 566, 240);
        Montaje.Frames(20, 0.05f);
        Assert.Equal(new[] { "OnCrossEnter 2", "OnTouchDown 2", "OnTouchHold 2", "OnTouchUp 2" }, b.mensajes);
    }

    [Fact]
    public void FingerSixIsReleasedOnce()
    {
        Montar();
        camara.gameObject.AddComponent<AdministradorDeAcciones>();
        Montaje.Toque(5, TouchPhase.Began, 400, 240);
        Montaje.Toque(5, TouchPhase.Ended, 400, 240);
        Montaje.Frames(3, 0.05f);
        Assert.Equal(new[] { "OnCrossEnter 5", "OnTouchDown 5", "OnTouchUp 5" }, a.mensajes);
    }

    [Fact]
    public void FingerKeepsItsSlotWhenAFingerListedBeforeItLifts()
    {
        Montar();
        Host.SetTouches(new Touch(3, TouchPhase.Began, new Vector2(566, 240)), new Touch(0, TouchPhase.Began, new Vector2(400, 240)));
        Host.Frame(0.05f);
        Host.SetTouches(new Touch(3, TouchPhase.Ended, new Vector2(566, 240)), new Touch(0, TouchPhase.Stationary, new Vector2(400, 240)));
        Host.Frame(0.05f);
        Montaje.Toque(0, TouchPhase.Stationary, 400, 240);
        Montaje.Toque(0, TouchPhase.Ended, 400, 240);
        Assert.Equal(new[] { "OnTouchDown 0", "OnTouchDrag 0", "OnTouchUp 0" }, a.mensajes.Distinct());
    }

    [Fact]
    public void SecondTouchAfterTheWindowIsASingleOne()
    {
        Montar();
        camara.gameObject.AddComponent<AdministradorDeAcciones>();
        Montaje.Toque(0, TouchPhase.Began, 400, 240);
        Montaje.Toque(0, TouchPhase.Ended, 400, 240);
        Montaje.Frames(20, 0.05f);
        Montaje.Toque(0, TouchPhase.Began, 400, 240);
        Montaje.Toque(0, TouchPhase.Ended, 400, 240);
        Assert.Equal(new[] { "OnCrossEnter 0", "OnTouchDown 0", "OnTouchUp 0", "OnCrossEnter 0", "OnTouchDown 0", "OnTouchUp 0" }, a.mensajes);
    }

    [Fact]
    public void OverlayShowsTouchSlotsAndFps()
    {
        Montar();
        camara.showTouchesInfo = true;
        camara.showGameInfo = true;
        Montaje.Toque(0, TouchPhase.Began, 400, 240);
        Assert.Equal(8, Host.labels.Count);
        Assert.StartsWith("touchCount: 1 deviceOrientation: Unknown touches: 1", Host.labels[0].text);
        Assert.StartsWith("Enabled (True) hitState: (True) firstHit: (True)", Host.labels[1].text);
        Assert.StartsWith("Enabled (False)", Host.labels[2].text);
        Assert.Equal("FPS: 20", Host.labels[6].text);
    }

    [Theory]
    [InlineData(0.2f, "FPS: 5.00 FPS", 1f, 0f)]
    [InlineData(0.05f, "FPS: 20.00 FPS", 1f, 0.92f)]
    [InlineData(0.02f, "FPS: 50.00 FPS", 0f, 1f)]
    public void FpsTextTakesTheColourOfItsBand(float dt, string texto, float rojo, float verde)
    {
        Montar();
        camara.showGameInfo = true;
        Montaje.Frames(30, dt);
        Assert.Equal(texto, Host.labels[1].text);
        Assert.Equal(rojo, Host.labels[1].color.r);
        Assert.Equal(verde, Host.labels[1].color.g);
    }
}
