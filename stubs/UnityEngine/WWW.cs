// Part of the headless stand-in for Unity: WWW and WWWForm over HttpClient, and the host mapping of <ResourcesPath>/hosts.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace UnityEngine;

// each line "host target" (e.g. "game.example 127.0.0.1:47080") sends URLs of that host to the target
internal static class Hosts
{
	static readonly Regex url = new Regex(@"^([A-Za-z][A-Za-z0-9+.-]*://)([^/:?#]+)(:\d+)?(.*)$", RegexOptions.Singleline);
	internal static string Map(string u)
	{
		var file = Path.Combine(Player.ResourcesPath, "hosts.txt");
		var m = u == null ? null : url.Match(u);
		if (m == null || !m.Success || !File.Exists(file)) return u;
		foreach (var line in File.ReadAllLines(file))
		{
			var p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (p.Length < 2 || p[0].StartsWith("#") || !string.Equals(p[0], m.Groups[2].Value, StringComparison.OrdinalIgnoreCase)) continue;
			return m.Groups[1].Value + p[1] + (p[1].Contains(':') ? "" : m.Groups[3].Value) + m.Groups[4].Value;
		}
		return u;
	}
}

public sealed class WWWForm
{
	readonly List<(string name, byte[] data, string file, string mime)> parts = new List<(string, byte[], string, string)>();
	readonly string boundary = "----UnityBoundary" + Guid.NewGuid().ToString("N").Substring(0, 16);
	bool multipart;
	public void AddField(string fieldName, string value) => parts.Add((fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null));
	public void AddBinaryData(string fieldName, byte[] contents) => AddBinaryData(fieldName, contents, null, null);
	public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType = null)
	{
		multipart = true;
		parts.Add((fieldName, contents ?? new byte[0], string.IsNullOrEmpty(fileName) ? "file.dat" : fileName, string.IsNullOrEmpty(mimeType) ? "application/octet-stream" : mimeType));
	}
	public Dictionary<string, string> headers => new Dictionary<string, string> { ["Content-Type"] = multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded" };
	public byte[] data
	{
		get
		{
			if (!multipart) return Encoding.UTF8.GetBytes(string.Join("&", parts.Select(p => Uri.EscapeDataString(p.name) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(p.data)))));
			var o = new MemoryStream();
			void W(string s) { var b = Encoding.UTF8.GetBytes(s); o.Write(b, 0, b.Length); }
			foreach (var p in parts)
			{
				W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + p.name + "\"" + (p.file != null ? "; filename=\"" + p.file + "\"" : "") + "\r\n");
				W(p.file != null ? "Content-Type: " + p.mime + "\r\n\r\n" : "Content-Type: text/plain; charset=\"utf-8\"\r\n\r\n");
				o.Write(p.data, 0, p.data.Length);
				W("\r\n");
			}
			W("--" + boundary + "--\r\n");
			return o.ToArray();
		}
	}
}

// the request runs on a worker thread; yield it from a coroutine (or poll isDone) like Unity's WWW
public class WWW : CustomYieldInstruction, IDisposable
{
	static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
	volatile bool done;
	byte[] body = new byte[0];
	string err;

	public WWW(string url) : this(url, null, null) { }
	public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
	public WWW(string url, byte[] postData) : this(url, postData, null) { }
	public WWW(string url, byte[] postData, Dictionary<string, string> headers)
	{
		this.url = url;
		var target = Hosts.Map(url);
		Task.Run(async () =>
		{
			try
			{
				var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, target);
				if (postData != null) req.Content = new ByteArrayContent(postData);
				if (headers != null)
					foreach (var h in headers)
					{
						if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) { if (req.Content != null) req.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(h.Value); }
						else req.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				if (postData != null && req.Content.Headers.ContentType == null) req.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				using (var r = await http.SendAsync(req))
				{
					body = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
			}
			catch (Exception e) { err = e.InnerException?.Message ?? e.Message; }
			finally { done = true; }
		});
	}
	public string url { get; }
	public bool isDone => done;
	public override bool keepWaiting => !done;
	/// <summary>
	/// Only 0 or 1 here, unlike Unity, which reports fractional download progress.
	/// </summary>
	public float progress => done ? 1f : 0f;
	public string error => done ? err : null;
	public byte[] bytes => done ? body : new byte[0];
	public string text => done ? Encoding.UTF8.GetString(body).TrimStart('\uFEFF') : "";
	public Texture2D texture { get { var t = new Texture2D(); t.LoadImage(bytes); return t; } }
	/// <summary>
	/// Empty body: the request keeps running to its end, whereas Unity's Dispose aborts it.
	/// </summary>
	public void Dispose() { }
}
