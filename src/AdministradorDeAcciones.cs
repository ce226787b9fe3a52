using UnityEngine;

/*
Description: Script que administra las posibles acciones sobre un Objeto presente en la escena, Existen 8 acciones las cuales son:
OnCrossEnter: El Objeto fue seleccionado haciendo la entrada o cruce sobre el mismo mediante un toque en la pantalla del aparato
OnCrossExit: apartir de haber seleccionado un GameObject se hace una salida o un cruce, similar a la entrada pero durante el toque del aparato se hace la salida del Objeto
OnTouchDown: el usuario hace contacto directo con el Objeto, manteniendo el contacto o el toque en la pantalla, como si estuviera presionando el Objeto.
OnTouchDownDouble: es cuando un Objeto ha sido atendido por un doble toque ,no supone un dedo dentro del Objeto y un dedo fuera del mismo.
OnTouchUp: es el movimiento de cuando se suelta el dedo o la mano para dejar de seleccionar un objeto
OnTouchUpDouble: es el resultateante del dereche con dos manos o dos dedos con el mismo GameObject, suponiendo una doble selecccion
OnTouchHold: un solo dedo hace que el objeto se eleve y se dirija a la posicion proxima del dedo del usuario, sin separar el dedo choca con la pantalla del aparato
OnTouchHoldEnded: cuando se mueve el dedo despues de haber aplicado la accion OnTouchHold
OnTouchMoved: cuando se mueve el dedo abarcando una distancia determinada en la pantalla, suponiendo un leve movimiento con el dedo y el aparato.
*/
public class AdministradorDeAcciones : MonoBehaviour{
	
		/// <summary>
		/// Upper bound of the finger loop in Update.
		/// </summary>
		private int TouchesCount;
		private Camera sourceCamera;					//Referencia de la camara de juego
		private CameraTo3D CameraManager;				//Referencia de la clase:CameraTo3D
		
		/// <summary>
		/// Per-finger state, indexed like the CameraTo3D touch slots (six entries).
		/// </summary>
		public struct ActionInfo						//Estructura de la accion apartir de los dedos:
		{							
			public bool OnFirstPosition;			//Detecta que se ha presionado en la pantalla del aparato
			public bool HitOnce;
			public float LastHitTime;				//Todos los tiempos que lleva la aplicacion en ejecutar
			public int lastInstanceID;
			public GameObject lastInstance;
			public int mainObjectID;
			public bool isHitObject;
			public bool isOnDoubleTouch;
		}
		//Informacion de accion para 6 dedos
		private ActionInfo[] ActionsInfos = new ActionInfo[6];
		/// <summary>
		/// Seconds. A Began at t = 2.5 after a first hit at t = 2.0 is within 2.0 + 0.7 and counts
		/// as a double. One at t = 2.8 is not.
		/// </summary>
		private float doubleTouchTolerance = 0.7f;//Depende de la manera en que el usuario hace contacto con la pantalla del aparato
		
		private void Start()						//Funcion de inicializacion
		{
			// Needs an object tagged MainCamera that carries both Camera and CameraTo3D, otherwise
			// these lookups fail.
			sourceCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
			CameraManager = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraTo3D>();
			// Stops CameraTo3D sending its own touch messages, so objects do not get OnTouchDown
			// and OnTouchUp from both scripts.
			CameraManager.enableMessagesSending(false);
			
			//Inicializar La estructura de accion guarda la posicion del tiempo actual para todos los dedos
			for(int i=0;i<ActionsInfos.Length;i++){
				ActionsInfos[i].LastHitTime = 0;
			}
			TouchesCount = ActionsInfos.Length - 1;
		}
		
		private void Update()						//Funcion de Actualizacion, se Actualiza cada vez que hay un cambio sobre la aplicacion
		{		
			
			
			
			
			// The bound is inclusive, so TouchesCount must stay at most 5 to index the six-entry
			// arrays.
			for(int i=0; i<= TouchesCount; i++)		//For que recorre cada dedo presente en la pantalla del aparato
			{

				if(CameraManager.getTouchesInfo_enabled(i))	
				{
				
				
				 
int ActualHitObjectID = 0;		


// 0 stands for "no object" here and in lastInstanceID.
if(CameraManager.getTouchesInfo_actualHitObject(i) ){
  ActualHitObjectID = CameraManager.getTouchesInfo_actualHitObject(i).GetInstanceID();
}				
				


						// The object under the finger changed since last frame: the new one gets
						// OnCrossEnter, the previous one OnCrossExit.
						if(ActualHitObjectID != ActionsInfos[i].lastInstanceID)
						{

if(CameraManager.getTouchesInfo_actualHitObject(i) ){
	CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnCrossEnter", i, SendMessageOptions.DontRequireReceiver );
}										

if(ActionsInfos[i].lastInstance ){										
ActionsInfos[i].lastInstance.SendMessage("OnCrossExit", i, SendMessageOptions.DontRequireReceiver );	
}												

						}
						
						// Recomputed every frame from LastHitTime.
						ActionsInfos[i].isOnDoubleTouch = false;				


						if(Time.time <= ActionsInfos[i].LastHitTime + doubleTouchTolerance)
						{
							ActionsInfos[i].isOnDoubleTouch = true;
						}
						else
						{
							// Outside the window the main object is forgotten, so the next Began
							// is a single touch.
							ActionsInfos[i].mainObjectID = 0;


							ActionsInfos[i].lastInstanceID = 0;
							ActionsInfos[i].lastInstance = null;							
						}

				
						// CameraTo3D sets hitState from actualHitObject being non-null, so inside
						// this branch the hit object can be used directly.
						if(CameraManager.getTouchesInfo_hitState(i))
						{
							if(CameraManager.getTouchesInfo_touchPhase(i) == TouchPhase.Began)
							{
								ActionsInfos[i].OnFirstPosition= true;
								
								// A double touch needs the same object as the first. A Began on
								// another object inside the window starts a fresh single touch and
								// restarts the window.
								if(ActionsInfos[i].isOnDoubleTouch == false)
								{
									ActionsInfos[i].LastHitTime = Time.time;
									ActionsInfos[i].mainObjectID = CameraManager.getTouchesInfo_actualHitObject(i).GetInstanceID();
									ActionsInfos[i].HitOnce = false;								
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchDown", i, SendMessageOptions.DontRequireReceiver );
								}
								else if(ActionsInfos[i].mainObjectID == CameraManager.getTouchesInfo_actualHitObject(i).GetInstanceID() )
								{
									ActionsInfos[i].HitOnce = true;
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchDownDouble", i, SendMessageOptions.DontRequireReceiver );
								}
								else
								{
									ActionsInfos[i].LastHitTime = Time.time;
									ActionsInfos[i].mainObjectID = CameraManager.getTouchesInfo_actualHitObject(i).GetInstanceID();
									ActionsInfos[i].HitOnce = false;
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchDown", i, SendMessageOptions.DontRequireReceiver );
								}
							}
							
							if(CameraManager.getTouchesInfo_touchPhase(i) == TouchPhase.Stationary)
							{
								// OnFirstPosition is set on Began and cleared on the first move. A
								// still finger before any move sends OnTouchHold, and after moving
								// sends OnTouchIdle.
								if(ActionsInfos[i].OnFirstPosition == true)
								{
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchHold", i, SendMessageOptions.DontRequireReceiver );
								} else {
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchIdle", i, SendMessageOptions.DontRequireReceiver );									
								}
							}
							
							if(CameraManager.getTouchesInfo_touchPhase(i) == TouchPhase.Moved)
							{
								if(ActionsInfos[i].OnFirstPosition == true)
								{
									// The first move after touching down sends OnTouchHoldEnded
									// instead of OnTouchMoved.
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchHoldEnded", i, SendMessageOptions.DontRequireReceiver );
									ActionsInfos[i].OnFirstPosition = false;
								}
								else
								{
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchMoved", i, SendMessageOptions.DontRequireReceiver );
								}
							}
							
							if(CameraManager.getTouchesInfo_touchPhase(i) == TouchPhase.Ended)
							{
								// If the Began was not a double hit, the release is a plain
								// OnTouchUp even inside the window.
								if(ActionsInfos[i].HitOnce == false)
								{
									ActionsInfos[i].isOnDoubleTouch = false;
								}
								
								if(ActionsInfos[i].isOnDoubleTouch == false)
								{
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchUp", i, SendMessageOptions.DontRequireReceiver );
								}
								else if(ActionsInfos[i].mainObjectID == CameraManager.getTouchesInfo_actualHitObject(i).GetInstanceID() )
								{
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchUpDouble", i, SendMessageOptions.DontRequireReceiver );
								}
								else
								{
									ActionsInfos[i].LastHitTime = Time.time;
									ActionsInfos[i].mainObjectID = CameraManager.getTouchesInfo_actualHitObject(i).GetInstanceID();
									CameraManager.getTouchesInfo_actualHitObject(i).SendMessage("OnTouchUp", i, SendMessageOptions.DontRequireReceiver );	
								}
							}
							
							if(CameraManager.getTouchesInfo_touchPhase(i) == TouchPhase.Canceled)
							{
							}

							
							//Selecciono un Objeto
							
						}
						else				// el Objeto no es seleccionado el "hitState is false"
						{							
							// The ray missed. LastHitTime is reset so the next hit cannot count as
							// a double.
							ActionsInfos[i].lastInstance = null;
							ActionsInfos[i].lastInstanceID = 0;							
							ActionsInfos[i].LastHitTime = 0;
						}
					
				
				}  // closed if dedos (mientras existan dedos en la pantalla de la aplicaccion)
				
				//Guarda el Objeto actual 

if(CameraManager.getTouchesInfo_actualHitObject(i) ){					
// Runs for every slot, enabled or not, so next frame's cross check compares against this frame's
// object.
ActionsInfos[i].lastInstance = CameraManager.getTouchesInfo_actualHitObject(i);	
ActionsInfos[i].lastInstanceID = CameraManager.getTouchesInfo_actualHitObject(i).GetInstanceID();
}else{
ActionsInfos[i].lastInstance = null;
ActionsInfos[i].lastInstanceID = 0;	
}
						
			}  // closed for dedos
			
		
		}
	}
