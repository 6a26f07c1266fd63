// Stand-in for the Unity engine: WWW is a real HTTP request. The setting GAME_SERVER (for example
// http://127.0.0.1:5080) takes the place of the scheme and host that the scripts name.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		static Task last = Task.CompletedTask;
		readonly Task task;
		public string url { get; private set; }
		public string text { get; private set; } = "";
		public string error { get; private set; }
		public byte[] bytes { get; private set; } = new byte[0];
		public bool isDone { get { return task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = Redirect(url);
			// one request at a time, in the order the scripts make them, as a server sees one client's posts
			lock (client) task = last = last.ContinueWith(_ => Fetch(form)).Unwrap();
		}

		public static string Redirect(string url)
		{
			string server = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (string.IsNullOrEmpty(server)) return url;
			int scheme = url.IndexOf("://", StringComparison.Ordinal);
			int path = scheme < 0 ? -1 : url.IndexOf('/', scheme + 3);
			return server.TrimEnd('/') + (path < 0 ? "/" : url.Substring(path));
		}

		async Task Fetch(WWWForm form)
		{
			try
			{
				HttpResponseMessage r = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				bytes = await r.Content.ReadAsByteArrayAsync();
				text = System.Text.Encoding.UTF8.GetString(bytes);
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; }
		}

		/// <summary>Waits for the answer: the frames run on a simulated clock, so a coroutine that yields the request goes on in the next frame with it.</summary>
		public void Wait() { try { task.Wait(); } catch (Exception) { } }
		public void Dispose() { }
	}
}
