/*
 * Runs the download menu against a local content server. Menu0 resets the menu's statics and
 * builds the descargas and OkMenu components around one text object. Fire2 then starts the
 * downloads. WebClient callbacks arrive on other threads, so RunUntil steps frames in real time
 * until a condition holds, and Count reads the engine's event log under its lock. The server is
 * started once for the class, then restarted or stopped by each test that needs it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class DownloadTests : Scene
{
	// The game's WebClient reaches the stand-in server through http_proxy, read once per process.
	static readonly int port = ContentServer.Start ();
	/// <summary>
	/// The static constructor runs after the field initializer, so port is already known when
	/// http_proxy is set.
	/// </summary>
	static DownloadTests () { Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + port); }

	descargas Menu0 ()
	{
		Idiomas.idioma = "English";
		descargas.pulsadoOk = false;
		descargas.porcentajeTotal = 0;
		GameObject texto = Obj ("Texto");
		texto.AddComponent<TextMesh> ();
		descargas d = Obj ("Descargas").AddComponent<descargas> ();
		d.texto = texto;
		OkMenu ok = Obj ("OkMenu").AddComponent<OkMenu> ();
		ok.texto = texto; ok.later = Obj ("Later");
		return d;
	}

	/// <summary>Steps frames in real time until the condition holds or the seconds run out.</summary>
	static void RunUntil (Func<bool> done, float seconds)
	{
		// The loop ends at the time limit without failing, and the assert that follows reports the
		// failure. The 5 ms sleep gives the download threads time between frames.
		for (Stopwatch clock = Stopwatch.StartNew (); !done () && clock.Elapsed.TotalSeconds < seconds;)
		{
			Run ();
			Thread.Sleep (5);
		}
	}

	/// <summary>
	/// Locked because download callbacks add events from other threads while frames run.
	/// </summary>
	static int Count (string line) { lock (Engine.Events) return Engine.Events.Count (e => e == line); }

	[Fact]
	public void AlreadyDownloadedGoesStraightToA1 ()
	{
		PlayerPrefs.SetInt ("descargados", 1);
		Menu0 ();
		Run ();
		Assert.Equal ("A1", Application.loadedLevelName);
	}

	[Fact]
	public void OkDownloadsEveryMovieFromTheServerThenLoadsA1 ()
	{
		// Started again on the same port, because another test may have stopped it.
		ContentServer.Start (port);
		descargas d = Menu0 ();
		Run ();
		Input.Press ("Fire2");
		Run (2);
		Assert.StartsWith ("Downloading content", d.texto.GetComponent<TextMesh> ().text);
		// Waits for 8 "Completado" lines, up to 20 s.
		RunUntil (() => Count ("[log] Completado") == 8, 20);
		Assert.True (Printed ("[server] GET http://www.videocontent.example/descargas/A3S3_EN.mp4 HTTP/1.1"));
		Run ();
		// The last file's callback, arriving once the player is in A1, leaves him there.
		int loads = Count ("[load] A1");
		// The private callback is called by reflection with completion arguments that carry no
		// error and no cancellation.
		typeof (descargas).GetMethod ("Completed9", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (d, new object[] { null, new AsyncCompletedEventArgs (null, false, null) });
		Run ();
		Assert.Equal (loads, Count ("[load] A1"));
		Assert.Equal ("A1", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("descargados"));
		Assert.False (Printed ("[log] ERROR EN LA DESCARGA"));
		Assert.True (System.IO.File.Exists (Application.persistentDataPath + "/A1S2_EN.mp4"));
	}

	[Fact]
	public void ServerDownTakesTheErrorPathAndStays ()
	{
		// With no server, every request fails and the error callback runs.
		ContentServer.Stop ();
		Menu0 ();
		Run ();
		Input.Press ("Fire2");
		Run ();
		RunUntil (() => Printed ("[log] Completado"), 10);
		Assert.True (Printed ("[log] ERROR EN LA DESCARGA"));
		Seconds (1);
		Assert.Equal ("", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("descargados"));
	}
}
