using UnityEngine;


	/**
	 * Description: this script support touch interface for platforms iphone , android , ios, for any platforms which needs to use touch
	 * Functionality : maps touches from screen in 2d to 3d in the world and emit a ray  bti interact and collider with objets in 3d world, sending messages to them. 
	 * Messages: 
	 * OnTouchDown: this message is sending to object only while you touch the first time the object
	 * OnTouchEnter: this message is sending while you have pressed the object and another Object is selected while you are pressing with another finger 
	 * OnTouchExit: this message is sending when you are pressing an object and you go out, or when other finger go out from the first object selected and do not fall in any Object
	 * OnTouchUp: this message is sending when you finished the touch, or when your finger go out from area of the object
	 * OnTouchDrag: this message is sending when a finger of an object is dragged while it is out the object 
	 * OnTouchOver: this message is sending when you are dragging a finger over an object what previously had not been pressed,
	 * extension of MonoBehaviour
	 */
	public class CameraTo3D : MonoBehaviour {
	
		//special struture of each of touch or finger presssed
		public struct RayHit{
			/// <summary>
			/// endTouches clears any slot whose justEnded is false.
			/// </summary>
			public bool justEnded;
			public bool enabled;
			public bool hitState;					//registro if has been a collision				
			public bool firstHit;					//register if is true or false first press one time,  multi touch events 
			public GameObject firstHitObject;		//First object detected when is hit 
			public GameObject actualHitObject;		//Actual Object has been hit
			public Vector2 touchPosition2D;			//register the current position of the raycast,  
			public Vector3 touchPosition3D;			//register the current position detected in the touch
			public Vector3 touchPosition3DNormal;	//register the normal collider of the object has been collided
			public TouchPhase touchPhase;			//has been the touch type, its possible touch types are:
													/**Possible Actions:
													 * Began (a finger has touched down on the device)
													 * Moved (a finger has moved across the device)
													 * Stationary (a finger is touching the device but hasnt moved since the last frame)
													 * Ended (a finger in the device has been lifted)
													 * Canceled (a finger tracking has been cancelled */
			
			public float distancia;
		}
		
		//array of instances or instanceID's has hit by the touches, index 0, is in the main camera has been hit, index 1,2,3,4, o 5 are the last Objects has been hit
		//has 6 elements of hitTouches default , special case only 5 for max android multitouch
	
		public bool showTouchesInfo=false;			//show message about users touches on the glass
		public bool showGameInfo = false;			//show about info of game fps, throughput of the camera
		public bool sendMessages = true;			// Enable/Disable sending messages to interractive object while emiting the ray
		/// <summary>
		/// Indexed by Touch.fingerId, so only finger ids 0 to 5 fit. resetTouchesInfo starts every
		/// slot as disabled and Ended.
		/// </summary>
		private RayHit[] TouchesInfo = new RayHit[6];
		private RaycastHit RayHitInfo;
		/// <summary>
		/// Seconds between refreshes of the averaged FPS text.
		/// </summary>
		public float updateInterval = 0.5f;
		private float accum = 0; // FPS accumulado
		private int frames = 0; // Frame renderiados durante este periodo
		private float timeleft; // tiempo para actualiza el intervalo
		private string showFPS;
		private Color showFPS_Color;
	
		/// <summary>
		/// Only stops the messages from EmiteRayo; the hit info is still collected.
		/// </summary>
		public void enableMessagesSending(bool enable){
			sendMessages = enable;
		}
	
		/// <summary>
		/// Index must be 0 to 5, matching TouchesInfo.
		/// </summary>
		public bool getTouchesInfo_enabled(int index){
			return TouchesInfo[index].enabled;
		}
		
		public bool getTouchesInfo_hitState(int index){
			return TouchesInfo[index].hitState;
		}
		
		public bool getTouchesInfo_firstHit(int index){
			return TouchesInfo[index].firstHit;
		}
		
		public GameObject getTouchesInfo_firstHitObject(int index){
			return TouchesInfo[index].firstHitObject;
		}
		
		public GameObject getTouchesInfo_actualHitObject(int index){
			return TouchesInfo[index].actualHitObject;
		}
		
		public Vector2 getTouchesInfo_touchPosition2D(int index){
			return TouchesInfo[index].touchPosition2D;
		}

		public Vector3 getTouchesInfo_touchPosition3D(int index){
			return TouchesInfo[index].touchPosition3D;
		}
		
        public Vector3 getTouchesInfo_touchPosition3DNormal(int index){
			return TouchesInfo[index].touchPosition3DNormal;
		}
		
		public TouchPhase getTouchesInfo_touchPhase(int index){
			return TouchesInfo[index].touchPhase;
		}
		
		public float getTouchesInfo_distancia(int index){
			return TouchesInfo[index].distancia;
		}
		
		//startup method recalculate fps and reset touches hits 
		void Start () {
			
			// timeleft is only set here. If showGameInfo is switched on later, timeleft starts at
			// 0 and the first interval ends after one frame.
			if(showGameInfo==true){
				/** inicializando */
				timeleft = updateInterval;  
			}
			
			resetTouchesInfo();
		}
		
		// Update is called once per frame
		void Update () {
			//manages the user's touches
			TouchesManager();
			
			if(showGameInfo==true){
				timeleft -= Time.deltaTime;
				// Sums per-frame FPS scaled by timeScale. For example, 25 frames of 0.02 s at
				// timeScale 1 use up the 0.5 s interval with accum 1250, giving 1250 / 25 = 50
				// FPS.
				accum += Time.timeScale/Time.deltaTime;
				++frames;
				 
				// Interval ended - update GUI text and start new interval
				if( timeleft <= 0.0 )
				{
					// display two fractional digits (f2 format)
					float fps = accum/frames;
					
					showFPS=System.String.Format("{0:F2} FPS",fps);   // system formated output for show FPS 
					
					// Below 10 FPS is red, below 30 yellow, otherwise green.
					if( fps < 10){
						showFPS_Color = Color.red;
					} else if( fps < 30) {
						showFPS_Color = Color.yellow;
					}	else{
						showFPS_Color = Color.green;	
					}
					
					timeleft = updateInterval;
					accum = 0.0F;
					frames = 0;
				}
			}
			
		}
		
		
		//show messages while can detect some user's touch 
		void OnGUI () 
		{
			
			if(showTouchesInfo==true){
			//show current number of touches for debug propourses, is for only testing
			GUI.Label(new Rect(10, Screen.height/2 , 600, 50), "touchCount: " + Input.touchCount + " deviceOrientation: "+ Input.deviceOrientation + " touches: "+ Input.touches.Length +" FPS1: "+1/Time.deltaTime+"  FPS2: "+Time.captureFramerate);
				// Lists only slots 0 to 4 of the six.
				for(int i=0;i<5;i++)
				{
					GUI.Label(new Rect(10,(i+1)*15,700, 50), "Enabled (" + TouchesInfo[i].enabled + ") hitState: (" + TouchesInfo[i].hitState + ") firstHit: (" + TouchesInfo[i].firstHit + ") Hit iD: () TouchPhase: (" + TouchesInfo[i].touchPhase +") justEnded: ("+TouchesInfo[i].justEnded );		
				}
			}		
			
			if(showGameInfo==true){
				GUI.color = Color.white;
				// The first label is this frame's instant rate; the second is the average over the
				// last interval.
				GUI.Label(new Rect(10,10, 700, 50), "FPS: "+Mathf.Round(1/Time.deltaTime));

				GUI.color = showFPS_Color;
				GUI.Label(new Rect(10,25, 700, 50), "FPS: "+showFPS);
			}
		}

		//this function emite ray to examine the collider object and send the message to each Object 
		GameObject EmiteRayo(Vector2 Posicion,TouchPhase touchPhase,GameObject OriginalHitObject,bool PreviousHitState,ref Vector3 ImpactPoint,ref Vector3 Normal,ref float Distance,GameObject PreviousHitObject,int fingerID)
		{
			// Uses the Camera on this same GameObject, so the script must sit on the camera
			// object.
			Ray rayo = camera.ScreenPointToRay(Posicion);
			var useOriginalObject=false;
			var isOriginal= false;
			
			// isOriginal means the object hit last frame is the object first touched on Began. It
			// needs both to be non-null.
			if(OriginalHitObject && PreviousHitObject){
				if(PreviousHitObject.GetInstanceID() == OriginalHitObject.GetInstanceID()){
					isOriginal =true;
				}else{
					isOriginal = false;
				}
			}
			
			
			// The ray has no length limit and uses the default layers.
			if(Physics.Raycast(rayo) == true){ // emit the exclusive ray touch and examine if any object has been collided with the 3d space
				Physics.Raycast(rayo,out RayHitInfo);
				
				// These outputs are only written on a hit. On a miss the slot keeps its previous
				// point, normal and distance.
				ImpactPoint = RayHitInfo.point;							//Punto de impacto
				Normal = RayHitInfo.normal;								//Cara de impacto
				Distance = RayHitInfo.distance;							//Distancia
				
				// useOriginalObject means the ray now hits the object first touched. It is always
				// false on Began.
				if(touchPhase != TouchPhase.Began && OriginalHitObject){
					if(RayHitInfo.collider.gameObject.GetInstanceID() == OriginalHitObject.GetInstanceID())	{					
						useOriginalObject = true;
					}else{
						useOriginalObject = false;
					}
				}				
				
				if(sendMessages){
				// sending different messages depend of the different situations!! 
				if(touchPhase == TouchPhase.Began){                                   // OnTouchDown message is sending	
                	RayHitInfo.collider.gameObject.SendMessage("OnTouchDown", fingerID,SendMessageOptions.DontRequireReceiver);
                }
               	
                // With the still finger on the first object: OnTouchDrag if it was already on it,
                // OnTouchEnter if it has just come back. Off that object: OnTouchExit to the first
                // object if it has just left it, otherwise OnTouchOver. The others go to the object
                // now under the ray.
                if(touchPhase == TouchPhase.Stationary){
					if(useOriginalObject){
						if(isOriginal){       //Original Object is the previous object
							RayHitInfo.collider.gameObject.SendMessage("OnTouchDrag", fingerID,SendMessageOptions.DontRequireReceiver);
						}else{                // Does start the new Object even is another
							RayHitInfo.collider.gameObject.SendMessage("OnTouchEnter", fingerID,SendMessageOptions.DontRequireReceiver);						
						}
					}else{
						if(isOriginal){		// End the after Object 
							OriginalHitObject.SendMessage("OnTouchExit", fingerID,SendMessageOptions.DontRequireReceiver);												
						}else{
							RayHitInfo.collider.gameObject.SendMessage("OnTouchOver", fingerID,SendMessageOptions.DontRequireReceiver);						
						}
					}
				}
				
				if(touchPhase == TouchPhase.Moved){
					if(useOriginalObject){
						if(isOriginal){       //Original Object is the previous object
							RayHitInfo.collider.gameObject.SendMessage("OnTouchDrag", fingerID,SendMessageOptions.DontRequireReceiver);
						}else{                // Does start the new Object even is another
							RayHitInfo.collider.gameObject.SendMessage("OnTouchEnter", fingerID,SendMessageOptions.DontRequireReceiver);						
						}
					}else{
						if(isOriginal){		// End the after Object 
							OriginalHitObject.SendMessage("OnTouchExit", fingerID,SendMessageOptions.DontRequireReceiver);												
						}else{
							RayHitInfo.collider.gameObject.SendMessage("OnTouchOver", fingerID,SendMessageOptions.DontRequireReceiver);						
						}
					}
				}
				
				// OnTouchUp is sent only when the finger is released over the object first
				// touched.
				if(touchPhase == TouchPhase.Ended){
					if(useOriginalObject){
						RayHitInfo.collider.gameObject.SendMessage("OnTouchUp", fingerID,SendMessageOptions.DontRequireReceiver);												
					}
				}
				
				if(touchPhase == TouchPhase.Canceled){
					if(useOriginalObject){
						RayHitInfo.collider.gameObject.SendMessage("OnTouchUp", fingerID,SendMessageOptions.DontRequireReceiver);												
					}
				}
				}
				// The caller turns this object into hitState, so a miss (null) gives false.
				return RayHitInfo.collider.gameObject;
			}else{                              // if any collision, the final is same with id the first object collided	
				
				if(sendMessages){
					// On a miss, OnTouchExit goes to the first object only if it was under the
					// finger last frame.
					if(!ReferenceEquals( OriginalHitObject,null ) &&  isOriginal){
						OriginalHitObject.SendMessage("OnTouchExit", fingerID,SendMessageOptions.DontRequireReceiver);
					}
				}
				return null;
			}
			

		}
		
		//TouchManager collect the info from touches and send the info to the evaluate object 
		void TouchesManager()
		{
			// Slots whose touch ended last frame are cleared before this frame's touches fill
			// them.
			endTouches();
			
			//iterate all the touches has been detected
			for(int i=0;i<Input.touchCount; ++i)
			{
				TouchesInfo[Input.touches[i].fingerId].enabled = true;							// Start a new Touch ! 
				TouchesInfo[Input.touches[i].fingerId].touchPhase = Input.touches[i].phase;
				TouchesInfo[Input.touches[i].fingerId].touchPosition2D = Input.touches[i].position;
				
				if(TouchesInfo[Input.touches[i].fingerId].touchPhase == TouchPhase.Began){
					// On Began the hit object becomes both first and current object, and whether
					// it exists sets both firstHit and hitState.
					TouchesInfo[Input.touches[i].fingerId].hitState = TouchesInfo[Input.touches[i].fingerId].firstHit = (TouchesInfo[Input.touches[i].fingerId].firstHitObject = TouchesInfo[Input.touches[i].fingerId].actualHitObject = EmiteRayo(Input.touches[i].position,Input.touches[i].phase,TouchesInfo[Input.touches[i].fingerId].firstHitObject,TouchesInfo[Input.touches[i].fingerId].hitState,ref TouchesInfo[Input.touches[i].fingerId].touchPosition3D,ref TouchesInfo[Input.touches[i].fingerId].touchPosition3DNormal,ref TouchesInfo[Input.touches[i].fingerId].distancia,TouchesInfo[Input.touches[i].fingerId].actualHitObject,Input.touches[i].fingerId));
                    TouchesInfo[Input.touches[i].fingerId].justEnded = true;
                }	
				else if(Input.touches[i].phase != TouchPhase.Ended && Input.touches[i].phase != TouchPhase.Canceled){
					// Moved and Stationary keep firstHitObject and update only the current object;
					// Ended and Canceled emit their one ray below.
					TouchesInfo[Input.touches[i].fingerId].hitState = (TouchesInfo[Input.touches[i].fingerId].actualHitObject = EmiteRayo(Input.touches[i].position,Input.touches[i].phase,TouchesInfo[Input.touches[i].fingerId].firstHitObject,TouchesInfo[Input.touches[i].fingerId].hitState,ref TouchesInfo[Input.touches[i].fingerId].touchPosition3D,ref TouchesInfo[Input.touches[i].fingerId].touchPosition3DNormal,ref TouchesInfo[Input.touches[i].fingerId].distancia,TouchesInfo[Input.touches[i].fingerId].actualHitObject,Input.touches[i].fingerId));
				}

					
				if(Input.touches[i].phase == TouchPhase.Ended || Input.touches[i].phase == TouchPhase.Canceled){
			
			        if(TouchesInfo[Input.touches[i].fingerId].justEnded){
			            TouchesInfo[Input.touches[i].fingerId].hitState = (TouchesInfo[Input.touches[i].fingerId].actualHitObject = EmiteRayo(Input.touches[i].position,Input.touches[i].phase,TouchesInfo[Input.touches[i].fingerId].firstHitObject,TouchesInfo[Input.touches[i].fingerId].hitState,ref TouchesInfo[Input.touches[i].fingerId].touchPosition3D,ref TouchesInfo[Input.touches[i].fingerId].touchPosition3DNormal,ref TouchesInfo[Input.touches[i].fingerId].distancia,TouchesInfo[Input.touches[i].fingerId].actualHitObject,Input.touches[i].fingerId));
			                TouchesInfo[Input.touches[i].fingerId].justEnded = false;		                
			            }else{
								TouchesInfo[Input.touches[i].fingerId].justEnded = true;
								TouchesInfo[Input.touches[i].fingerId].enabled = false;
								TouchesInfo[Input.touches[i].fingerId].firstHit = false;
								TouchesInfo[Input.touches[i].fingerId].firstHitObject = null;
								TouchesInfo[Input.touches[i].fingerId].actualHitObject = null;
								TouchesInfo[Input.touches[i].fingerId].hitState = false;
								TouchesInfo[Input.touches[i].fingerId].touchPhase = Input.touches[i].phase;
						}
				}
				
			}
			 // closed for iterate all the touches			
		}
		
		
		//end touches inforce all the must disable
		public void endTouches()
		{
			for(int i=0;i<TouchesInfo.Length;++i){
		
				// A slot with justEnded false is cleared here on every call.
				if(TouchesInfo[i].justEnded == false){
					TouchesInfo[i].justEnded = true;
					TouchesInfo[i].enabled = false;
					TouchesInfo[i].firstHit = false;
					TouchesInfo[i].firstHitObject = null;
					TouchesInfo[i].actualHitObject = null;
					TouchesInfo[i].hitState = false;
				}
				
				// A slot whose touch ended or was cancelled keeps that phase until the next
				// TouchesManager call, then is disabled here.
				if(TouchesInfo[i].enabled == true){
					if(TouchesInfo[i].touchPhase == TouchPhase.Ended || TouchesInfo[i].touchPhase == TouchPhase.Canceled){
						TouchesInfo[i].justEnded = true;
						TouchesInfo[i].enabled = false;
						TouchesInfo[i].firstHit = false;
						TouchesInfo[i].firstHitObject = null;
						TouchesInfo[i].actualHitObject = null;
						TouchesInfo[i].hitState = false;
					}
				}
				
			}
		}
		
		
		// reset or clear all the touches 
		public void resetTouchesInfo()
		{
			for(int i =0 ; i< TouchesInfo.Length ;i++)
			{
				TouchesInfo[i].justEnded = true;
				TouchesInfo[i].enabled = false;
				TouchesInfo[i].hitState =false;
				TouchesInfo[i].firstHit = false;
				TouchesInfo[i].firstHitObject = null;
				TouchesInfo[i].actualHitObject = null;
				TouchesInfo[i].touchPosition2D = new Vector2(0,0);
				TouchesInfo[i].touchPosition3D = new Vector3(0,0,0);
				TouchesInfo[i].touchPhase = TouchPhase.Ended;
			}
		}
	}
