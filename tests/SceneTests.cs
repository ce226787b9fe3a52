using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void ArenaIsInstantiatedUnderTheSpawnPointReplacedAndEliminated()
    {
        GameObject spawn = Montaje.Objeto("Spawn", 0, -1, 0);
        GameObject arenaA = Montaje.Nuevo("ArenaA", 100, 0, 0);
        Montaje.Nuevo("Luces", 100, 5, 0).transform.parent = arenaA.transform;
        ControlArenas control = Montaje.Nuevo("Arenas", 0, 0, 0).AddComponent<ControlArenas>();
        control.arenas = new GameObject[] { arenaA, Montaje.Nuevo("ArenaB", 200, 0, 0) };
        control.arenaSpawnPoint = spawn.transform;
        control.InstanciarEscenario();
        GameObject primera = control.arenaCreada;
        Assert.Contains(primera.name, new[] { "ArenaA(Clone)", "ArenaB(Clone)" });
        Assert.Same(spawn.transform, primera.transform.parent);
        Montaje.Near(new Vector3(0, -1, 0), primera.transform.position);
        control.InstanciarEscenario();
        Assert.True(primera == null);
        Assert.True(control.arenaCreada != null);
        control.EliminarEscenario();
        Assert.True(control.arenaCreada == null);
        Assert.True(arenaA != null);
    }

    [Fact]
    public void EliminatingBeforeAnyArenaDoesNothing()
    {
        ControlArenas control = Montaje.Objeto("Arenas", 0, 0, 0).AddComponent<ControlArenas>();
        control.EliminarEscenario();
        Assert.True(control.arenaCreada == null);
    }

    [Fact]
    public void SpriteSheetSetsOffsetAndScaleForTheCurrentCell()
    {
        GameObject sprite = Montaje.Objeto("Sprite", 0, 0, 0);
        sprite.AddComponent<Renderer>().material = new Material("Hoja");
        AnimatedTextureExtendedUV anim = sprite.AddComponent<AnimatedTextureExtendedUV>();
        anim.rowNumber = 1;
        // At 2.15 s and 10 fps the cell is 21 % 4 = 1: the second column of the second row.
        Host.Frame(2.15f);
        Assert.Equal(new Vector2(0.25f, 0.5f), sprite.renderer.material.GetTextureOffset("_MainTex"));
        Assert.Equal(new Vector2(0.25f, 0.25f), sprite.renderer.material.GetTextureScale("_MainTex"));
    }

    [Fact]
    public void AdScreenSwapsTheCubeMaterialAndButtonsCallTheAdService()
    {
        GameObject cubo = Montaje.Objeto("Cubo", 0, 0, 0);
        cubo.AddComponent<Renderer>().material = new Material("Gris");
        CallAds ads = Montaje.Nuevo("Ads", 0, 0, 0).AddComponent<CallAds>();
        ads.cubo = cubo;
        ads.nuevoMaterial = new Material("Rojo");
        Host.Frame(0.1f);
        Assert.Same(ads.nuevoMaterial, cubo.renderer.material);
        Host.Click("Crear Banner 300x250 (Tablet) (ID Privitec)");
        Host.Frame(0.1f);
        Host.Click("Ocultar Banner");
        Host.Frame(0.1f);
        Assert.Equal(new[] { "[AdMobAndroid] banner created: IABBanner TopRight (YOUR_ADMOB_PUBLISHER_ID)", "[AdMobAndroid] banner hidden: IABBanner TopRight (YOUR_ADMOB_PUBLISHER_ID)" }, Host.logs);
    }
}
