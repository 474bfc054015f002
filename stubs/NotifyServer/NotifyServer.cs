// Stand-in for the game's notification server. It is reached as an HTTP proxy
// (http_proxy=http://127.0.0.1:PORT), so the game's fixed host name needs no change, and it answers
// each GET with the file of the folder named by the last part of the request's path, or 404.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class NotifyServer : IDisposable
{
	readonly TcpListener m_listener;
	readonly string m_folder;
	readonly Action<string> m_log;

	public int port => ((IPEndPoint)m_listener.LocalEndpoint).Port;

	/// <summary>Serves the folder on 127.0.0.1; port 0 takes a free one.</summary>
	public NotifyServer(string _folder, int _port, Action<string> _log)
	{
		m_folder = _folder;
		m_log = _log;
		m_listener = new TcpListener(IPAddress.Loopback, _port);
		m_listener.Start();
		_ = Accept();
	}

	public static void Main(string[] _args)
	{
		if (_args.Length != 2)
		{
			Console.Error.WriteLine("usage: NotifyServer FOLDER PORT");
			Environment.Exit(2);
		}
		using NotifyServer server = new NotifyServer(_args[0], int.Parse(_args[1]), Console.WriteLine);
		Console.WriteLine("serving " + Path.GetFullPath(_args[0]) + " on 127.0.0.1:" + server.port);
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
	}

	public void Dispose() => m_listener.Stop();

	async Task Accept()
	{
		while (true)
		{
			TcpClient client;
			try
			{
				client = await m_listener.AcceptTcpClientAsync();
			}
			catch (Exception)
			{
				return;
			}
			_ = Task.Run(() => Answer(client));
		}
	}

	void Answer(TcpClient _client)
	{
		using (_client)
		{
			NetworkStream stream = _client.GetStream();
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			if (request.Length < 2 || request[0] != "GET") return;

			// A proxy gets the whole address; a plain server gets the path.
			string path = Uri.TryCreate(request[1], UriKind.Absolute, out Uri uri) ? uri.PathAndQuery : request[1];
			m_log(path);
			string file = Path.Combine(m_folder, Path.GetFileName(path.Split('?')[0]));
			bool found = File.Exists(file);
			byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("not found");
			string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
			stream.Write(Encoding.ASCII.GetBytes(head));
			stream.Write(body);
		}
	}
}
