/*
 * Checks that playing level 7 resets the player and level state, posts the play to a server, and
 * prints the server's reply. The test runs once with a local listener answering and once with
 * none.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class PlayTests
{
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LoadPlayerLevelStartsTheLevelAndPostsThePlay(bool serverup)
	{
		// Sending default HTTP traffic through this local port lets the listener stand in for the
		// server and record the request path and body.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:47831");
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:47831/");
		string posted = null;
		// With serverup false, nothing listens, so the test expects nothing to be recorded and no
		// output to be printed.
		if (serverup)
		{
			listener.Start();
			Task.Run(() =>
			{
				HttpListenerContext context = listener.GetContext();
				posted = context.Request.Url.AbsolutePath + " " + new StreamReader(context.Request.InputStream).ReadToEnd();
				using (StreamWriter writer = new StreamWriter(context.Response.OutputStream))
				{
					writer.Write("plays: 3");
				}
			});
		}
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		Globals.playerlevelid = 7;
		// Both flags start false, so the later assertion shows that Play sets them.
		Globals.playing = Globals.firstroom = false;
		GameObject guy = Scenes.Play().guy;
		System.Console.SetOut(console);
		listener.Close();
		Assert.Equal(Vector2.zero, (Vector2)guy.transform.position);
		Assert.Equal(new Vector2(1, 1), (Vector2)guy.transform.localScale);
		Assert.Equal(Vector2.zero, Globals.currentlevel);
		Assert.True(Globals.playing && Globals.firstroom);
		Assert.Equal(serverup ? "/jrlevelplay.asp LevelID=7" : null, posted);
		Assert.Equal(serverup ? "plays: 3" : System.String.Empty, output.ToString().Trim());
	}
}
