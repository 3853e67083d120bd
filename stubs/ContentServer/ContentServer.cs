// Stand-in for the game's content server (videocontent.example, content-host.example), which can't
// be had: a tiny HTTP server on the loopback address that answers every GET with a small
// placeholder file. The game's WebClient reaches it as a proxy named by the standard http_proxy
// variable (http://127.0.0.1:PORT), so the URLs in the code stay as written. Not the maker's server.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.StandIn
{
	public static class ContentServer
	{
		static TcpListener listener;

		/// <summary>Starts serving on the loopback port (0: a free one) and returns the port.</summary>
		public static int Start (int port = 0)
		{
			if (listener != null) return ((IPEndPoint)listener.LocalEndpoint).Port;
			listener = new TcpListener (IPAddress.Loopback, port);
			listener.Start ();
			TcpListener l = listener;
			Task.Run (() => Serve (l));
			return ((IPEndPoint)l.LocalEndpoint).Port;
		}

		/// <summary>Stops serving: requests then fail as with the server down.</summary>
		public static void Stop ()
		{
			if (listener == null) return;
			listener.Stop ();
			listener = null;
		}

		/// <summary>The port named by http_proxy when it points at the loopback address, else 0.</summary>
		public static int ProxyPort ()
		{
			string proxy = Environment.GetEnvironmentVariable ("http_proxy");
			return Uri.TryCreate (proxy, UriKind.Absolute, out Uri u) && IPAddress.TryParse (u.Host, out IPAddress a) && IPAddress.IsLoopback (a) ? u.Port : 0;
		}

		static async Task Serve (TcpListener l)
		{
			while (true)
			{
				TcpClient c;
				try { c = await l.AcceptTcpClientAsync (); } catch (Exception) { return; }
				_ = Task.Run (() => Answer (c));
			}
		}

		static void Answer (TcpClient c)
		{
			using (c)
			using (NetworkStream s = c.GetStream ())
			{
				StreamReader r = new StreamReader (s, Encoding.ASCII);
				string request = r.ReadLine () ?? "";
				while (!string.IsNullOrEmpty (r.ReadLine ())) { }
				string[] parts = request.Split (' ');
				string url = parts.Length > 1 ? parts[1] : "/";
				byte[] body = Encoding.ASCII.GetBytes ("placeholder for " + url + "\n");
				bool get = parts[0] == "GET";
				string head = (get ? "HTTP/1.1 200 OK" : "HTTP/1.1 405 Method Not Allowed") + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + (get ? body.Length : 0) + "\r\nConnection: close\r\n\r\n";
				byte[] h = Encoding.ASCII.GetBytes (head);
				Engine.Print ("[server] " + request);
				s.Write (h, 0, h.Length);
				if (get) s.Write (body, 0, body.Length);
			}
		}
	}
}
