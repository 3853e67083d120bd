/// <summary>
/// Plays a short dialogue when the player walks into this object's trigger. Awake and Start size
/// the panel from the screen resolution and park two reference objects above the screen; OnGUI
/// draws at their transform positions on every frame, so nothing is visible at first.
/// OnTriggerEnter disables PlayerScript and powers, swaps to the tutorial camera, eases it toward
/// the player and, after 3.5 seconds, tweens the panel in. The next button or Fire2 moves i up to
/// 2; one more press restores powers, controls and the game camera, tweens the panel out and
/// destroys this GameObject.
/// </summary>
[System.Serializable]
public class triggerSecuenciaNiveles : UnityEngine.MonoBehaviour {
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
	/// Needs at least three entries: i reaches index 2 whatever the array length, and entries past
	/// index 2 are never shown.
	/// </summary>
	public string[]  textos ;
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
	/// Stays true until the first Player contact, so the sequence starts on the trigger and repeat
	/// contacts are ignored.
	/// </summary>
	private bool  entrado  =  true ;
	public UnityEngine.GameObject  camaraJuego ;
	public UnityEngine.GameObject  camTutorial ;
	public int  secuenciaACargar ;
	public int  secuenciaAGuardar ;
	public UnityEngine.AudioClip  sonidoAvanzar ;
	public UnityEngine.AudioClip  sonidoFinal ;
	/// <summary>
	/// An instance field here, so each trigger object tracks its own dialogue state independently.
	/// </summary>
	private bool  botonDialogo ;
	public UnityEngine.GUISkin  aspecto2 ;
	public virtual void  Awake (){
		desactivo  =  ( ( PersonajeA0 )GetComponent ( "PersonajeA0" ) ) ;
		ocultarPausa  =  ( ( objetoPausaA0 )GetComponent ( "objetoPausaA0" ) ) ;
		ancho  =  UnityEngine.Screen.width ;
		alto  =  UnityEngine.Screen.height ;
		// For 800x480 the popup starts at (50, -480) and later tweens to y = 30. Because 480 is
		// under 584, the next button shrinks to 0.75 of its texture width.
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
		tamx  =  (  (  (  ( float )ancho )  *  14 )  /  16 ) ;
		tamy  =  (  (  (  ( float )alto )  *  14 )  /  16 ) ;
		anchoMuerte  =  texturaMuerte.width ;
		altoMuerte  =  texturaMuerte.height ;
		tamSiguiente  =  texturaSiguiente.width ;
		prop  =  0.8f ;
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
	/// <summary>
	/// Unlike the level-start variant, nothing is disabled here; all player shutdown waits for
	/// OnTriggerEnter.
	/// </summary>
	public virtual void  Start (){
		ocultarPor  =  ( ( Porcentaje )GetComponent ( "Porcentaje" ) ) ;
		personaje  =  UnityEngine.GameObject.FindWithTag ( "Player" ) ;
		tamFontInfo  =  64 ;
		if  (  ( ancho )  <  900 )  { 
			tamFontInfo  =  42 ;
		}
		// A 1600-wide screen gives 80. The 960/1024 override below must stay last to win over the
		// 64 default.
		if  (  ( ancho )  >  1500 )  { 
			tamFontInfo  =  80 ;
		}
		if  (  (  ( ancho )  ==  960 )  ||  (  ( ancho )  ==  1024 )  )  { 
			tamFontInfo  =  42 ;
		}
		// Exit target for the panel: a 256 px texture gives tamFondoy = 512 and salirFondo = -512.
		tamFondoy  =  (  ( float )(  ( texturaMuerte.height )  *  2 ) ) ;
		salirFondo  =  ( -tamFondoy ) ;
		salirRetry  =  ( -tamRetryY ) ;
		salirHome  =  ( -tamHomey ) ;
		float xMuerte = (  (  ( float )ancho )  /  16 ) ;
		UnityEngine.Vector3 posMuerteX = referenciaMuerte.transform.position ;
		posMuerteX.x = xMuerte ;
		referenciaMuerte.transform.position = posMuerteX ;
		// Reduces to -alto, one screen height above the top in GUI coordinates.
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
		UnityEngine.Debug.Log ( "prop = " + prop + " rectMuerte = " + rectFailed + " - rectRetry = " + rectRetry + " - rectMainMenu = " + rectMainMenu ) ;
	}
	public virtual void  Update (){
		// botonDialogo is set as soon as the trigger fires, so Fire2 can advance lines during the
		// 3.5-second wait before the panel slides in.
		if  (  (  (  UnityEngine.Input.GetButtonDown ( "Fire2" ) )  &&  (  botonDialogo  )  )  )  { 
			// A fixed limit rather than textos.Length: presses at i = 0 and 1 advance, and the
			// press at i = 2 finishes.
			if  (  ( i )  <  2 )  { 
				audio.PlayOneShot ( sonidoAvanzar ) ;
				i ++ ;
			}
			else  { 
				// Restores the powers flag that OnTriggerEnter cleared, and plays sonidoFinal in
				// place of the advance sound.
				PersonajeA0.usarPoderes  =  true ;
				botonDialogo  =  false ;
				audio.PlayOneShot ( sonidoFinal ) ;
				PlayerScript jugador ;
				jugador  =  ( ( PlayerScript )personaje.GetComponent ( "PlayerScript" ) ) ;
				PlayerScript.activar () ;
				camTutorial.active  =  false ;
				camaraJuego.active  =  true ;
				UnityEngine.GUI.skin.label.alignment  =  UnityEngine.TextAnchor.MiddleCenter ;
				textos[i]  =  string.Empty ;
				PersonajeA0.activarPergamino () ;
				PersonajeA0.controlDialogo  =  true ;
				objetoPausaA0.mostrar  =  true ;
				iTween.MoveTo ( referenciaMuerte, iTween.Hash ( new object[]{ "y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 2000}  )  ) ;
				iTween.MoveTo ( referenciaMensajeEmergente, iTween.Hash ( new object[]{ "delay", 0.1f, "y", -alto, "speed", 3000}  )  ) ;
				LerpIda  =  false ;
				toIn  =  UnityEngine.Time.time ;
				LerpVuelta  =  true ;
				// If this runs within 3.5 s of the trigger, the object is gone before
				// OnTriggerEnter resumes, and its coroutine stops without tweening the panel in.
				UnityEngine.Object.Destroy ( ( gameObject )as UnityEngine.Object ) ;
			}
		}
		if  ( LerpIda )
		{ 
			// With duracionIda = 2, at 1 s the input is 0.5 and SmoothStep gives 0.5, so the
			// camera is halfway to endPoint.
			camTutorial.gameObject.transform.position = UnityEngine.Vector3.Lerp ( startPoint, endPoint, 
	                UnityEngine.Mathf.SmoothStep (  0, 1,  (  ( UnityEngine.Time.time - startTime )  /  duracionIda )  )  ) ;
		}
		if  ( LerpVuelta )
		{ 
			camTutorial.gameObject.transform.position = UnityEngine.Vector3.Lerp ( endPoint, startPoint, 
	                UnityEngine.Mathf.SmoothStep (  0, 1,  (  (  UnityEngine.Time.time  -  toIn )  /  duracionVuelta )  )  ) ;
			// Reparenting puts the camera back under the player once the return ease completes.
			if  (  (  (  (  ( UnityEngine.Time.time - toIn )  /  duracionVuelta )  )  >=  1 )  )  { 
				camTutorial.transform.parent  =  personaje.transform ;
				PlayerScript.activar () ;
			}
		}
	}
	/// <summary>
	/// Runs as a coroutine; clearing entrado first prevents a second contact from restarting it
	/// while it waits.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter (UnityEngine.Collider hit){
		if  (  (  (  hit.gameObject.tag  ==  ("Player")  )  )  &&  (  entrado  )  )  { 
			PersonajeA0.usarPoderes  =  false ;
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
			// Unparented so the camera can ease toward endPoint without being carried by the
			// player.
			camTutorial.transform.parent  =  null ;
			posCam  =  camTutorial.transform.position ;
			startPoint  =  camTutorial.transform.position ;
			// Example: a player at (3, 1, 0) gives an end point of (1, 3, -4).
			endPoint  =  new UnityEngine.Vector3 (
					(  (  personaje.transform.position.x  -  2 )  ), 
					(  (  personaje.transform.position.y  +  2 )  ), 
					(  (  personaje.transform.position.z  -  4 )  )
	            );
			startTime  =  UnityEngine.Time.time ;
			LerpIda  =  true ;
			// The camera ease gets 3.5 s before the panel and popup tween in.
			yield return new UnityEngine.WaitForSeconds ( 3.5f ) ;
			iTween.MoveTo ( referenciaMuerte, iTween.Hash ( new object[]{ "y", finalRefMuerte, "easeType", "easeOutBack", "delay", 0.03f, "speed", 2000}  )  ) ;
			iTween.MoveTo ( referenciaMensajeEmergente, iTween.Hash ( new object[]{ "y", finalEmergente, "delay", 0.1f, "speed", 3000}  )  ) ;
		}
	}
	/// <summary>
	/// Draws from the very first frame, but at parked positions off screen. At 720 high the button
	/// top is -720 + 472.5 = -247.5.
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
		// Text starts ancho/4 + ancho/32 right of the panel edge; on an 800-wide screen that is
		// 200 + 25 = 225 px.
		UnityEngine.GUI.Label ( new UnityEngine.Rect (
	                (  (  (  (  referenciaMuerte.transform.position.x  +  (  (  ( float )ancho )  /  4 ) )  +  (  (  ( float )ancho )  /  32 ) )  )  ), 
	                (  referenciaMuerte.transform.position.y ), 
	                tamx, 
	                tamy  ), (textos[i]) ) ;
		// Offsets are 14/16 and 12/16 of the 14/16-screen popup size, placing the button near the
		// panel's lower right corner.
		if  (  UnityEngine.GUI.Button ( new UnityEngine.Rect (
	                (  (  referenciaMensajeEmergente.transform.position.x  +  (  (  (  (  ( float )tamEmergenteX )  *  14 )  /  16 ) )  )  ), 
	                (  (  referenciaMensajeEmergente.transform.position.y  +  (  (  (  (  ( float )tamEmergenteY )  *  12 )  /  16 ) )  )  ), 
	                tamSiguiente, 
	                tamSiguiente  ), ( texturaSiguiente ), ( "label" )  )  )  { 
			if  (  ( i )  <  2 )  { 
				audio.PlayOneShot ( sonidoAvanzar ) ;
				i ++ ;
			}
			else  { 
				PersonajeA0.usarPoderes  =  true ;
				botonDialogo  =  false ;
				audio.PlayOneShot ( sonidoFinal ) ;
				PlayerScript jugador ;
				jugador  =  ( ( PlayerScript )personaje.GetComponent ( "PlayerScript" ) ) ;
				PlayerScript.activar () ;
				camTutorial.active  =  false ;
				camaraJuego.active  =  true ;
				// Recenters the label style before the object goes away; the end of this method
				// also restores aspecto.
				UnityEngine.GUI.skin.label.alignment  =  UnityEngine.TextAnchor.MiddleCenter ;
				// Blanks textos[2] so the label drawn by later GUI events this frame is empty.
				textos[i]  =  string.Empty ;
				PersonajeA0.activarPergamino () ;
				PersonajeA0.controlDialogo  =  true ;
				objetoPausaA0.mostrar  =  true ;
				// Both objects leave upward: the panel to salirFondo and the popup back to -alto.
				iTween.MoveTo ( referenciaMuerte, iTween.Hash ( new object[]{ "y", salirFondo, "easeType", "easeInBack", "delay", 0.09f, "speed", 2000}  )  ) ;
				iTween.MoveTo ( referenciaMensajeEmergente, iTween.Hash ( new object[]{ "delay", 0.1f, "y", -alto, "speed", 3000}  )  ) ;
				LerpIda  =  false ;
				toIn  =  UnityEngine.Time.time ;
				LerpVuelta  =  true ;
				UnityEngine.Object.Destroy ( ( gameObject )as UnityEngine.Object ) ;
			}
		}
		UnityEngine.GUI.skin  =  aspecto ;
		UnityEngine.GUI.skin.label.alignment  =  UnityEngine.TextAnchor.MiddleCenter ;
	}
}
