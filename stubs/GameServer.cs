// Stand-in for the game's server, which lists the players' own levels and names the daily challenge.
// A small HTTP server on 127.0.0.1 that answers the game's two pages from a JSON data file (see
// levels.json): the game reaches it through the http_proxy setting, so each request names the
// server's URL in full. HttpListener, bound to 127.0.0.1 alone, turns such requests away as meant for
// another host, so this reads the request line itself.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;

namespace Stubs
{
	public static class GameServer
	{
		/// <summary>
		/// Serves in the background until the process ends; gives the port (a free one for 0).
		/// </summary>
		public static int Start(int port, string dataFile)
		{
			JsonNode data = JsonNode.Parse(File.ReadAllText(dataFile));
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Task.Run(async () =>
			{
				while (true)
				{
					TcpClient client = await listener.AcceptTcpClientAsync();
					_ = Task.Run(() => Answer(client, data));
				}
			});
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		static void Answer(TcpClient client, JsonNode data)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				StreamReader reader = new StreamReader(stream);
				string[] request = (reader.ReadLine() ?? "").Split(' ');
				while (!string.IsNullOrEmpty(reader.ReadLine())) { }
				Uri url = new Uri(new Uri("http://localhost/"), request.Length > 1 ? request[1] : "/");
				string page = Page(url.AbsolutePath, HttpUtility.ParseQueryString(url.Query)["need"], data);
				byte[] body = Encoding.UTF8.GetBytes(page ?? "Not Found");
				string head = (page == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
				stream.Write(Encoding.ASCII.GetBytes(head));
				stream.Write(body);
			}
		}

		/// <summary>
		/// Page N of the list holds levels N*100 to N*100+99 as {"alldata":[...]}; a page past the last
		/// is {}. The daily page is the level's name as plain text.
		/// </summary>
		static string Page(string path, string need, JsonNode data)
		{
			if (path.EndsWith("/dailychanllenge.php"))
				return (string)data["daily"];
			if (!path.EndsWith("/list_new.php") || !int.TryParse(need, out int number) || number < 0)
				return null;
			JsonNode[] levels = data["levels"].AsArray().Skip(number * 100).Take(100).Select(level => level.DeepClone()).ToArray();
			return levels.Length == 0 ? "{}" : new JsonObject { ["alldata"] = new JsonArray(levels) }.ToJsonString();
		}
	}
}
