// Stands in for the game's level server: jrlevelplay.asp counts the plays of each LevelID posted to it since it started.
using System.Collections.Generic;
using System.IO;
using System.Net;

public static class LevelHost
{
	public static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + args[0] + "/");
		listener.Start();
		Dictionary<string, int> plays = new Dictionary<string, int>();
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			string id = System.Web.HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["LevelID"];
			bool play = context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/jrlevelplay.asp" && id != null;
			using (StreamWriter writer = new StreamWriter(context.Response.OutputStream))
			{
				writer.Write(play ? "level " + id + " plays: " + (plays[id] = plays.GetValueOrDefault(id) + 1) : System.String.Empty);
			}
		}
	}
}
