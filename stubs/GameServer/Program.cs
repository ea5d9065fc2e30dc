// Stands in for the game's server: the pages ServerNamespace.Server posts to, on 127.0.0.1.
// Usage: GameServer [port]   (no port or 0: a free one). Prints "GameServer ready on http://127.0.0.1:<port>/".
// The salt that signs requests comes from GAME_SERVER_MD5_SALT, else the game's own "<MD5_SALT>" placeholder.
// A request is "<any prefix>/<Action>", form fields up; the reply is <reply status="" crc=""><item key="">value</item>...</reply>,
// crc the CRC32 of every key and value in turn. A prefix that holds "corrupt" gets a wrong crc (for tests).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml;

static class GameServer
{
	const int Rejected = 0, Success = 1, MissingParameters = 2;

	class Save { public string Level, Header, Public, Private; public long Saved; }
	class Refund { public string Player; public bool Infinite; public string Type, Value; }

	static readonly string Salt = Environment.GetEnvironmentVariable("GAME_SERVER_MD5_SALT") ?? "<MD5_SALT>";
	static readonly Dictionary<string, Save> saves = new();
	// receiver -> sender -> when (Unix seconds)
	static readonly Dictionary<string, Dictionary<string, long>> helpRequests = new(), help = new();
	static readonly Dictionary<string, Refund> refunds = new();
	static readonly HashSet<string> usedCodes = new();

	static readonly Dictionary<string, string[]> fields = new()
	{
		["TestCRC32andMD5"] = new[] { "test", "crc32", "md5" },
		["SaveGameData"] = new[] { "playerid", "level", "header", "public", "private" },
		["GetGameData"] = new[] { "playerid", "segment" },
		["GetFriends"] = new[] { "playerid", "friends" },
		["SendHelpRequest"] = new[] { "playerid", "friends" },
		["GetHelpRequests"] = new[] { "playerid" },
		["SendHelp"] = new[] { "playerid", "friends" },
		["GetHelp"] = new[] { "playerid" },
		["DeleteHelp"] = new[] { "playerid" },
		["RequestRefund"] = new[] { "code" },
		["GetDLC"] = new[] { "region", "versiononly" },
	};

	static int Main(string[] args)
	{
		string dir = AppContext.BaseDirectory;
		foreach (string line in File.ReadAllLines(Path.Combine(dir, "refunds.txt")))
		{
			string[] f = line.Split(',');
			if (line.StartsWith("#") || f.Length != 5)
				continue;
			refunds[f[0]] = new Refund { Player = f[1], Infinite = f[2] == "infinite", Type = f[3], Value = f[4] };
		}

		int port = args.Length > 0 ? int.Parse(args[0]) : 0;
		if (port == 0)
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
		}
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("GameServer ready on http://127.0.0.1:" + port + "/");

		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			try
			{
				Handle(context, dir);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				context.Response.StatusCode = 500;
				context.Response.Close();
			}
		}
	}

	static void Handle(HttpListenerContext context, string dir)
	{
		string path = context.Request.Url.AbsolutePath;
		string action = path.Substring(path.LastIndexOf('/') + 1);
		string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
		NameValueCollection form = HttpUtility.ParseQueryString(body);
		string[] names;
		if (!fields.TryGetValue(action, out names))
		{
			context.Response.StatusCode = 404;
			context.Response.Close();
			return;
		}

		List<KeyValuePair<string, string>> items = new();
		int status;
		string signed = string.Concat(form.AllKeys.Where(k => k != "hash").Select(k => form[k]));
		if (form["hash"] != Md5(signed + Salt))
			status = Rejected;
		else if (names.Any(n => string.IsNullOrEmpty(form[n])))
			status = MissingParameters;
		else
			status = Run(action, form, items, dir);
		Console.WriteLine(action + " " + (status == Success ? "Success" : status == Rejected ? "Rejected" : "MissingParameters"));

		uint crc = Crc32(string.Concat(items.Select(i => i.Key + i.Value)));
		if (path.Contains("corrupt"))
			crc ^= 1;
		StringBuilder reply = new StringBuilder();
		using (XmlWriter writer = XmlWriter.Create(reply, new XmlWriterSettings { OmitXmlDeclaration = true, NewLineHandling = NewLineHandling.Entitize }))
		{
			writer.WriteStartElement("reply");
			writer.WriteAttributeString("status", status.ToString());
			writer.WriteAttributeString("crc", crc.ToString());
			foreach (KeyValuePair<string, string> item in items)
			{
				writer.WriteStartElement("item");
				writer.WriteAttributeString("key", item.Key);
				writer.WriteString(item.Value);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
		byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString());
		context.Response.ContentType = "text/xml; charset=utf-8";
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}

	// Does the action; fills the reply items and returns the transaction status.
	static int Run(string action, NameValueCollection form, List<KeyValuePair<string, string>> items, string dir)
	{
		string player = form["playerid"];
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		void Add(string key, object value) => items.Add(new KeyValuePair<string, string>(key, value.ToString()));
		void AddAll(Dictionary<string, long> sentAt)
		{
			foreach (KeyValuePair<string, long> entry in sentAt)
				Add(entry.Key, entry.Value);
		}
		string[] friends = (form["friends"] ?? "").Split(',');
		switch (action)
		{
			case "TestCRC32andMD5":
				string test = form["test"];
				if (form["crc32"] != Crc32(test).ToString() || form["md5"] != Md5(test))
					return Rejected;
				Add("crc32", form["crc32"]);
				Add("md5", form["md5"]);
				return Success;
			case "SaveGameData":
				saves[player] = new Save { Level = form["level"], Header = form["header"], Public = form["public"], Private = form["private"], Saved = now };
				return Success;
			case "GetGameData":
				Save save;
				if (!saves.TryGetValue(player, out save))
					return Rejected;
				string data = form["segment"] switch { "1" => save.Header, "2" => save.Public, "3" => save.Private, _ => null };
				if (data == null)
					return Rejected;
				Add("data", data);
				Add("saved", save.Saved);
				return Success;
			case "GetFriends":
				foreach (string friend in friends.Distinct().Where(saves.ContainsKey))
					Add(friend, saves[friend].Public);
				return Success;
			case "SendHelpRequest":
				foreach (string friend in friends.Distinct())
					For(helpRequests, friend)[player] = now;
				Add("count", friends.Distinct().Count());
				return Success;
			case "GetHelpRequests":
				AddAll(For(helpRequests, player));
				return Success;
			case "SendHelp":
				int helped = 0;
				foreach (string friend in friends.Distinct().Where(For(helpRequests, player).Remove))
				{
					For(help, friend)[player] = now;
					helped++;
				}
				Add("count", helped);
				return Success;
			case "GetHelp":
				AddAll(For(help, player));
				return Success;
			case "DeleteHelp":
				help.Remove(player);
				return Success;
			case "RequestRefund":
				Refund refund;
				string code = form["code"];
				if (!refunds.TryGetValue(code, out refund) || (!refund.Infinite && !usedCodes.Add(code)))
					return Rejected;
				Add("player", refund.Player);
				Add("code", code);
				Add("infinite", refund.Infinite ? "1" : "0");
				Add("type", refund.Type);
				Add("value", refund.Value);
				return Success;
			default: // GetDLC
				string region = Path.Combine(dir, "dlc", form["region"]);
				if (Path.GetFileName(form["region"]) != form["region"] || !File.Exists(Path.Combine(region, "version.txt")))
					return Rejected;
				Add("version", File.ReadAllText(Path.Combine(region, "version.txt")).Trim());
				if (form["versiononly"] != "1")
					foreach (string file in Directory.GetFiles(region).Where(f => Path.GetFileName(f) != "version.txt").Order())
						Add(Path.GetFileName(file), Convert.ToBase64String(File.ReadAllBytes(file)));
				return Success;
		}
	}

	static Dictionary<string, long> For(Dictionary<string, Dictionary<string, long>> table, string player)
	{
		Dictionary<string, long> row;
		if (!table.TryGetValue(player, out row))
			table[player] = row = new Dictionary<string, long>();
		return row;
	}

	static string Md5(string text) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));

	// CRC32 from System.IO.Hashing, apart from the game's own.
	static uint Crc32(string text) => System.IO.Hashing.Crc32.HashToUInt32(Encoding.UTF8.GetBytes(text));
}
