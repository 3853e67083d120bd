/*
 * Downloads a fixed list of video files into the app's persistent data folder on first launch and
 * shows progress as the share of files finished. Start reads the descargados preference, which is
 * 0 until set, and either starts one asynchronous WebClient download per link or goes straight to
 * the Menu scene. Each finished download bumps the static counter porcentajeTotal from the
 * completion event. Update compares that counter with the list size, refreshes the on-screen text,
 * and once all files are counted it stores the flag and loads Menu.
 */
using UnityEngine;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;




public class BotonLink : MonoBehaviour {
		private bool copiado;
		private string url;
		public static int porcentajeTotal=0;
		public GameObject texto;
		private List<string> listaDescargas;
		private string pathfichero = "E:\\Descargas\\backup.zip";
		private string porcentajes;
		void Start() {
		if(PlayerPrefs.GetInt("descargados")==0){


			listaDescargas= new List<string>();

			listaDescargas.Add("http://www.content-host.example/descargas/A1S1.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A0.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A1S2.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A1S3.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A2S0.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A3S0.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A3S1.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A3S2.mp4");
			listaDescargas.Add("http://www.content-host.example/descargas/A3S3.mp4");

			// A separate WebClient is created for each link so that all downloads run at the same
			// time, each firing its own events.
			foreach(string str in listaDescargas){
				WebClient w =  new WebClient();
				w.DownloadFileCompleted +=new System.ComponentModel.AsyncCompletedEventHandler(Completed);
				w.DownloadProgressChanged +=new DownloadProgressChangedEventHandler(ProgressChanged);
				string persistentData= Application.persistentDataPath;
				// The local file takes the name after the last slash of the link, so every link in
				// the list must end in a distinct file name.
				string filePath = persistentData+Path.DirectorySeparatorChar+devolverFicheroDeLink(str);
				w.DownloadFileAsync( new System.Uri(str),filePath);	

			}


		}else{
			Application.LoadLevel("Menu");
		}
		}

		void Update(){
		// The list is only built when a download is started, so after an earlier run it stays null
		// and Update does nothing while Menu loads.
		if(listaDescargas==null){
			return;
		}
		if(porcentajeTotal== listaDescargas.Count){
			PlayerPrefs.SetInt("descargados",1);
			Application.LoadLevel("Menu");
		}
		// The percentage counts whole files rather than bytes and uses integer division, e.g. 3 of
		// 9 files gives 300/9 = 33.
		texto.GetComponent<TextMesh>().text="Descargando Contenido, para ello activa\n el WIFI "+(porcentajeTotal*100/listaDescargas.Count).ToString()+" %"	;
		}
public string devolverFicheroDeLink(string descarga){
	string fichero= string.Empty;
	// When there is no slash LastIndexOf returns -1, so Substring(0) returns the whole string.
	int posicion=descarga.LastIndexOf("/");
	fichero=descarga.Substring(posicion+1);
	return fichero;
}

private void ProgressChanged( object sender,DownloadProgressChangedEventArgs e){
	Debug.Log(e.ProgressPercentage);
	int porcentaje = e.ProgressPercentage;
	porcentajes=porcentaje.ToString();

}

/// <summary>
/// Counts each download that ends, whatever its outcome, since e is not inspected.
/// </summary>
private void Completed( object sender ,AsyncCompletedEventArgs e){
	porcentajeTotal++;
	Debug.Log("Completado");
}
}
