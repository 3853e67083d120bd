/*
 * Shows a two-language dialogue in a sliding text box while switching between cutscene cameras,
 * then loads the next scene. Start sizes the box from the screen resolution and parks it above the
 * top edge. After tiempoComienzoDialogo seconds it starts dialogo2, which slides the box in and
 * shows the first line a second later. Update (Fire2) and OnGUI (a click on the box) advance the
 * shared index i, and reaching indexes 1 and 2 swaps cameras. Passing the last line saves
 * guardarSecuencia, slides the box out and starts cargarNivel, which loads nivelACargar after four
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class DialogosGalreroSec7: MonoBehaviour
{
	private bool comenzarTutorial;
	
	public GUISkin aspecto;
	
	public Texture texturaFondo;
	
	public GameObject referenciaFondo;
	
	private bool entrado=true;
	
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
    
    /// <summary>
    /// Cameras swapped as the lines advance: camJuego is turned off at index 1, and camSecuencia7
    /// hands over to camSecuencia7_2 at index 2.
    /// </summary>
    public GameObject camSecuencia7;
    public GameObject camSecuencia7_2;
    public GameObject camJuego;
    public string nivelACargar="A1S2";
    
   
    
    public AudioClip sonidoAvanzar;
    
    public string[] mensajes;
	
	public string[] mensajesIngles;
    
    /// <summary>
    /// Index of the current line, shared by Update and OnGUI. mensajesIngles needs at least as many
    /// entries as mensajes, whose length ends the dialogue.
    /// </summary>
    private int i;
    
    private bool botonDialogo;
    public int guardarSecuencia;
    
     IEnumerator Start()
	{
		Porcentaje.mostrarPor=false;
		i=0;
        ancho=Screen.width;
        alto=Screen.height;
        // At 1280x720 the box is 800x135 (10/16 by 3/16 of the screen). It starts at (160,-135),
        // just above the top, and slides in to y=45.
        tamFondox=ancho*10/16;
		tamFondoy=alto*3/16;
        referenciaFondo.transform.position=new Vector3(ancho/4-ancho/8,-tamFondoy,referenciaFondo.transform.position.z);
		entrarFondo=alto/16;
		salirFondo=-tamFondoy;
		// Font size is 42 by default, 32 below 900 wide and 62 above 1500. Widths of exactly 960
		// or 1024 get 36, and the box moves left by width/64.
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
		
		yield return new  WaitForSeconds(tiempoComienzoDialogo);
		botonDialogo=true;
		StartCoroutine(dialogo2());
	}
	
	void Update()
	{
		if (Input.GetButtonDown ("Fire2")&&botonDialogo==true)
			
	    {
            // A match in either array counts. botonDialogo is false after the end, which keeps i
            // in range here.
            if(info==mensajes[i]||info==mensajesIngles[i])
			{
	            audio.PlayOneShot(sonidoAvanzar);
                i++;
				
				// Both camera checks run before the end test, so with a single line the first
				// switch still happens on the final advance.
				if(i==1)
				{
				  camSecuencia7.active=true;
				  camJuego.active=false;
				}
				if(i==2)
				{
				 camSecuencia7_2.active=true;
				 camSecuencia7.active=false;
				}
				
                if(i>=mensajes.Length)
                {
                	Debug.Log("FADEE");
                    botonDialogo=false;
                   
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
	
	}
	
	
	
    public IEnumerator dialogo2()
	{
		Porcentaje.mostrarPor=false;
		Personaje.controlDialogo=false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0.0F,"speed",1500));
		
		// During this one-second wait info is still null, so neither Fire2 nor a click can advance
		// before the first line appears.
		yield return new WaitForSeconds(1);
	
		
		
      
		if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
		else{info = mensajes[i];}
		
	}
	
	void OnGUI()
	{

				
		aspecto2.label.fontSize=tamFontInfo;
		GUI.skin=aspecto2;
	
	
	    if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo, "Label"))
	    {
	        // botonDialogo makes clicks do nothing before the start delay and after the end, which
	        // also keeps mensajes[i] in range.
	        if(botonDialogo&&(info==mensajes[i]||info==mensajesIngles[i]))
			{
	            audio.PlayOneShot(sonidoAvanzar);
                i++;
				
				if(i==1)
				{
				  camSecuencia7.active=true;
				  camJuego.active=false;
				}
				if(i==2)
				{
				 camSecuencia7_2.active=true;
				 camSecuencia7.active=false;
				}
				
                if(i>=mensajes.Length)
                {
                    botonDialogo=false;
                   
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
	
		// Background and text are drawn in the same moving rect as the button.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info);
		GUI.skin=aspecto;
	}
	
	public IEnumerator cargarNivel()
	{
		
        // After four seconds fade.aic is reset, both transition flags are set and nivelACargar is
        // loaded.
        yield return new WaitForSeconds(4);
        fade.aic=false;
        AccesoCinematicasA1.mostrarTrans=true;
        AccesoCinematicasA2.mostrarTrans=true;
        Application.LoadLevel(nivelACargar);
    
    }
}
