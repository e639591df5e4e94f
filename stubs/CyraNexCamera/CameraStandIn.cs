// Stand-in for a CyraNex network camera (a device): a small HTTP server on 127.0.0.1 with basic
// authentication. It streams the frame files it is given in a loop as multipart parts
// (image/jpeg at /ipcam/mjpeg.mjpg, video/mpeg4 at /ipcam/mpeg4.m4v and /ipcam/mpeg4cif.m4v),
// answers /ini.htm with its key=value<br> lines, and takes /vb.htm?key=value&... commands: it keeps
// the values, answers OK per key and prints each command. No image processing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CyraNexCamera
{
	public class CameraStandIn
	{
		TcpListener m_Listener;
		string m_szUser, m_szPassword;
		List<byte[]> m_lsFrames;
		int m_msFrameInterval;
		List<TcpClient> m_lsClients = new List<TcpClient> ();
		List<string> m_lsCommands = new List<string> ();
		volatile bool m_bStop;

		//
		// What /ini.htm reports; /vb.htm changes it
		//
		public Dictionary<string, string> Values = new Dictionary<string, string> ()
		{
			{"brightness", "128"}, {"contrast", "128"}, {"sharpness", "128"}, {"saturation", "128"},
			{"videocodec", "0"}, {"audioinsamplerate", "0"},
			{"netip", "127.0.0.1"}, {"httpport", "80"}
		};

		public CameraStandIn (int port, string user, string password, IEnumerable<byte[]> frames, int msFrameInterval)
		{
			m_szUser = user;
			m_szPassword = password;
			m_lsFrames = frames.ToList ();
			m_msFrameInterval = msFrameInterval;
			m_Listener = new TcpListener (IPAddress.Loopback, port);
		}

		public int Port {get {return ((IPEndPoint) m_Listener.LocalEndpoint).Port;}}

		//
		// The /vb.htm commands received, in order
		//
		public List<string> Commands {get {lock (m_lsCommands) {return new List<string> (m_lsCommands);}}}

		public void Start ()
		{
			m_Listener.Start ();
			Values["httpport"] = Port.ToString ();
			new Thread (Accept) {IsBackground = true}.Start ();
		}

		//
		// Stops listening and breaks every open connection
		//
		public void Stop ()
		{
			m_bStop = true;
			m_Listener.Stop ();
			lock (m_lsClients)
			{
				foreach (TcpClient c in m_lsClients) {c.Close ();}
				m_lsClients.Clear ();
			}
		}

		void Accept ()
		{
			while (!m_bStop)
			{
				try
				{
					TcpClient c = m_Listener.AcceptTcpClient ();
					lock (m_lsClients) {m_lsClients.Add (c);}
					new Thread (() => Serve (c)) {IsBackground = true}.Start ();
				}
				catch (Exception) {}
			}
		}

		void Serve (TcpClient client)
		{
			try
			{
				using (client)
				{
					NetworkStream s = client.GetStream ();
					StreamReader reader = new StreamReader (s, Encoding.ASCII);
					string request = reader.ReadLine ();
					string auth = null, line;
					while (!string.IsNullOrEmpty (line = reader.ReadLine ()))
					{
						if (line.StartsWith ("Authorization:", StringComparison.OrdinalIgnoreCase)) {auth = line.Substring (14).Trim ();}
					}
					if (request == null) {return;}

					string target = request.Split (' ')[1];
					string path = target.Split ('?')[0];
					string query = target.Contains ("?") ? target.Substring (target.IndexOf ('?') + 1) : "";

					if (auth != "Basic " + Convert.ToBase64String (Encoding.UTF8.GetBytes (m_szUser + ":" + m_szPassword)))
					{
						Reply (s, "401 Unauthorized", "WWW-Authenticate: Basic realm=\"camera\"\r\n", "Unauthorized");
					}
					else if (path == "/ipcam/mjpeg.mjpg") {Stream (s, "image/jpeg");}
					else if (path == "/ipcam/mpeg4.m4v" || path == "/ipcam/mpeg4cif.m4v") {Stream (s, "video/mpeg4");}
					else if (path == "/ini.htm") {Reply (s, "200 OK", "", Ini ());}
					else if (path == "/vb.htm") {Reply (s, "200 OK", "", Command (query));}
					else {Reply (s, "404 Not Found", "", "Not Found");}
				}
			}
			catch (Exception) {}
			finally
			{
				lock (m_lsClients) {m_lsClients.Remove (client);}
			}
		}

		string Ini ()
		{
			StringBuilder sb = new StringBuilder ();
			lock (Values)
			{
				foreach (KeyValuePair<string, string> kv in Values) {sb.Append (kv.Key + "=" + kv.Value + "<br>\r\n");}
			}
			return sb.ToString ();
		}

		string Command (string query)
		{
			StringBuilder sb = new StringBuilder ();
			foreach (string pair in query.Split (new[] {'&'}, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split (new[] {'='}, 2);
				string key = Uri.UnescapeDataString (kv[0]);
				string value = kv.Length > 1 ? Uri.UnescapeDataString (kv[1]) : "";
				lock (Values) {Values[key] = value;}
				lock (m_lsCommands) {m_lsCommands.Add (key + "=" + value);}
				Console.WriteLine ("camera: command {0}={1}", key, value);
				sb.Append ("OK " + key + "\r\n");
			}
			return sb.ToString ();
		}

		static void Reply (Stream s, string status, string headers, string body)
		{
			byte[] b = Encoding.UTF8.GetBytes (body);
			byte[] head = Encoding.ASCII.GetBytes ("HTTP/1.0 " + status + "\r\n" + headers + "Content-Type: text/html\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n");
			s.Write (head, 0, head.Length);
			s.Write (b, 0, b.Length);
		}

		//
		// The frames in a loop, one part each, until the client leaves or the camera stops
		//
		void Stream (Stream s, string contentType)
		{
			byte[] head = Encoding.ASCII.GetBytes ("HTTP/1.0 200 OK\r\nContent-Type: multipart/x-mixed-replace; boundary=camframe\r\nConnection: close\r\n\r\n");
			s.Write (head, 0, head.Length);
			for (int i = 0; !m_bStop && m_lsFrames.Count > 0; i = (i + 1) % m_lsFrames.Count)
			{
				byte[] part = Encoding.ASCII.GetBytes ("--camframe\r\nContent-Type: " + contentType + "\r\nContent-Length: " + m_lsFrames[i].Length + "\r\n\r\n");
				s.Write (part, 0, part.Length);
				s.Write (m_lsFrames[i], 0, m_lsFrames[i].Length);
				s.Write (new byte[] {13, 10}, 0, 2);
				s.Flush ();
				Thread.Sleep (m_msFrameInterval);
			}
		}
	}

	static class Program
	{
		//
		// CyraNexCamera.exe --port N --user U --password P [--fps N] FRAME_FILE_OR_FOLDER...
		//
		static int Main (string[] args)
		{
			int port = 8080, fps = 10;
			string user = "admin", password = "admin";
			List<string> files = new List<string> ();
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse (args[++i]); break;
					case "--user": user = args[++i]; break;
					case "--password": password = args[++i]; break;
					case "--fps": fps = int.Parse (args[++i]); break;
					default:
						if (Directory.Exists (args[i])) {files.AddRange (Directory.GetFiles (args[i]).OrderBy (f => f));}
						else {files.Add (args[i]);}
						break;
				}
			}
			if (files.Count == 0)
			{
				Console.Error.WriteLine ("usage: CyraNexCamera.exe --port N --user U --password P [--fps N] FRAME_FILE_OR_FOLDER...");
				return 2;
			}

			CameraStandIn camera = new CameraStandIn (port, user, password, files.Select (File.ReadAllBytes), 1000/Math.Max (fps, 1));
			camera.Start ();
			Console.WriteLine ("camera: listening on 127.0.0.1:{0} with {1} frame(s); press Enter to stop", camera.Port, files.Count);
			// without a console to read, it runs until it is killed
			if (Console.ReadLine () == null) {Thread.Sleep (Timeout.Infinite);}
			camera.Stop ();
			return 0;
		}
	}
}
