/*
 * Each GUI pass sizes and places the GUITexture from screen fractions: width is iPorcWidth of
 * screen width, height keeps the iWidth:iHeight ratio, and the rect is horizontally centered on
 * the point.
 */
using UnityEngine;

public class GUI_Textura_MantenProporcion : MonoBehaviour {
	
	public bool ltr = true;
	public bool pivotInBase;
	
	public int iWidth;
	public int iHeight;
	
	public float porcX;
	public float porcY;
	public float iPorcWidth;
	
	float PIX, PIY, PIWidth, PIHeight;
	
	float yFactor;
	float scrnWidth, scrnHeight;

	void Start () {
		scrnWidth = Screen.width;
		scrnHeight = Screen.height;
		
		
	}

	void OnGUI(){
		PIWidth = scrnWidth * iPorcWidth;
		// A zero iWidth gives zero height instead of dividing by zero.
		PIHeight = iWidth != 0 ? PIWidth * iHeight / iWidth : 0;
		
		PIY = scrnHeight * porcY;
		PIX = ltr ? scrnWidth * porcX : scrnWidth * (1-porcX);
		
		// With pivotInBase the bottom edge sits at PIY; otherwise the rect is vertically centered
		// there.
		yFactor = pivotInBase ? 0 : PIHeight / 2;
		guiTexture.pixelInset = new Rect(
			PIX - PIWidth / 2,
			PIY - yFactor,
			PIWidth,
			PIHeight
		);
		
	}
}
