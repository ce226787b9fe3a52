/*
 * Holds a min and a max 2D pair, both starting at zero.
 */
using UnityEngine;
[RequireComponent(typeof(GUITexture))]

	public class Boundary
	{
		public Vector2 min = Vector2.zero;
		public Vector2 max = Vector2.zero;
	}
