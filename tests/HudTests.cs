using UnityEngine;
using Xunit;

public class HudTests
{
    GUI_Textura_MantenProporcion[] partes = new GUI_Textura_MantenProporcion[17];

    void Montar(int ancho)
    {
        Host.NewScene();
        Host.SetScreen(ancho, 480);
        GameObject[] o = Escena.Hud();
        for (int i = 0; i < 17; i++)
            partes[i] = o[i].GetComponent<GUI_Textura_MantenProporcion>();
        Host.Frame(0.1f);
    }

    [Fact]
    public void EachObjectGetsItsRowAndSetsItsPixelInset()
    {
        Montar(400);
        // BTN A: 0.12 of 400 wide, square, 0.13 from the right, centred on 0.09 of 480.
        Assert.Equal(new Rect(324, 43.2f - 24, 48, 48), partes[0].guiTexture.pixelInset);
        // p2pow3: 0.01 of 400 wide, 55/12 as high, 0.033 from the right, based on 0.67 of 480.
        Rect r = partes[16].guiTexture.pixelInset;
        Assert.Equal(400 * 0.967f - 2, r.x, 3);
        Assert.Equal(480 * 0.67f, r.y, 3);
        Assert.Equal(4 * 55 / 12f, r.height, 3);
    }

    [Theory]
    [InlineData(499, 0.12f, 0.17f)]
    [InlineData(500, 0.08f, 0.17f)]
    [InlineData(950, 0.08f, 0.1f)]
    public void ScreenWidthPicksTheBand(int ancho, float anchoBotonA, float xStick)
    {
        Montar(ancho);
        Assert.Equal(anchoBotonA, partes[0].iPorcWidth);
        Assert.Equal(xStick, partes[7].porcX);
    }
}
