// Stand-in for the game's web server: the .php addresses that the game's scripts post to, on 127.0.0.1.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

// Accounts and saved records live in the data folder, one folder a user (its name in hex):
// account.txt holds the password's SHA-256; each save*.php keeps its "data" field in a file that the
// matching get*.php answers back, empty when nothing is saved.
public class GameServer
{
	static readonly string[] Records = { "accountdata", "playerdata", "playersecundaryskillsdata", "playerweapondata" };

	readonly HttpListener listener = new HttpListener();
	readonly string dataFolder;
	Thread loop;

	public GameServer(string prefix, string dataFolder)
	{
		listener.Prefixes.Add(prefix);
		this.dataFolder = dataFolder;
	}

	public void Start()
	{
		Directory.CreateDirectory(dataFolder);
		listener.Start();
		loop = new Thread(Serve) { IsBackground = true };
		loop.Start();
	}

	public void Stop()
	{
		listener.Stop();
		loop.Join();
	}

	void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (HttpListenerException) { return; }
			catch (ObjectDisposedException) { return; }
			string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
			NameValueCollection form = HttpUtility.ParseQueryString(body);
			string page = Path.GetFileNameWithoutExtension(context.Request.Url.AbsolutePath);
			string reply = Answer(page, form["user"] ?? "", form["userName"] ?? "", form["password"] ?? "", form["data"] ?? "");
			context.Response.StatusCode = reply == null ? 404 : 200;
			byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "Not found");
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	string Answer(string page, string user, string userName, string password, string data)
	{
		string folder = Path.Combine(dataFolder, Convert.ToHexString(Encoding.UTF8.GetBytes(user)));
		string account = Path.Combine(folder, "account.txt");
		string hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password)));
		if (page == "register")
		{
			if (user == "" || userName == "" || password == "") return "Please enter all fields";
			if (File.Exists(account)) return "The user " + user + " already exists";
			Directory.CreateDirectory(folder);
			File.WriteAllText(account, hash + "\n" + userName);
			return "Registered " + user + ", please log in";
		}
		if (page == "accountlogin")
		{
			if (File.Exists(account) && File.ReadAllText(account).Split('\n')[0] == hash) return "Login-Success";
			return "Wrong user or password";
		}
		if (page.StartsWith("get") && Array.IndexOf(Records, page.Substring(3)) >= 0)
		{
			string file = Path.Combine(folder, page.Substring(3) + ".txt");
			return File.Exists(file) ? File.ReadAllText(file) : "";
		}
		if (page.StartsWith("save") && Array.IndexOf(Records, page.Substring(4)) >= 0)
		{
			if (!File.Exists(account)) return "No such user: " + user;
			File.WriteAllText(Path.Combine(folder, page.Substring(4) + ".txt"), data);
			return "Saved";
		}
		return null;
	}
}

static class Program
{
	static void Main(string[] args)
	{
		string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "5080";
		string data = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GAME_SERVER_DATA") ?? "./server-data";
		GameServer server = new GameServer("http://127.0.0.1:" + port + "/", data);
		server.Start();
		TaskCompletionSource end = new TaskCompletionSource();
		Console.CancelKeyPress += (s, e) => { e.Cancel = true; end.TrySetResult(); };
		using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; end.TrySetResult(); });
		new Thread(() => { while (Console.In.Read() >= 0) { } end.TrySetResult(); }) { IsBackground = true }.Start();
		Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
		end.Task.Wait();
		server.Stop();
	}
}
