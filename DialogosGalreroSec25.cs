/*
 * Runs a timed two-language dialogue in a sliding text box, then ends the scene. Start sizes the
 * box from the screen resolution and parks it above the top edge. It switches to the dialogue
 * camera, puts the angry texture on the "Arriba" object and plays the sad music. After
 * tiempoComienzoDialogo seconds it calls dialogo2, which slides the box in and shows the first
 * line. Update (Fire2) and OnGUI (a click on the box) both advance the shared index i. Passing the
 * last line plays the fall animation, saves guardarSecuencia under "secuencia", slides the box out
 * and starts cargarNivel.
 */
using UnityEngine;
using System.Collections;

public class DialogosGalreroSec25: MonoBehaviour
{
	private bool comenzarTutorial;
	
	public GUISkin aspecto;
	
	public Texture texturaFondo;
	
	public GameObject referenciaFondo;
	
	private bool entrado=true;
	
	/// <summary>
	/// Text shown in the box. Advancing only happens while it equals the current line in either
	/// language, so it stays null until dialogo2 runs and is nulled again after the last line.
	/// </summary>
	private string info;
	
	private GameObject personaje;
	
    private float ancho;
    private float alto;
    
    private float tamFondox;
    private float tamFondoy;
    

    
    private int tamFontInfo;
	
	private float entrarFondo;
    private float salirFondo;
    
    public GUISkin aspecto2;
    
    public float tiempoComienzoDialogo;
    
    public string nivelACargar="A1S2";
    
 
    
    public AudioClip musicaTriste;
    
   
    public Texture texturaEnfadado;
    public Texture texturaTriste;
    public Texture texturaDecidido;
    
    public Camera camaraJuego;
    public Camera camaraGalrero;

    Texture texturaNormal;
    
    public AudioClip sonidoAvanzar;
    
    /// <summary>
    /// mensajes and mensajesIngles are read with the same i, so mensajesIngles needs at least as
    /// many entries as mensajes. Only the length of mensajes decides when the dialogue ends.
    /// </summary>
    public string[] mensajes;
	
	public string[] mensajesIngles;
    
    /// <summary>
    /// Index of the current line, shared by Update and OnGUI.
    /// </summary>
    private int i;
    
    /// <summary>
    /// Set only after the start delay and cleared once the last line is passed; Update ignores
    /// Fire2 while it is false.
    /// </summary>
    private bool botonDialogo;
    public int guardarSecuencia;
    
    IEnumerator Start()
	{
		fade.aic=false;
		Decfade.decfade=false;
		personaje = GameObject.FindWithTag("Player");
		Porcentaje.mostrarPor=false;
		i=0;
        ancho=Screen.width;
        alto=Screen.height;
        // The box is 10/16 of the width by 3/16 of the height. At 1280x720 it is 800x135, starts
        // at x=160 (width/8) and y=-135, just above the top edge, and slides in to y=45
        // (height/16).
        tamFondox=ancho*10/16;
		tamFondoy=alto*3/16;
        referenciaFondo.transform.position=new Vector3(ancho/4-ancho/8,-tamFondoy,referenciaFondo.transform.position.z);
		entrarFondo=alto/16;
		salirFondo=-tamFondoy;
		// Font size depends on width: 42 by default, 32 under 900 and 62 over 1500. The exact
		// widths 960 and 1024 get 36 and shift the box left by width/64, which is 15 pixels at
		// 960.
		tamFontInfo=42;
		
		if(ancho<900)
		{
			
			tamFontInfo=32;
		}
		if(ancho>1500)
		{
			
			
			tamFontInfo=62;
		}
		if(ancho==960||ancho==1024)
		{
			referenciaFondo.transform.position=new Vector3(ancho/4-ancho/8-ancho/64,referenciaFondo.transform.position.y,referenciaFondo.transform.position.z);
			tamFontInfo=36;
		}
		
		
		
		Porcentaje.mostrarPor=false;
		
		camaraJuego.active=false;
		camaraGalrero.active=true;
		// The material's current main texture is stored in texturaNormal before the angry texture
		// replaces it.
		texturaNormal=GameObject.Find("Arriba").renderer.material.GetTexture("_MainTex");
		GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaEnfadado);
		(personaje.GetComponent(typeof(AudioSource)) as AudioSource).clip=musicaTriste;
		personaje.GetComponent<AudioSource>().Play();
		
		// Nothing can advance during this wait, because botonDialogo is still false and info is
		// still null.
		yield return new WaitForSeconds(tiempoComienzoDialogo);
		botonDialogo=true;
		dialogo2();
	}
	
	void Update()
	{
		if (Input.GetButtonDown ("Fire2")&&botonDialogo==true)
			
	    {
            // A match against either array counts, so the line advances whichever language shows
            // it. botonDialogo is false after the end, which keeps i from indexing past the arrays
            // here.
            if(info==mensajes[i]||info==mensajesIngles[i])
			{
	            audio.PlayOneShot(sonidoAvanzar);
                i++;
                
                // When index 4 (the fifth line) comes up, the Arriba object switches to the sad
                // texture.
                if(i==4)
                {
                  GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaTriste);
                }
				
                if(i>=mensajes.Length)
                {
                    botonDialogo=false;
                    GameObject.Find("Arriba").animation.Play("galreroCayendose");
                    PlayerScript.activar();
                    audio.PlayOneShot(sonidoAvanzar);
                    PlayerPrefs.SetInt("secuencia",guardarSecuencia);
                    personaje = GameObject.FindWithTag("Player");
                    PlayerScript juegoPlayer = personaje.GetComponent("PlayerScript") as PlayerScript;
                    
                    PlayerScript.activar();
                    // With info cleared and i past the last line, neither the button nor the click
                    // path advances again, so the end block runs once.
                    info = null;
                
                    iTween.MoveTo(referenciaFondo, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",0.09F,"speed",1500));
                    fade.aic=true;
                    StartCoroutine(cargarNivel());
                   
      
                }
                else
                {
					// Any language setting other than "Spanish" shows the English line.
					if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
					else{info = mensajes[i];}
                }
				
				
                
			
			
		    
		   }
		}
	
	}
	
	
	
    public void dialogo2()
	{
		Porcentaje.mostrarPor=false;
		Personaje.controlDialogo=false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0.0F,"speed",1500));
		
	
		
		
      
		if(ManagerIdioma.idioma!="Spanish")
		{
			info=mensajesIngles[i];
		}
		else
		{
			info=mensajes[i];
		}
		
      
	
		
	}
	
	void OnGUI()
	{

				
		// aspecto2 with the computed font size is used for this pass, and aspecto is restored at
		// the end.
		aspecto2.label.fontSize=tamFontInfo;
		GUI.skin=aspecto2;
	
	
	    // The clickable area is the box's rect, read from referenciaFondo's position, which iTween
	    // moves in screen pixels. The "Label" style draws the button as a plain label.
	    if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo, "Label"))
	    {
	        // The i<mensajes.Length check keeps a click after the last line from reading past the
	        // arrays.
	        if(i<mensajes.Length&&(info==mensajes[i]||info==mensajesIngles[i]))
			{
	            audio.PlayOneShot(sonidoAvanzar);
                i++;
				
				if(i==4)
                {
                  GameObject.Find("Arriba").renderer.material.SetTexture("_MainTex", texturaTriste);
                }
				
                if(i>=mensajes.Length)
                {
                    botonDialogo=false;
                    GameObject.Find("Arriba").animation.Play("galreroCayendose");
                    PlayerScript.activar();
                    audio.PlayOneShot(sonidoAvanzar);
                    PlayerPrefs.SetInt("secuencia",guardarSecuencia);
                    personaje = GameObject.FindWithTag("Player");
                    PlayerScript juegoPlayer = personaje.GetComponent("PlayerScript") as PlayerScript;
                   
                    PlayerScript.activar();
                    info = null;
               
                    iTween.MoveTo(referenciaFondo, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",0.09F,"speed",1500));
                    fade.aic=true;
                    StartCoroutine(cargarNivel());
                   
                  
      
                }
                else
                {
                  if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
				  else{info = mensajes[i];}
                }
				
                
			
			
		    
		    }
		
		
		}
	
		// Background and text are drawn over the button in the same rect, so they follow the box
		// as it slides.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info);
		GUI.skin=aspecto;
	}
	
	public IEnumerator cargarNivel()
	{
		
        // After four seconds fade.aic is reset, the transition flag is set and nivelACargar
        // replaces the current scene.
        yield return new WaitForSeconds(4);
        fade.aic=false;
        AccesoCinematicasA3.mostrarTrans=true;
        AccesoCinematicasA3.mostrarTrans=true;
        Application.LoadLevel(nivelACargar);
    
    }
}
