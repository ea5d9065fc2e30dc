// A stand-in for the Facebook SDK for Unity (FB, FBResult, HttpMethod, the delegate types), written from the
// game's calls. Not the SDK: one user and their friends come from facebook-data.json beside it; answers are
// JSON in the shapes the game reads; the login, feed and request dialogs are accepted at once and logged;
// pictures are blank placeholder PNGs served over HTTP on 127.0.0.1. Every call answers before it returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET }
}

public delegate void InitDelegate();

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}

	public FBResult(WWW www)
	{
		Error = www.error;
		if (Error == null)
			Texture = www.texture;
	}

	public string Text { get; }
	public string Error { get; }
	public Texture2D Texture { get; internal set; }
}

public static class FB
{
	// For tests: the next answer that would succeed comes back as an error instead.
	public static bool FailNext;

	sealed class Person
	{
		public string id, first_name, last_name, email, name;
		public bool plays;
	}

	sealed class Data
	{
		public Person user;
		public List<Person> friends;
	}

	static readonly object sync = new object();
	static Data data;
	static string pictureRoot;
	static bool loggedIn;
	static string scope = "";
	static int posts, requests;

	static Data Account
	{
		get
		{
			if (data == null)
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Facebook", "facebook-data.json");
				data = JsonSerializer.Deserialize<Data>(File.ReadAllText(file), new JsonSerializerOptions { IncludeFields = true });
			}
			return data;
		}
	}

	static string FullName => Account.user.first_name + " " + Account.user.last_name;

	public static bool IsInitialized { get; private set; }

	public static void Init(InitDelegate onInitComplete)
	{
		IsInitialized = true;
		onInitComplete?.Invoke();
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		if (Failed(callback))
			return;
		loggedIn = true;
		FB.scope = scope;
		Debug.Log("[facebook] " + FullName + " logged in (" + scope + ")");
		Answer(callback, new { permissions = Permissions() });
	}

	public static void Logout()
	{
		if (loggedIn)
			Debug.Log("[facebook] " + FullName + " logged out");
		loggedIn = false;
	}

	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback)
	{
		if (!LoggedIn(callback) || Failed(callback))
			return;
		string[] parts = query.TrimStart('/').Split('?');
		string fields = parts.Length > 1 && parts[1].StartsWith("fields=") ? parts[1].Substring(7) : null;
		Person user = Account.user;
		switch (parts[0])
		{
			case "me/permissions":
				Answer(callback, Permissions());
				break;
			case "me":
				Answer(callback, new { id = user.id, name = new { first_name = user.first_name, last_name = user.last_name }, email = user.email });
				break;
			case "me/picture":
				FBResult result = Result(new { data = new { url = GetImageUrl(user.id), is_silhouette = true } });
				result.Texture = new Texture2D(50, 50);
				callback(result);
				break;
			case "me/friends":
				List<object> friends = new List<object>();
				foreach (Person friend in Account.friends)
				{
					Dictionary<string, object> entry = new Dictionary<string, object> { { "id", friend.id }, { "name", friend.name } };
					if (fields != null && friend.plays)
						entry[fields] = "installed";
					friends.Add(entry);
				}
				Answer(callback, new { data = new { friends = friends } });
				break;
			default:
				callback(Error("Unknown path components: /" + parts[0]));
				break;
		}
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "",
		string linkDescription = "", string picture = "", string mediaSource = "", FacebookDelegate callback = null)
	{
		if (!LoggedIn(callback) || Failed(callback))
			return;
		posts++;
		Debug.Log("[facebook] " + FullName + " posted on the feed: " + linkName + " - " + linkCaption + " (" + link + ")");
		Answer(callback, new { id = Account.user.id + "_" + posts });
	}

	// filters "app_non_users": the request goes to the friends who don't play yet.
	public static void AppRequest(string message, string filters = "", FacebookDelegate callback = null)
	{
		if (!LoggedIn(callback) || Failed(callback))
			return;
		requests++;
		List<Person> to = Account.friends.Where(f => filters != "app_non_users" || !f.plays).ToList();
		Debug.Log("[facebook] request '" + message + "' sent to " + string.Join(", ", to.Select(f => f.name)));
		Answer(callback, new { request = "request_" + requests, to = to.ToDictionary(f => f.id, f => f.name) });
	}

	// The picture of a user, on the stand-in's local picture server.
	public static string GetImageUrl(string id) => PictureRoot + id + ".png";

	static object Permissions() =>
		new { data = scope.Split(',').Select(p => new { permission = p, status = "granted" }) };

	// Answers the error when nobody is logged in (once: a login made by that callback doesn't count for this call).
	static bool LoggedIn(FacebookDelegate callback)
	{
		if (loggedIn)
			return true;
		callback?.Invoke(Error("An active access token must be used to query information about the current user."));
		return false;
	}

	static bool Failed(FacebookDelegate callback)
	{
		if (!FailNext)
			return false;
		FailNext = false;
		callback?.Invoke(Error("The request failed."));
		return true;
	}

	static FBResult Result(object answer) => new FBResult(JsonSerializer.Serialize(answer));

	static void Answer(FacebookDelegate callback, object answer) => callback?.Invoke(Result(answer));

	static FBResult Error(string message) =>
		new FBResult(JsonSerializer.Serialize(new { error = new { message = message } }), message);

	static byte[] BlankPicture => new Texture2D(50, 50).EncodeToPNG();

	static string PictureRoot
	{
		get
		{
			lock (sync)
			{
				if (pictureRoot == null)
				{
					TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
					probe.Start();
					int port = ((IPEndPoint)probe.LocalEndpoint).Port;
					probe.Stop();
					HttpListener listener = new HttpListener();
					listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
					listener.Start();
					new Thread(() => Serve(listener)) { IsBackground = true }.Start();
					pictureRoot = "http://127.0.0.1:" + port + "/";
				}
				return pictureRoot;
			}
		}
	}

	static void Serve(HttpListener listener)
	{
		byte[] png = BlankPicture;
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			context.Response.ContentType = "image/png";
			context.Response.OutputStream.Write(png, 0, png.Length);
			context.Response.Close();
		}
	}
}
