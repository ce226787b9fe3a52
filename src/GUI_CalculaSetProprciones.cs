using UnityEngine;

/// <summary>
/// Each GUI event picks a screen-width band and copies that band's layout row into every listed
/// object's GUI_Textura_MantenProporcion, overwriting whatever those components held.
/// </summary>
public class GUI_CalculaSetProprciones : MonoBehaviour {
	
	/*Para definir las estructura y establecer las variables de cada una 
	Localizacion en la pantalla*/
	private struct locacion {
		/// <summary>
		/// True measures porcX from the left edge, false from the right, which is how the p2 bars
		/// mirror the p1 bars.
		/// </summary>
		public bool ltr;
		public bool pivotToBase;
		/// <summary>
		/// iWidth and iHeight only fix the aspect ratio; the drawn width is iPorcWidth times screen
		/// width, e.g. BTN A at 400 px wide gives 0.12 × 400 = 48 px wide and 48 px high.
		/// </summary>
		public int iWidth;
		public int iHeight;
		public float porcX;
		public float porcY;
		public float iPorcWidth;
		public locacion(bool ltr, bool pivotToBase, int iWidth, int iHeight, float porcX, float porcY, float iPorcWidth){
			this.ltr = ltr; this.pivotToBase = pivotToBase; this.iWidth = iWidth; this.iHeight = iHeight; this.porcX = porcX; this.porcY = porcY; this.iPorcWidth = iPorcWidth;
		}
	}
	
	public GameObject btnA;
	public GameObject btnB;
	public GameObject btnG;
	public GameObject btnPausa;
	public GameObject btnS;
	public GameObject btnX;
	public GameObject btnY;	
	
	public GameObject stick;
	public GameObject stickbase;
	
	public GameObject p1life;
	public GameObject p1pow1;
	public GameObject p1pow2;
	public GameObject p1pow3;
	
	public GameObject p2life;
	public GameObject p2pow1;
	public GameObject p2pow2;
	public GameObject p2pow3;
	
	int ancho;
	
	/*Colocar los valores de cada componente para cada una de las resoluciones*/
	locacion[,] posiciones = { 
		//Definicion para pantallas pequeñas (menos de 500 pixeles)
		{
			new locacion(false, false, 80, 80, 0.13f, 0.09f, 0.12f), //BTN A
			new locacion(false, false, 80, 80, 0.05f, 0.23f, 0.12f), //BTN B
			new locacion(true, false, 68, 70, 0.05f, 0.47f, 0.07f),	 //BTN G
			new locacion(true, false, 57, 57, 0.50f, 0.09f, 0.07f),	 //BTN Pausa
			new locacion(false, false, 68, 70, 0.05f, 0.47f, 0.07f), //BTN S
			new locacion(false, false, 80, 80, 0.21f, 0.23f, 0.12f), //BTN X
			new locacion(false, false, 80, 80, 0.13f, 0.36f, 0.12f), //BTN Y
			
			new locacion(true, false, 124, 124, 0.17f, 0.23f, 0.0015f), //Stick y 
			new locacion(true, false, 72, 71, 0.17f, 0.23f, 0.0008f),	//stickbase 
			
			
			new locacion(true, true, 21, 189, 0.020f, 0.55f, 0.016f),	//p1life
			new locacion(true, true, 12, 55, 0.033f, 0.55f, 0.01f),		//p1pow1
			new locacion(true, true, 12, 55, 0.033f, 0.61f, 0.01f),		//p1pow2
			new locacion(true, true, 12, 55, 0.033f, 0.67f, 0.01f),		//p1pow3
			
			new locacion(false, true, 21, 189, 0.020f, 0.55f, 0.016f),	//p2life
			new locacion(false, true, 12, 55, 0.033f, 0.55f, 0.01f),	//p2pow1
			new locacion(false, true, 12, 55, 0.033f, 0.61f, 0.01f),	//p2pow2
			new locacion(false, true, 12, 55, 0.033f, 0.67f, 0.01f),	//p2pow3	
		},
		//Definicion para pantallas medianas (entre 500 y 950 pixeles)
		{
			new locacion(false, false, 80, 80, 0.13f, 0.13f, 0.08f), //BTN A
			new locacion(false, false, 80, 80, 0.06f, 0.23f, 0.08f), //BTN B
			new locacion(true, false, 68, 70, 0.05f, 0.47f, 0.06f),	 //BTN G
			new locacion(true, false, 57, 57, 0.50f, 0.09f, 0.05f),	 //BTN Pausa
			new locacion(false, false, 68, 70, 0.05f, 0.47f, 0.06f), //BTN S
			new locacion(false, false, 80, 80, 0.2f, 0.23f, 0.08f), //BTN X
			new locacion(false, false, 80, 80, 0.13f, 0.32f, 0.08f), //BTN Y
			
			new locacion(true, false, 124, 124, 0.17f, 0.23f, 0.0015f), //Stick y 
			new locacion(true, false, 72, 71, 0.17f, 0.23f, 0.0008f),	//stickbase 
			
			new locacion(true, true, 21, 189, 0.020f, 0.55f, 0.016f),	//p1life
			new locacion(true, true, 12, 55, 0.033f, 0.55f, 0.01f),		//p1pow1
			new locacion(true, true, 12, 55, 0.033f, 0.61f, 0.01f),		//p1pow2
			new locacion(true, true, 12, 55, 0.033f, 0.67f, 0.01f),		//p1pow3
			
			new locacion(false, true, 21, 189, 0.020f, 0.55f, 0.016f),	//p2life
			new locacion(false, true, 12, 55, 0.033f, 0.55f, 0.01f),	//p2pow1
			new locacion(false, true, 12, 55, 0.033f, 0.61f, 0.01f),	//p2pow2
			new locacion(false, true, 12, 55, 0.033f, 0.67f, 0.01f),	//p2pow3	
		},
		//Definicion para pantallas grandes (mayor a 950 pixeles)
		{
			new locacion(false, false, 80, 80, 0.13f, 0.13f, 0.08f), //BTN A
			new locacion(false, false, 80, 80, 0.06f, 0.23f, 0.08f), //BTN B
			new locacion(true, false, 68, 70, 0.05f, 0.47f, 0.06f),	 //BTN G
			new locacion(true, false, 57, 57, 0.50f, 0.09f, 0.05f),	 //BTN Pausa
			new locacion(false, false, 68, 70, 0.05f, 0.47f, 0.06f), //BTN S
			new locacion(false, false, 80, 80, 0.2f, 0.23f, 0.08f), //BTN X
			new locacion(false, false, 80, 80, 0.13f, 0.32f, 0.08f), //BTN Y
			
			new locacion(true, false, 124, 124, 0.1f, 0.23f, 0.0015f), //Stick y 
			new locacion(true, false, 72, 71, 0.1f, 0.23f, 0.0008f),	//stickbase 
			
			new locacion(true, true, 21, 189, 0.020f, 0.55f, 0.016f),	//p1life
			new locacion(true, true, 12, 55, 0.033f, 0.55f, 0.01f),		//p1pow1
			new locacion(true, true, 12, 55, 0.033f, 0.61f, 0.01f),		//p1pow2
			new locacion(true, true, 12, 55, 0.033f, 0.67f, 0.01f),		//p1pow3
			
			new locacion(false, true, 21, 189, 0.020f, 0.55f, 0.016f),	//p2life
			new locacion(false, true, 12, 55, 0.033f, 0.55f, 0.01f),	//p2pow1
			new locacion(false, true, 12, 55, 0.033f, 0.61f, 0.01f),	//p2pow2
			new locacion(false, true, 12, 55, 0.033f, 0.67f, 0.01f),	//p2pow3	
		}
	};
	
	/// <summary>
	/// Runs on every GUI event, so the table values are reapplied constantly.
	/// </summary>
	void OnGUI(){
		calculaGUI();
	}
	
	public void calculaGUI() {
		/*Determinar resolucion actual*/
		int anchoActual = Screen.width;
		// Widths up to 499 use band 0, 500 to 949 use band 1, and 950 and up use band 2.
		int resolucionAct = anchoActual < 500 ? 0 : (anchoActual < 950 ? 1 : 2);
		
		
		/*Arreglo de todos los GameObject (ususamente botones) a editar sus variables 
		especiales de dimenciones: iWidth, iHeight, porcX, porcY, iPorcWidth*/
		GameObject[] objetos = {
			btnA, btnB, btnG, btnPausa, btnS, btnX, btnY,
			stick, stickbase,
			p1life, p1pow1, p1pow2, p1pow3,
			p2life, p2pow1, p2pow2, p2pow3
		};
		/*Ciclo para actualizar la informacion de dimenciones en el GUI a los valores 
		almacenados en el arreglo anterior*/
		for(int i=0; i<objetos.Length; i++){
			// Every listed field must be assigned and must carry this component, otherwise the
			// loop fails at that entry and later objects keep their old layout.
			GUI_Textura_MantenProporcion btn = 
				(GUI_Textura_MantenProporcion)objetos[i].GetComponent("GUI_Textura_MantenProporcion");
			// objetos[i] is paired with row i, so the object list and all three bands of 17 rows
			// must stay in the same order.
			locacion loc = posiciones[resolucionAct, i];
			btn.ltr = loc.ltr;
			// The table's pivotToBase feeds pivotInBase.
			btn.pivotInBase = loc.pivotToBase;
			btn.iWidth = loc.iWidth;
			btn.iHeight = loc.iHeight;
			btn.porcX = loc.porcX;
			btn.porcY = loc.porcY;
			btn.iPorcWidth = loc.iPorcWidth;
		}
	}
}
