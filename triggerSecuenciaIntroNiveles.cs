/// <summary>
/// Shows a run of dialogue lines on a sliding panel as soon as the level starts, with PlayerScript
/// deactivated until the last line is acknowledged. Awake and Start size everything from the screen
/// resolution, park two reference objects above the screen and tween them in; OnGUI uses their
/// transform positions as pixel coordinates for every rectangle it draws. Each next-button click,
/// or Fire2 while the static botonDialogo is set, advances the shared index i. Past the last line,
/// controls and the game camera are restored, the panel tweens out and this GameObject is
/// destroyed.
/// </summary>
[System.Serializable]
public class triggerSecuenciaIntroNiveles : UnityEngine.MonoBehaviour {
	public void  Main (){}
	private bool  comenzarTutorial  =  false ;
	private UnityEngine.GameObject  rectangulo ;
	private float  escala ;
	private float  salirFondo ;
	private float  salirRetry ;
	private float  salirHome ;
	private float  tamFondoy ;
	private float  tamRetryY ;
	private float  tamHomey ;
	private UnityEngine.GameObject  referencia ;
	public UnityEngine.Texture  texturaMuerte ;
	public UnityEngine.GUISkin  aspecto ;
	private float  prop ;
	private float  ancho ;
	private float  alto ;
	private float  tamEmergenteX ;
	private float  tamEmergenteY ;
	/// <summary>
	/// Kept as object rather than float because it is only passed as a boxed value into an iTween
	/// hash.
	/// </summary>
	private object  finalEmergente ;
	private UnityEngine.Rect  rectFailed ;
	private UnityEngine.Rect  rectRetry ;
	private UnityEngine.Rect  rectMainMenu ;
	private float  tamx ;
	private float  tamy ;
	private float  anchoMuerte ;
	private float  altoMuerte ;
	public UnityEngine.GameObject  referenciaMuerte ;
	public UnityEngine.GameObject  referenciaMensajeEmergente ;
	private float  finalRefMuerte ;
	private float  finalRefMainMenu ;
	private float  finalRefRetry ;
	/// <summary>
	/// textos and textosIngles are read with the same index i, which is bounded by textos.Length,
	/// so textosIngles needs at least as many entries as textos.
	/// </summary>
	public string[]  textos ;
	public string[]  textosIngles ;
	public UnityEngine.Texture  texturaSiguiente ;
	private float  tamSiguiente ;
	private int  i ;
	private int  tamFontInfo ;
	private Porcentaje  ocultarPor ;
	private UnityEngine.GameObject  personaje ;
	private bool  LerpIda  =  false ;
	private bool  LerpVuelta  =  false ;
	private UnityEngine.Vector3  endPoint ;
	private UnityEngine.Vector3  startPoint ;
	public float  duracionIda  =  1 ;
	public float  duracionVuelta  =  1 ;
	public int  tiempoIda  =  1 ;
	public int  tiempoVuelta  =  3 ;
	private float  startTime ;
	private float  toIn ;
	private UnityEngine.Vector3  posCam ;
	private PersonajeA0  desactivo ;
	private objetoPausaA0  ocultarPausa ;
	/// <summary>
	/// Gate for OnTriggerEnter; clearing it makes any later Player contact do nothing.
	/// </summary>
	private bool  entrado  =  true ;
	public UnityEngine.GameObject  camaraJuego ;
	public UnityEngine.GameObject  camTutorial ;
	public int  secuenciaACargar ;
	public int  secuenciaAGuardar ;
	public UnityEngine.AudioClip  sonidoAvanzar ;
	public UnityEngine.AudioClip  sonidoFinal ;
	/// <summary>
	/// Static, so one value is shared by every instance of this class; whichever instance sets it
	/// enables Fire2 handling in all of them.
	/// </summary>
	[System.NonSerialized]
	public static  bool  botonDialogo ;
	public UnityEngine.GUISkin  aspecto2 ;
	/// <summary>
	/// Everything here depends on Screen.width and Screen.height read once, so a resolution change
	/// after Awake is not picked up.
	/// </summary>
	public virtual void  Awake (){
		desactivo  =  ( ( PersonajeA0 )GetComponent ( "PersonajeA0" ) ) ;
		ocultarPausa  =  ( ( objetoPausaA0 )GetComponent ( "objetoPausaA0" ) ) ;
		ancho  =  UnityEngine.Screen.width ;
		alto  =  UnityEngine.Screen.height ;
		// GUI coordinates grow downward, so y = -alto parks the popup one full screen height above
		// the top edge. For 1280x720 it starts at (80, -720) and later tweens to y = 45.
		float xEmergente = (  (  ( float )ancho )  /  16 ) ;
		UnityEngine.Vector3 posEmergenteX = referenciaMensajeEmergente.transform.position ;
		posEmergenteX.x = xEmergente ;
		referenciaMensajeEmergente.transform.position = posEmergenteX ;
		float yEmergente = (  ( float )-alto ) ;
		UnityEngine.Vector3 posEmergenteY = referenciaMensajeEmergente.transform.position ;
		posEmergenteY.y = yEmergente ;
		referenciaMensajeEmergente.transform.position = posEmergenteY ;
		finalEmergente  =  (  (  ( float )alto )  /  16 ) ;
		tamEmergenteX  =  (  (  (  ( float )ancho )  *  14 )  /  16 ) ;
		tamEmergenteY  =  (  (  (  ( float )alto )  *  14 )  /  16 ) ;
		salirFondo  =  ( -tamFondoy ) ;
		rectangulo  =  new  UnityEngine.GameObject () ;
		int alturaRectangulo = 9 ;
		UnityEngine.Vector3 posRectangulo = rectangulo.transform.position ;
		posRectangulo.y = alturaRectangulo ;
		rectangulo.transform.position = posRectangulo ;
		escala  =  0.5f ;
		tamEmergenteX  =  (  (  (  ( float )ancho )  *  14 )  /  16 ) ;
		tamEmergenteY  =  (  (  (  ( float )alto )  *  14 )  /  16 ) ;
		// The panel is 14/16 of the screen with x = ancho/16, so equal margins remain on both
		// sides. For 1280 wide: 80 + 1120 = 1200, leaving 80 px on the right.
		tamx  =  (  (  (  ( float )ancho )  *  14 )  /  16 ) ;
		tamy  =  (  (  (  ( float )alto )  *  14 )  /  16 ) ;
		anchoMuerte  =  texturaMuerte.width ;
		altoMuerte  =  texturaMuerte.height ;
		tamSiguiente  =  texturaSiguiente.width ;
		prop  =  0.8f ;
		// Height bands: under 584 gives 0.4 and a 0.75x next button; over 800 gives 1 and a 1.5x
		// button; 584 to 800 keeps 0.8 and the texture width. A 64 px texture at 1080 high draws
		// at 96 px.
		if  (  ( alto )  <  584 )  { 
			prop  =  0.4f ;
		}
		if  (  ( alto )  >  800 )  { 
			prop  =  1 ;
		}
		if  (  ( alto )  <  584 )  { 
			tamSiguiente  =  (  ( float )(  (  ( float )texturaSiguiente.width )  *  0.75f ) ) ;
		}
		if  (  ( alto )  >  800 )  { 
			tamSiguiente  =  (  ( float )(  (  ( float )texturaSiguiente.width )  *  1.5f ) ) ;
		}
	}
	public virtual void  Start (){
		ocultarPor  =  ( ( Porcentaje )GetComponent ( "Porcentaje" ) ) ;
		personaje  =  UnityEngine.GameObject.FindWithTag ( "Player" ) ;
		// Order matters: the exact 960/1024 check comes after the range checks so it can override
		// them. A 1024-wide screen falls in the 900–1500 band (64) but ends at 42.
		tamFontInfo  =  64 ;
		if  (  ( ancho )  <  900 )  { 
			tamFontInfo  =  42 ;
		}
		if  (  ( ancho )  >  1500 )  { 
			tamFontInfo  =  80 ;
		}
		if  (  (  ( ancho )  ==  960 )  ||  (  ( ancho )  ==  1024 )  )  { 
			tamFontInfo  =  42 ;
		}
		// salirFondo is computed again here because tamFondoy is only known now; the value Awake
		// set from the still-zero tamFondoy is replaced.
		tamFondoy  =  (  ( float )(  ( texturaMuerte.height )  *  2 ) ) ;
		salirFondo  =  ( -tamFondoy ) ;
		salirRetry  =  ( -tamRetryY ) ;
		salirHome  =  ( -tamHomey ) ;
		PlayerScript jugador ;
		float xMuerte = (  (  ( float )ancho )  /  16 ) ;
		UnityEngine.Vector3 posMuerteX = referenciaMuerte.transform.position ;
		posMuerteX.x = xMuerte ;
		referenciaMuerte.transform.position = posMuerteX ;
		// The *16/16 cancels, so this is just -alto: the panel starts one screen height above the
		// top and tweens to alto/16.
		float yMuerte = (  (  (  (  ( float )-alto )  *  16 )  /  16 ) ) ;
		UnityEngine.Vector3 posMuerteY = referenciaMuerte.transform.position ;
		posMuerteY.y = yMuerte ;
		referenciaMuerte.transform.position = posMuerteY ;
		finalRefMuerte  =  (  (  ( float )alto )  /  16 ) ;
		rectFailed  =  new  UnityEngine.Rect (
	                (  (  (  (  ( float )ancho )  *  14 )  /  16 )  ), 
	                (  (  ( float )alto )  /  16 ), 
	                tamx, 
	                tamy  ) ;
		jugador  =  ( ( PlayerScript )personaje.GetComponent ( "PlayerScript" ) ) ;
		PlayerScript.desactivar () ;
		// Same shutdown steps as OnTriggerEnter, done at level start so the dialogue appears
		// without any trigger contact.
		entrado  =  false ;
		PersonajeA0.desactivarPergamino () ;
		PersonajeA0.controlDialogo  =  false ;
		objetoPausaA0.mostrar  =  false ;
		UnityEngine.GameObject.Find ( "Arriba" ).animation.Stop () ;
		// easeOutBack overshoots slightly and then settles at finalRefMuerte; the popup follows
		// 0.07 s later at a higher speed.
		iTween.MoveTo ( referenciaMuerte, iTween.Hash ( new object[]{ "y", finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000} ) ) ;
		iTween.MoveTo ( referenciaMensajeEmergente, iTween.Hash ( new object[]{ "y", finalEmergente, "delay", 0.1f, "speed", 3000} ) ) ;
		UnityEngine.Debug.Log ( "prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu ) ;
	}
	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine. Only Player-tagged colliders
	/// pass, and only while entrado is set.
	/// </summary>
	public virtual System.Collections.IEnumerator  OnTriggerEnter (UnityEngine.Collider hit){
		if  (  (  (  hit.gameObject.tag  ==  ("Player")  )  )  &&  (  entrado  )  )  { 
			botonDialogo  =  true ;
			PlayerScript mover  =  ( ( PlayerScript )personaje.GetComponent ( "PlayerScript" ) ) ;
			PlayerScript.desactivar () ;
			entrado  =  false ;
			camaraJuego.active  =  false ;
			camTutorial.active  =  true ;
			PersonajeA0.desactivarPergamino () ;
			PersonajeA0.controlDialogo  =  false ;
			objetoPausaA0.mostrar  =  false ;
			UnityEngine.GameObject.Find ( "Arriba" ).animation.Stop () ;
			// Detached so the lerp in Update moves the camera in world space instead of relative
			// to a parent.
			camTutorial.transform.parent  =  null ;
			posCam  =  camTutorial.transform.position ;
			startPoint  =  camTutorial.transform.position ;
			// Offset from the player: a player at (10, 0, 5) gives an end point of (8, 2, 1).
			endPoint  =  new UnityEngine.Vector3 (
					(  (  personaje.transform.position.x  -  2 )  ), 
					(  (  personaje.transform.position.y  +  2 )  ), 
					(  (  personaje.transform.position.z  -  4 )  )
	            );
			// startTime and LerpIda together drive the forward ease in Update.
			startTime  =  UnityEngine.Time.time ;
			LerpIda  =  true ;
			yield return new UnityEngine.WaitForSeconds ( 3.5f ) ;
		}
	}
	/// <summary>
	/// OnGUI runs several times per frame, once for each GUI event. Setting fontSize and alignment
	/// changes the skin's label style itself, so the end of this method sets alignment back on the
	/// skin it restores.
	/// </summary>
	public virtual void  OnGUI (){
		aspecto2.label.fontSize  =  tamFontInfo ;
		UnityEngine.GUI.skin  =  aspecto2 ;
		UnityEngine.GUI.skin.label.alignment  =  UnityEngine.TextAnchor.MiddleLeft ;
		UnityEngine.GUI.DrawTexture ( new UnityEngine.Rect (
	                (  referenciaMuerte.transform.position.x ), 
	                (  referenciaMuerte.transform.position.y ), 
	                tamx, 
	                tamy  ), texturaMuerte, UnityEngine.ScaleMode.StretchToFill ) ;
		// Only the exact string "Spanish" selects textos; any other value, including an unset one,
		// shows textosIngles.
		if  (  (  ManagerIdioma.idioma )  !=  ( "Spanish" )  )  { 
			// The text sits ancho/4 + ancho/32 to the right of the panel's left edge: 320 + 40 =
			// 360 px on a 1280-wide screen.
			UnityEngine.GUI.Label ( new UnityEngine.Rect (
	                    (  (  (  (  referenciaMuerte.transform.position.x  +  (  (  ( float )ancho )  /  4 ) )  +  (  (  ( float )ancho )  /  32 ) )  )  ), 
	                    (  referenciaMuerte.transform.position.y ), 
	                    tamx, 
	                    tamy  ), (textosIngles[i]) ) ;
		}
		else  { 
			UnityEngine.GUI.Label ( new UnityEngine.Rect (
	                    (  (  (  (  referenciaMuerte.transform.position.x  +  (  (  ( float )ancho )  /  4 ) )  +  (  (  ( float )ancho )  /  32 ) )  )  ), 
	                    (  referenciaMuerte.transform.position.y ), 
	                    tamx, 
	                    tamy  ), (textos[i]) ) ;
		}
		// Offsets are 14/16 and 12/16 of the popup size. At 1280x720 that is 980 and 472.5, so
		// with the popup at (80, 45) the button lands at (1060, 517.5). The "label" style draws
		// only the texture, with no button frame.
		if  (  UnityEngine.GUI.Button ( new UnityEngine.Rect (
	                (  (  referenciaMensajeEmergente.transform.position.x  +  (  (  (  (  ( float )tamEmergenteX )  *  14 )  /  16 ) )  )  ), 
	                (  (  referenciaMensajeEmergente.transform.position.y  +  (  (  (  (  ( float )tamEmergenteY )  *  12 )  /  16 ) )  )  ), 
	                tamSiguiente, 
	                tamSiguiente  ), ( texturaSiguiente ), ( "label" )  )  )  { 
			// Indices below the last advance with a sound; the last index starts the teardown. An
			// empty textos already fails at textos[i] above, before this check.
			if  (  ( i )  <  ( textos.Length - 1 )  )  { 
				audio.PlayOneShot ( sonidoAvanzar ) ;
				i ++ ;
			}
			else  { 
				botonDialogo  =  false ;
				ManagerSonidoA0 managerSonido ;
				managerSonido  =  ( ( ManagerSonidoA0 )GetComponent ( "ManagerSonidoA0" ) ) ;
				ManagerSonidoA0.reproducir () ;
				PlayerScript jugador ;
				jugador  =  ( ( PlayerScript )personaje.GetComponent ( "PlayerScript" ) ) ;
				PlayerScript.activar () ;
				camTutorial.active  =  false ;
				camaraJuego.active  =  true ;
				UnityEngine.GUI.skin.label.alignment  =  UnityEngine.TextAnchor.MiddleCenter ;
				// Blanks the final line so any remaining OnGUI events this frame draw an empty
				// label.
				textos[i]  =  string.Empty ;
				PersonajeA0.activarPergamino () ;
				PersonajeA0.controlDialogo  =  true ;
				objetoPausaA0.mostrar  =  true ;
				// Tweens out to salirFondo, twice the texture height above the screen, with
				// easeInBack pulling back slightly before moving.
				iTween.MoveTo ( referenciaMuerte, iTween.Hash ( new object[]{ "y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 2000}  )  ) ;
				iTween.MoveTo ( referenciaMensajeEmergente, iTween.Hash ( new object[]{ "delay", 0.1f, "y", -alto, "speed", 3000}  )  ) ;
				LerpIda  =  false ;
				toIn  =  UnityEngine.Time.time ;
				LerpVuelta  =  true ;
				// Destroy takes effect at the end of the frame, so the remaining GUI events and
				// tweens already started are not cut off within this frame.
				UnityEngine.Object.Destroy ( ( gameObject )as UnityEngine.Object ) ;
			}
		}
		UnityEngine.GUI.skin  =  aspecto ;
		UnityEngine.GUI.skin.label.alignment  =  UnityEngine.TextAnchor.MiddleCenter ;
	}
	public virtual void  Update (){
		// Keyboard or controller path for the same advance-or-finish logic as the next button in
		// OnGUI; keep both in step when changing either.
		if  (  (  (  UnityEngine.Input.GetButtonDown ( "Fire2" ) )  &&  (  botonDialogo  )  )  )  { 
			if  (  ( i )  <  ( textos.Length - 1 )  )  { 
				audio.PlayOneShot ( sonidoAvanzar ) ;
				i ++ ;
			}
			else  { 
				botonDialogo  =  false ;
				ManagerSonidoA0 managerSonido ;
				managerSonido  =  ( ( ManagerSonidoA0 )GetComponent ( "ManagerSonidoA0" ) ) ;
				ManagerSonidoA0.reproducir () ;
				PlayerScript jugador ;
				jugador  =  ( ( PlayerScript )personaje.GetComponent ( "PlayerScript" ) ) ;
				PlayerScript.activar () ;
				camTutorial.active  =  false ;
				camaraJuego.active  =  true ;
				textos[i]  =  string.Empty ;
				PersonajeA0.activarPergamino () ;
				PersonajeA0.controlDialogo  =  true ;
				objetoPausaA0.mostrar  =  true ;
				iTween.MoveTo ( referenciaMuerte, iTween.Hash ( new object[]{ "y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 2000}  )  ) ;
				iTween.MoveTo ( referenciaMensajeEmergente, iTween.Hash ( new object[]{ "delay", 0.1f, "y", -alto, "speed", 3000}  )  ) ;
				LerpIda  =  false ;
				toIn  =  UnityEngine.Time.time ;
				LerpVuelta  =  true ;
				UnityEngine.Object.Destroy ( ( gameObject )as UnityEngine.Object ) ;
			}
		}
		if  ( LerpIda )
		{ 
			// SmoothStep clamps its input to 0..1, so the camera stops at endPoint once
			// duracionIda has passed. With duracionIda = 1, at 0.25 s the factor is 3(0.25)² −
			// 2(0.25)³ = 0.15625.
			camTutorial.gameObject.transform.position = UnityEngine.Vector3.Lerp ( startPoint, endPoint, 
	                UnityEngine.Mathf.SmoothStep (  0, 1,  (  ( UnityEngine.Time.time - startTime )  /  duracionIda )  )  ) ;
		}
		if  ( LerpVuelta )
		{ 
			camTutorial.gameObject.transform.position = UnityEngine.Vector3.Lerp ( endPoint, startPoint, 
	                UnityEngine.Mathf.SmoothStep (  0, 1,  (  (  UnityEngine.Time.time  -  toIn )  /  duracionVuelta )  )  ) ;
			// Once the return ease reaches 1, the camera is reattached to the player and
			// PlayerScript is re-enabled; this check runs on every frame afterwards as well.
			if  (  (  (  (  ( UnityEngine.Time.time - toIn )  /  duracionVuelta )  )  >=  1 )  )  { 
				camTutorial.transform.parent  =  personaje.transform ;
				PlayerScript.activar () ;
			}
		}
	}
}
