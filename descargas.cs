/*
 * Downloads a chain of video files into persistentDataPath, one after another, then sends the
 * player to scene A1. It records in the PlayerPrefs key "descargados" that this is done. Update
 * starts each download when its flag is up, and that download's progress handler raises the next
 * flag on reporting 100 percent, so each file begins only after the one before reports it is
 * complete. Completed counts finished files in porcentajeTotal, and the progress handlers combine
 * that count with the current file's percentage into porcentajeVideos for the on-screen text.
 * Nothing starts until the static pulsadoOk is set from outside this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using UnityEngine;

public class descargas : MonoBehaviour
{
    private string pathfichero = "E:\\Descargas\\backup.zip";


    /// <summary>
    /// Static count of downloads whose Completed event has fired, errors included; the progress
    /// handlers read it for the overall percentage, and being static it keeps its value across
    /// scene loads.
    /// </summary>
    public static int porcentajeTotal = 0;
    private bool copiado;
    private bool descargando;
    /// <summary>
    /// descargando4 through descargando10 are each set by the progress handler of the file before,
    /// when it reports 100 percent, and cleared by Update in the frame that starts the next file.
    /// </summary>
    private bool descargando1;
    private bool descargando10;
    private bool descargando2;
    /// <summary>
    /// Starts true so the first Update after pulsadoOk is set can open the chain.
    /// </summary>
    private bool descargando3 = true;
    private bool descargando4;
    private bool descargando5;
    private bool descargando6;
    private bool descargando7;
    private bool descargando8;
    private bool descargando9;
    /// <summary>
    /// URLs picked in Start by language; Update turns each into a local file name with
    /// devolverFicheroDeLink.
    /// </summary>
    private string descarga;
    private string descarga1;
    private string descarga2;
    private string descarga3;
    private string descarga4;
    private string descarga5;
    private string descarga6;
    private string descarga7;
    private string descarga8;
    /// <summary>
    /// carga and porcentajes hold the percentage from the latest progress event, as a number and as
    /// text.
    /// </summary>
    private int carga;
    private List<WebClient> listaWebClient;
    private List<string> listaDescargas;
    private string porcentajes;
    /// <summary>
    /// Set from outside this class; until it is true no download starts and the progress text is
    /// not written.
    /// </summary>
    public static bool pulsadoOk;
    /// <summary>
    /// Overall progress shown on screen, rewritten by each progress event.
    /// </summary>
    private int porcentajeVideos;
    /// <summary>
    /// Needs a TextMesh component; Update writes the progress line into it.
    /// </summary>
    public GameObject texto;
    private string url;

    private void Awake()
    {
        // Skips this screen once a previous run stored descargados = 1; GetInt returns 0 for a
        // missing key, so on a first run the screen stays.
        if (PlayerPrefs.GetInt("descargados") == 1)
            Application.LoadLevel("A1");
    }

    // Use this for initialization
    private void Start()
    {
        // Any language other than "Spanish" gets the _EN file names; only the nine descarga fields
        // change with language.
        if (Idiomas.idioma != "Spanish")
        {
            UnityEngine.Debug.Log("ENTRA IDIOMA INGLES");
            descarga = "http://www.videocontent.example/descargas/A1S1_EN.mp4";
            descarga1 = "http://www.videocontent.example/descargas/A0_EN.mp4";
            descarga2 = "http://www.videocontent.example/descargas/A1S2_EN.mp4";
            descarga3 = "http://www.videocontent.example/descargas/A1S3_EN.mp4";
            descarga4 = "http://www.videocontent.example/descargas/A2S0_EN.mp4";
            descarga5 = "http://www.videocontent.example/descargas/A3S0_EN.mp4";
            descarga6 = "http://www.videocontent.example/descargas/A3S1_EN.mp4";
            descarga7 = "http://www.videocontent.example/descargas/A3S2_EN.mp4";
            descarga8 = "http://www.videocontent.example/descargas/A3S3_EN.mp4";
        }
        else
        {
            descarga = "http://www.videocontent.example/descargas/A1S1.mp4";
            descarga1 = "http://www.videocontent.example/descargas/A0.mp4";
            descarga2 = "http://www.videocontent.example/descargas/A1S2.mp4";
            descarga3 = "http://www.videocontent.example/descargas/A1S3.mp4";
            descarga4 = "http://www.videocontent.example/descargas/A2S0.mp4";
            descarga5 = "http://www.videocontent.example/descargas/A3S0.mp4";
            descarga6 = "http://www.videocontent.example/descargas/A3S1.mp4";
            descarga7 = "http://www.videocontent.example/descargas/A3S2.mp4";
            descarga8 = "http://www.videocontent.example/descargas/A3S3.mp4";
        }

        // -1 is SleepTimeout.NeverSleep, which keeps the screen on during long downloads.
        Screen.sleepTimeout = -1;

        // Repeats the Awake check; otherwise it sets descargando3 again so Update can start the
        // first file.
        if (PlayerPrefs.GetInt("descargados") == 1)
            Application.LoadLevel("A1");
        else
            descargando3 = true;

    }
    /// <summary>
    /// Returns the text after the last '/': ".../descargas/A1S2.mp4" gives "A1S2.mp4". With no '/',
    /// LastIndexOf gives -1 and the whole string comes back. Update joins the result to
    /// persistentDataPath, so local files keep their server names.
    /// </summary>
    public string devolverFicheroDeLink(string descarga)
    {
        string fichero = string.Empty;
        int lugarDeBarras = descarga.LastIndexOf("/");
        fichero = descarga.Substring(lugarDeBarras + 1);
        return fichero;
    }

	
	private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
	{
		// Spreads the total over listaDescargas.Count and gives the current file up to 11 points;
		// with 9 entries, 3 files done and 50 percent, 300/9 = 33 plus 550/100 = 5 gives 38.
		porcentajeVideos = ((porcentajeTotal * 100)/listaDescargas.Count) + ((e.ProgressPercentage * 11)/100);
		if (e.ProgressPercentage == 100)
		{	
			Debug.Log("HEMOS DESCARGADO EL PRIMER VIDEO " + e.ProgressPercentage);
			// Raises descargando2, which makes Update start descarga1.
			descargando2 = true;
			
		}

		Debug.Log (e.ProgressPercentage);

		carga = (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();

	}

	private void ProgressChanged2(object sender, DownloadProgressChangedEventArgs e)
	{
		// Each finished file counts as 100/7 points and the current one as up to 14, with integer
		// division at each step; 2 files done and 50 percent give 200/7 = 28 plus 700/100 = 7, so
		// 35.
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage * 14)/100);
		if (e.ProgressPercentage == 100)
		{
			Debug.Log("HEMOS DESCARGADO EL SEGUNDO VIDEO " + e.ProgressPercentage);
			// Raises descargando3, the flag the first block of Update tests.
			descargando3 = true;
			
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();

	}
	/// <summary>
	/// Handler for descarga2, the first file Update starts; at 100 it raises descargando4 so the
	/// next frame starts descarga3.
	/// </summary>
	private void ProgressChanged3(object sender, DownloadProgressChangedEventArgs e)
	{
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage * 14)/100);
		if (e.ProgressPercentage == 100)
		{
			Debug.Log("HEMOS DESCARGADO EL TERCER VIDEO " + e.ProgressPercentage);
			descargando4 = true;
			
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();

	}
	/// <summary>
	/// Handler for descarga3; at 100 it raises descargando5, which starts descarga4.
	/// </summary>
	private void ProgressChanged4(object sender, DownloadProgressChangedEventArgs e)
	{
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage *14)/100);
		if(e.ProgressPercentage==100)
		{
			Debug.Log("HEMOS DESCARGADO EL CUARTO VIDEO " + e.ProgressPercentage);
			descargando5 = true;
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();
		
	}
	/// <summary>
	/// Handler for descarga4; at 100 it raises descargando6, which starts descarga5.
	/// </summary>
	private void ProgressChanged5(object sender, DownloadProgressChangedEventArgs e)
	{
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage *14)/100);
		if(e.ProgressPercentage==100)
		{
			Debug.Log("HEMOS DESCARGADO EL QUINTO VIDEO " + e.ProgressPercentage);
			descargando6 = true;
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();
		
	}
	/// <summary>
	/// Handler for descarga5; at 100 it raises descargando7, which starts descarga6.
	/// </summary>
	private void ProgressChanged6(object sender, DownloadProgressChangedEventArgs e)
	{
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage *14)/100);
		if(e.ProgressPercentage==100)
		{
			Debug.Log("HEMOS DESCARGADO EL SEXTO VIDEO " + e.ProgressPercentage);
			descargando7 = true;
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();
		
	}
	/// <summary>
	/// Handler for descarga6; at 100 it raises descargando8, which starts descarga7.
	/// </summary>
	private void ProgressChanged7(object sender, DownloadProgressChangedEventArgs e)
	{
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage *14)/100);
		if(e.ProgressPercentage==100)
		{
			Debug.Log("HEMOS DESCARGADO EL SEPTIMO VIDEO " + e.ProgressPercentage);
			descargando8 = true;
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();
		
	}
	/// <summary>
	/// Handler for descarga7; at 100 it raises descargando9, which starts descarga8.
	/// </summary>
	private void ProgressChanged8(object sender, DownloadProgressChangedEventArgs e)
	{
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage *14)/100);
		if(e.ProgressPercentage==100)
		{
			descargando9=true;
			Debug.Log("HEMOS DESCARGADO EL OCTAVO VIDEO " + e.ProgressPercentage);
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();
		
	}
	
		/// <summary>
		/// Handler for descarga8; at 100 it raises descargando10, which makes Update store the
		/// flag, load A1 and start A4S1. With six files counted, 600/7 = 85 plus 14 shows 99.
		/// </summary>
		private void ProgressChanged9(object sender, DownloadProgressChangedEventArgs e)
	{
		porcentajeVideos = ((porcentajeTotal * 100)/7) + ((e.ProgressPercentage *14)/100);
		if(e.ProgressPercentage==100)
		{
			descargando10=true;
			Debug.Log("HEMOS DESCARGADO EL NOVENO VIDEO " + e.ProgressPercentage);
		}
		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();
		
	}
	
	
	private void ProgressChanged10(object sender, DownloadProgressChangedEventArgs e)
	{
		// Last step: at 100% it marks the content downloaded and loads A1, unless this screen has
		// already gone and the player is in A1.
		if(e.ProgressPercentage>=100 && this != null)
		{
			PlayerPrefs.SetInt("descargados", 1);
			Application.LoadLevel("A1");
			Debug.Log("COMENZAMOS " + e.ProgressPercentage);
			
		}

		carga = (e.ProgressPercentage);
		Debug.Log (e.ProgressPercentage);
		porcentajes = e.ProgressPercentage.ToString();
		
	}

	private void Update()
	{
		
		// Starts the chain only while nothing is stored, pulsadoOk is set and descargando3 is up;
		// clearing descargando3 first keeps later frames from starting it again.
		if(PlayerPrefs.GetInt("descargados")==0 && pulsadoOk && descargando3 == true)
		{
			descargando3 = false;
			
			// Fills the nine URLs whose count ProgressChanged divides by.
			listaDescargas = new List<string>();
			listaDescargas.Add("http://www.videocontent.example/descargas/A1S1.mp4");
            listaDescargas.Add("http://www.videocontent.example/descargas/A0.mp4");
            listaDescargas.Add("http://www.videocontent.example/descargas/A1S2.mp4");
            listaDescargas.Add("http://www.videocontent.example/descargas/A1S3.mp4");
            listaDescargas.Add("http://www.videocontent.example/descargas/A2S0.mp4");
            listaDescargas.Add("http://www.videocontent.example/descargas/A3S0.mp4");
            listaDescargas.Add ("http://www.videocontent.example/descargas/A3S1.mp4");
            listaDescargas.Add ("http://www.videocontent.example/descargas/A3S2.mp4");
            listaDescargas.Add ("http://www.videocontent.example/descargas/A3S3.mp4");

			//start the download
			
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			// Each download gets its own WebClient: Completed counts it, and the progress handler
			// decides which flag comes next.
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged3);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga2);
			
			// DownloadFileAsync returns at once; Update carries on while the file arrives, and the
			// file's events drive the next step.
			myWebClient.DownloadFileAsync(new Uri (this.descarga2), playerfile);
			
			
		}
		
		
		if(descargando1 == true)
		{
			descargando1 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged);
			
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink("http://www.videocontent.example/descargas/A1S1.mp4");
			
			myWebClient.DownloadFileAsync(new Uri ("http://www.videocontent.example/descargas/A1S1.mp4"), playerfile);
		
		}
		
		
		// Started when ProgressChanged raises descargando2.
		if(descargando2 == true)
		{
			descargando2 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged2);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga1);
			
			myWebClient.DownloadFileAsync(new Uri (this.descarga1), playerfile);
			
			
		}
		
		// Each block from here repeats the first one for the next URL: clear the flag, then start
		// that file with the handler that raises the following flag.
		if (descargando4 == true)
		{
			descargando4 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged4);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga3);
			
			myWebClient.DownloadFileAsync(new Uri (this.descarga3), playerfile);
		
		}
		
		
		if(descargando5 == true)
		{
			descargando5 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged5);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga4);
			
			myWebClient.DownloadFileAsync(new Uri (this.descarga4), playerfile);
		
		}
		
			if(descargando6 == true)
		{
			descargando6 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged6);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga5);
			
			myWebClient.DownloadFileAsync(new Uri (this.descarga5), playerfile);
		
		}
		if(descargando7 == true)
		{
			descargando7 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged7);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga6);
			
			myWebClient.DownloadFileAsync(new Uri (this.descarga6), playerfile);
		
		}
		
		
			if(descargando8 == true)
		{
			descargando8 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged8);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga7);
			
			myWebClient.DownloadFileAsync(new Uri (this.descarga7), playerfile);
		
		}
		
			if(descargando9 == true)
		{
			descargando9 = false;
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged9);
			string playerfolder = @Application.persistentDataPath;
			
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink(this.descarga8);
			
			myWebClient.DownloadFileAsync(new Uri (this.descarga8), playerfile);
		
		}
		
		// Marks the content downloaded and asks for A1 before starting the A4S1 download, whose
		// callbacks then find this screen gone and leave the player where he is.
		if(descargando10 == true)
		{
			descargando10 = false;
			PlayerPrefs.SetInt("descargados", 1);
			Application.LoadLevel("A1");
			WebClient myWebClient = new WebClient();
			Debug.Log (myWebClient);
			// Uses Completed9 instead of Completed, so this file is not counted in
			// porcentajeTotal.
			myWebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed9);
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged10);
			string playerfolder = @Application.persistentDataPath;
			
			// A4S1 is a fixed URL, not one of the descarga fields chosen in Start.
			string playerfile = playerfolder + Path.DirectorySeparatorChar + devolverFicheroDeLink("http://www.videocontent.example/descargas/A4S1.mp4");
			
			myWebClient.DownloadFileAsync(new Uri ("http://www.videocontent.example/descargas/A4S1.mp4"), playerfile);
		
		
		}
		
		// Rewritten every frame once pulsadoOk is set, so the text follows porcentajeVideos as
		// progress events change it.
		if(pulsadoOk)
		{
			if(Idiomas.idioma != "Spanish")
			{
				texto.GetComponent<TextMesh>().text = "Downloading content,\n please wait " + porcentajeVideos.ToString() + " %";
			}
			else
			{
				texto.GetComponent<TextMesh>().text = "Descargando Contenido,\n espere por favor " + porcentajeVideos.ToString() + " %";
			}
		}
	}
	
	   private void Completed(object sender, AsyncCompletedEventArgs e)
    {

        // The file counts as finished whether or not e.Error is set, so a failed download still
        // moves the overall percentage forward.
        if ((e.Error != null))
        {
            Debug.Log("ERROR EN LA DESCARGA");
        }
        else
        {
            Debug.Log("No hay errores");
        }
        porcentajeTotal ++;

        Debug.Log("Completado");

    }

    private void Completed9(object sender, AsyncCompletedEventArgs e)
    {

        // Both outcomes set "descargados" and load A1 while this screen is still up, so a failed
        // last file does not hold the player on it.
        if ((e.Error != null))
        {
				PlayerPrefs.SetInt("descargados", 1);
				if(this != null) Application.LoadLevel("A1");
            Debug.Log("ERROR EN LA DESCARGA");
        }
        else
        {
            PlayerPrefs.SetInt("descargados", 1);
			if(this != null) Application.LoadLevel("A1");
            Debug.Log("No hay errores");
        }

        Debug.Log("Completado");

    }
}
