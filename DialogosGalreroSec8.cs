/*
 * Shows a two-language dialogue in a sliding text box with the player locked, then hands control
 * back without changing scene. Start sizes the box from the screen resolution and parks it above
 * the top edge. After tiempoComienzoDialogo seconds it starts dialogo2, which calls
 * PlayerScript.desactivar, slides the box in and shows the first line a second later. Update
 * (Fire2) and OnGUI (a click on the box) advance the shared index i. Passing the last line sets
 * Porcentaje.mostrarPor, calls PlayerScript.activar, saves guardarSecuencia under "secuencia" and
 * slides the box out.
 */
using UnityEngine;
using System.Collections;

public class DialogosGalreroSec8: MonoBehaviour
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
        // At 1280x720 the box is 800x135, starts at (160,-135) above the top edge and slides in to
        // y=45.
        tamFondox=ancho*10/16;
		tamFondoy=alto*3/16;
        referenciaFondo.transform.position=new Vector3(ancho/4-ancho/8,-tamFondoy,referenciaFondo.transform.position.z);
		entrarFondo=alto/16;
		salirFondo=-tamFondoy;
		// Font size is 42 by default, 32 below 900 wide and 62 above 1500. Widths of exactly 960
		// or 1024 get 36 plus a width/64 shift to the left.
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
		
		yield return new WaitForSeconds(tiempoComienzoDialogo);
		botonDialogo=true;
		StartCoroutine(dialogo2());
	}
	
	void Update()
	{
		if (Input.GetButtonDown ("Fire2")&&botonDialogo==true)
			
	    {
            // Either language's line is accepted. After the end botonDialogo is false, so i is not
            // read past the arrays here.
            if(info==mensajes[i]||info==mensajesIngles[i])
			{
	            audio.PlayOneShot(sonidoAvanzar);
                i++;
                // The end does not load a scene. It shows the percentage again, reactivates the
                // player, saves progress and slides the box out.
                if(i>=mensajes.Length)
                {
                    botonDialogo=false;
                   
                     Porcentaje.mostrarPor=true;
                    PlayerScript.activar();
                    audio.PlayOneShot(sonidoAvanzar);
                    PlayerPrefs.SetInt("secuencia",guardarSecuencia);
                    personaje = GameObject.FindWithTag("Player");
                    PlayerScript juegoPlayer = personaje.GetComponent("PlayerScript") as PlayerScript;
                   
                    PlayerScript.activar();
                    info = null;
                
                    iTween.MoveTo(referenciaFondo, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",0.09F,"speed",1500));
                   
                   
      
      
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
		// desactivar is called before the one-second wait and again after it. info stays null
		// during the wait, so no input can advance yet.
		PlayerScript.desactivar();
		Porcentaje.mostrarPor=false;
		Personaje.controlDialogo=false;
		iTween.MoveTo(referenciaFondo, iTween.Hash("y",entrarFondo,"easeType","easeOutBack","delay",0.0F,"speed",1500));
		
		yield return new WaitForSeconds(1);
	      PlayerScript.desactivar();
		
		if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
		else{info = mensajes[i];}
		
		
	}
	
	void OnGUI()
	{

				
		aspecto2.label.fontSize=tamFontInfo;
		GUI.skin=aspecto2;
	
	
	    // i<mensajes.Length is checked together with the click, so clicks after the last line do
	    // nothing.
	    if(GUI.Button(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo, "Label")&&i<mensajes.Length)
	    {
	        if(info==mensajes[i]||info==mensajesIngles[i])
			{
	            audio.PlayOneShot(sonidoAvanzar);
                i++;
                if(i>=mensajes.Length)
                {
                    botonDialogo=false;
                   Porcentaje.mostrarPor=true;
                    PlayerScript.activar();
                    audio.PlayOneShot(sonidoAvanzar);
                    PlayerPrefs.SetInt("secuencia",guardarSecuencia);
                    personaje = GameObject.FindWithTag("Player");
                    PlayerScript juegoPlayer = personaje.GetComponent("PlayerScript") as PlayerScript;
                   
                    PlayerScript.activar();
                    info = null;
               
                    iTween.MoveTo(referenciaFondo, iTween.Hash("y",salirFondo,"easeType","easeInBack","delay",0.09F,"speed",1500));
                
                  
                }
                else
                {
                 if(ManagerIdioma.idioma!="Spanish"){info = mensajesIngles[i];}
				 else{info = mensajes[i];}   
                }
				
                
			
			
		    
		    }
		
		
		}
	
		// Background and text use the same rect as the button, so they move with the box.
		GUI.DrawTexture(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), texturaFondo);
		GUI.Label(new Rect(referenciaFondo.transform.position.x,referenciaFondo.transform.position.y,tamFondox,tamFondoy), info);
		GUI.skin=aspecto;
	}
	
	
}
