/*
 * Picks a sprite-sheet cell from elapsed time times fps, wrapped by totalCells, and sets the main
 * texture's scale to one cell and its offset to that cell, shifted by colNumber and rowNumber.
 */
using UnityEngine;

public class AnimatedTextureExtendedUV : MonoBehaviour {
	public int rowNumber, colNumber, colCount = 4, rowCount = 4, totalCells = 4, fps = 10;
	private Vector2 offset;
	void Update() {
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells, fps);
	}

	void SetSpriteAnimation (int colCount ,int rowCount ,int rowNumber ,int colNumber,int totalCells,int fps){
		int index = (int)(Time.time * fps);
		index = index % totalCells;
	 
	    Vector2 size = new Vector2 (1.0f / colCount, 1.0f / rowCount);
		 
	    int uIndex = index % colCount;
	    int vIndex = (index / colCount);
		
		float offsetx = (uIndex + colNumber)* size.x;
		// Rows count down from the top: with rowCount 4, size.y is 0.25, so vIndex 1 gives 0.75 -
		// 0.25 = 0.5.
		float offsety = (1.0f - size.y) - (vIndex + rowNumber)* size.y;
		Vector2 offset = new Vector2(offsetx, offsety);
	 	
	    renderer.material.SetTextureOffset ("_MainTex", offset);
	    renderer.material.SetTextureScale  ("_MainTex", size);

	}
}
