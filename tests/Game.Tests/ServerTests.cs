/*
 * Runs the game's Server coroutines against real game server processes and checks what each
 * request returns and reports. GameServerFixture finds the solution root, starts the server build
 * twice and reads each one's URL from its first output line. ServerTests points both environment
 * URLs at one server before each test. Run drives a coroutine through EngineLoop until idle and
 * requires exactly one connection report, which Info formats as the connection status and then the
 * transaction status. Failures are provoked by a server with another salt, a corrupt path and a
 * port with no listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ServerNamespace;
using UnityEngine;
using Xunit;
using CS = ServerNamespace.Server.ConnectionStatus;
using TS = ServerNamespace.Server.TransactionStatus;

// Starts the game-server stand-in twice on 127.0.0.1: one with the game's salt, one with another salt.
public sealed class GameServerFixture : IDisposable
{
	/// <summary>
	/// Tests append a path such as dev/ or corrupt/ to these URLs. Dir is the server's build
	/// folder, which also holds the dlc files compared byte for byte.
	/// </summary>
	public readonly string Url, OtherSaltUrl, Dir;
	readonly List<Process> processes = new List<Process>();

	public GameServerFixture()
	{
		// Trimming the final slash makes the parent of ".../bin/Debug/net10.0/" come out as
		// ".../bin/Debug", so config becomes "Debug" and the server build of the same
		// configuration is run. The loop then climbs to the folder holding Game.slnx.
		string bin = AppContext.BaseDirectory.TrimEnd('/');
		string config = Path.GetFileName(Path.GetDirectoryName(bin));
		string root = bin;
		while (!File.Exists(Path.Combine(root, "Game.slnx")))
			root = Path.GetDirectoryName(root);
		Dir = Path.Combine(root, "stubs", "GameServer", "bin", config, "net10.0");
		// Null leaves GAME_SERVER_MD5_SALT unset, giving the salt the game uses. The second
		// server's different salt makes it reject the game's requests.
		Url = Start(null);
		OtherSaltUrl = Start("another salt");
	}

	string Start(string salt)
	{
		// Standard output is redirected because the server's first line is read to learn its
		// address.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", new[] { Path.Combine(Dir, "GameServer.dll") }) { RedirectStandardOutput = true };
		if (salt != null)
			start.Environment["GAME_SERVER_MD5_SALT"] = salt;
		Process p = Process.Start(start);
		processes.Add(p);
		// ReadLine blocks until the server prints its ready line, so the constructor returns only
		// after both servers have printed theirs. The URL is the rest of that line.
		string ready = p.StandardOutput.ReadLine();
		Assert.StartsWith("GameServer ready on ", ready);
		return ready.Substring("GameServer ready on ".Length);
	}

	/// <summary>
	/// xUnit creates this fixture once for the ServerTests class and disposes it after the class's
	/// tests, so both processes live that long.
	/// </summary>
	public void Dispose()
	{
		foreach (Process p in processes)
			p.Kill();
	}
}

public class ServerTests : IClassFixture<GameServerFixture>
{
	/// <summary>
	/// An empty behaviour, used only as a host for StartCoroutine.
	/// </summary>
	class Runner : MonoBehaviour { }

	readonly GameServerFixture server;
	readonly List<string> infos = new List<string>();

	/// <summary>
	/// xUnit builds a new instance per test, so every test starts from a reset engine pointed at
	/// the main server, even after FailuresReachTheConnectionInfo repointed it.
	/// </summary>
	public ServerTests(GameServerFixture server)
	{
		this.server = server;
		EngineLoop.Reset();
		Point(server.Url + "dev/");
	}

	/// <summary>
	/// Both environment URLs get the same address, so whichever environment is selected reaches
	/// this server.
	/// </summary>
	static void Point(string devUrl)
	{
		System.Environment.SetEnvironmentVariable("GAME_SERVER_DEV_URL", devUrl);
		System.Environment.SetEnvironmentVariable("GAME_SERVER_PROD_URL", devUrl);
		Server.Connection.Environment = Server.ServersEnvironment.Development;
	}

	/// <summary>
	/// Drops the info text and keeps only the two statuses, e.g. "Success Rejected", which the
	/// tests compare.
	/// </summary>
	void Info(CS cs, TS ts, string info) => infos.Add(cs + " " + ts);

	// Runs one Server coroutine to its end and returns the connection info it reported.
	string Run(IEnumerator routine)
	{
		infos.Clear();
		// RunUntilIdle advances frames until the coroutine, including its HTTP waits, has
		// finished.
		new GameObject("runner").AddComponent<Runner>().StartCoroutine(routine);
		EngineLoop.RunUntilIdle();
		// Fails when the coroutine reported zero times or more than once.
		return Assert.Single(infos);
	}

	/// <summary>
	/// Friend ids are passed wrapped in double quotes, so fr-b becomes "fr-b" with quotes, while
	/// results come back keyed by the bare id.
	/// </summary>
	static string Quoted(string id) => "\"" + id + "\"";

	[Fact]
	public void ScreenLogsEachJob()
	{
		Screens.Server();
		EngineLoop.RunUntilIdle();
		string friends = null;
		// Request Refund is clicked twice: the first redeems for 50, and the second is rejected,
		// as the warning line shows.
		foreach (string label in new[] { "Save Game Data", "Get Header Data", "Get Public Data", "Get Private Data",
			"Get Friend's Public Data", "Send Help Request", "Get Help Requests", "Send Help", "Get Help", "Delete Help",
			"Request Refund", "Request Refund", "Get DLC", "CRC32 and MD5" })
		{
			EngineLoop.Click(label);
			EngineLoop.RunUntilIdle();
			if (label == "Get Friend's Public Data")
				friends = EngineLoop.Buttons[0];
		}
		Assert.Contains("Connect Status: Success, Data Status: Success\n", EngineLoop.Buttons);
		// The GetGameDataSuccess lines are checked apart from the rest because they carry a save
		// time. Find returns the first, which is the header, and it must end in a ten-digit Unix
		// time.
		string saved = EngineLoop.Lines.Find(l => l.StartsWith("GetGameDataSuccess"));
		Assert.Matches(@"^GetGameDataSuccess\(result:'\{""playerid"":""x1"",""pmood5"":""1"",""pmood4"":""2""\}', dateLastSaved:'\d{10}'\)$", saved);
		Assert.Contains(EngineLoop.Lines, l => l.StartsWith("GetGameDataSuccess(result:'{\"pname\":\"Sam\""));
		Assert.Contains(EngineLoop.Lines, l => l.StartsWith("GetGameDataSuccess(result:'{\"score\":200"));
		Assert.StartsWith("Ket: fb-id-100000000000001 , Val: {\"pname\":\"Sam\"", friends);
		// Every remaining line, in order, shows each job logging exactly its own outcome.
		Assert.Equal(new[] {
			"SaveGameDataSuccess(result:'True')",
			"SendHelpRequestSuccess(numOfFriends:'2')",
			"GetHelpRequestsSuccess(helpRequests.Count:'1')",
			"SendHelpSuccess(numOfFriends:'1')",
			"GetHelpSuccess(helpRequests.Count:'1')",
			"DeleteHelpSuccess(success:'True')",
			"RequestRefundSuccess(value:'50')",
			"[warning] RequestRefund: Success, Rejected",
			"Get DLC!",
			"GetDLCSuccess(DLCVersion:'1.0.2',packages:'2')",
			"TestCRC32andMD5Success(result:'CRC32 1095738169, MD5 9e107d9d372bb6826bd81d3542a419d6')",
		}, EngineLoop.Lines.FindAll(l => !l.StartsWith("GetGameDataSuccess")));
	}

	[Fact]
	public void HashMatchesKnownValues()
	{
		// Standard check values of CRC-32 and MD5, including those of empty input.
		Assert.Equal(0xCBF43926u, Hash.CRC32("123456789"));
		Assert.Equal(0u, Hash.CRC32(""));
		Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", Hash.MD5(""));
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Hash.MD5("abc"));
	}

	[Fact]
	public void GameDataKeepsEachSegmentWithItsSaveTime()
	{
		// Taken before saving, so each save time read back must lie between this and now.
		long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		bool saved = false;
		// The segments hold <, &, > and CR LF, showing that they survive form encoding and come
		// back unchanged.
		Assert.Equal("Success Success", Run(Server.Connection.SaveGameData("gd-1", 4, "head", "pub <&>", "priv\r\n", ok => saved = ok, Info)));
		Assert.True(saved);
		foreach (var (segment, expected) in new[] { (Server.DataSegments.HeaderData, "head"), (Server.DataSegments.PublicData, "pub <&>"), (Server.DataSegments.PrivateData, "priv\r\n") })
		{
			string data = null;
			uint when = 0;
			Assert.Equal("Success Success", Run(Server.Connection.GetGameData("gd-1", segment, (d, t) => { data = d; when = t; }, Info)));
			Assert.Equal(expected, data);
			Assert.InRange(when, before, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		}
		bool called = false;
		// An id that never saved still connects but is Rejected, and the data callback is not run.
		Assert.Equal("Success Rejected", Run(Server.Connection.GetGameData("gd-never", Server.DataSegments.HeaderData, (d, t) => called = true, Info)));
		Assert.False(called);
	}

	[Fact]
	public void FriendsGetThePublicDataOfThoseWhoSaved()
	{
		Run(Server.Connection.SaveGameData("fr-a", 1, "h", "a public", "p", ok => { }, Info));
		Run(Server.Connection.SaveGameData("fr-b", 1, "h", "b public", "p", ok => { }, Info));
		Dictionary<string, string> friends = null;
		// Only friends who saved are returned: fr-never is left out, and fr-b maps to its public
		// segment.
		Assert.Equal("Success Success", Run(Server.Connection.GetFriends("fr-a", new[] { Quoted("fr-b"), Quoted("fr-never") }, f => friends = f, Info)));
		Assert.Equal(new Dictionary<string, string> { { "fr-b", "b public" } }, friends);
	}

	[Fact]
	public void HelpGoesFromRequestToHelpToDelete()
	{
		ushort count = 0;
		Dictionary<string, string> found = null;
		// The request goes to both friends, so count becomes 2.
		Assert.Equal("Success Success", Run(Server.Connection.SendHelpRequest("hp-a", new[] { Quoted("hp-b"), Quoted("hp-c") }, n => count = n, Info)));
		Assert.Equal(2, count);
		Run(Server.Connection.GetHelpRequests("hp-b", r => found = r, Info));
		Assert.Equal(new[] { "hp-a" }, found.Keys);
		// Help counts only for those who asked; their request is then gone.
		found["hp-d"] = "0";
		// hp-d never asked, so only hp-b's help to hp-a counts, giving 1.
		Assert.Equal("Success Success", Run(Server.Connection.SendHelp("hp-b", found, n => count = n, Info)));
		Assert.Equal(1, count);
		Run(Server.Connection.GetHelpRequests("hp-b", r => found = r, Info));
		Assert.Empty(found);
		Run(Server.Connection.GetHelp("hp-a", r => found = r, Info));
		Assert.Equal(new[] { "hp-b" }, found.Keys);
		Assert.Equal("Success Success", Run(Server.Connection.DeleteHelp("hp-a", ok => { }, Info)));
		Run(Server.Connection.GetHelp("hp-a", r => found = r, Info));
		Assert.Empty(found);
		// Send Help before any help requests were read sends nobody.
		Assert.Equal("Success MissingParameters", Run(Server.Connection.SendHelp("hp-b", null, n => count = 99, Info)));
		// The callback did not run, so count keeps its earlier 1.
		Assert.Equal(1, count);
	}

	[Fact]
	public void RefundCodesAreRedeemedByTheirRules()
	{
		List<string> refunds = new List<string>();
		// The same code succeeds twice with the same result. Each callback's five values are
		// joined by spaces.
		for (int i = 0; i < 2; i++)
			Assert.Equal("Success Success", Run(Server.Connection.RequestRefund("5555555555", (p, c, inf, type, value) => refunds.Add(p + " " + c + " " + inf + " " + type + " " + value), Info)));
		Assert.Equal(new[] { "fb-id-100000000000002 5555555555 True 2 3", "fb-id-100000000000002 5555555555 True 2 3" }, refunds);
		// A code that is not accepted gives Rejected without a callback, so the list stays at two.
		Assert.Equal("Success Rejected", Run(Server.Connection.RequestRefund("0000000000", (p, c, inf, type, value) => refunds.Add(c), Info)));
		Assert.Equal(2, refunds.Count);
	}

	[Fact]
	public void DlcComesPerRegion()
	{
		string version = null;
		Dictionary<string, byte[]> files = null;
		// With false, the region's files arrive exactly as on disk. With true, below, only the
		// version comes back.
		Assert.Equal("Success Success", Run(Server.Connection.GetDLC("na", false, (v, f) => { version = v; files = f; }, Info)));
		Assert.Equal("1.0.2", version);
		Assert.Equal(new[] { "levels.csv", "settings.txt" }, files.Keys);
		Assert.Equal(File.ReadAllBytes(Path.Combine(server.Dir, "dlc", "na", "levels.csv")), files["levels.csv"]);
		Run(Server.Connection.GetDLC("na", true, (v, f) => { version = v; files = f; }, Info));
		Assert.Equal("1.0.2", version);
		Assert.Empty(files);
		// An unknown region is Rejected.
		Assert.Equal("Success Rejected", Run(Server.Connection.GetDLC("xx", false, (v, f) => version = null, Info)));
	}

	[Fact]
	public void FailuresReachTheConnectionInfo()
	{
		bool called = false;
		// An empty header segment gives MissingParameters, and the callback is not run.
		Assert.Equal("Success MissingParameters", Run(Server.Connection.SaveGameData("er-a", 1, "", "pub", "priv", ok => called = true, Info)));

		// A server with another salt rejects the game's requests.
		Point(server.OtherSaltUrl + "dev/");
		Assert.Equal("Success Rejected", Run(Server.Connection.GetHelp("er-a", h => called = true, Info)));

		// The corrupt/ path makes the connection status CurruptedData while the transaction status
		// stays Success.
		Point(server.Url + "corrupt/");
		Assert.Equal("CurruptedData Success", Run(Server.Connection.GetHelp("er-a", h => called = true, Info)));

		// Port 0 picks a free port, and stopping the listener at once leaves nothing listening
		// there, so the request cannot connect.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Point("http://127.0.0.1:" + port + "/");
		Assert.StartsWith("DidNotConnect", Run(Server.Connection.GetHelp("er-a", h => called = true, Info)));
		// None of the failing cases ran its success callback.
		Assert.False(called);
	}
}
