/*
 * Drives the server screen through its environment button: clicking Dev switches the shared
 * Server.Connection to Production and shows Prod instead, and clicking Prod switches it back.
 */
using ServerNamespace;
using UnityEngine;
using Xunit;

public class ServerScreenTests
{
	[Fact]
	public void DevButtonSwitchesToProductionAndBack()
	{
		EngineLoop.Reset();
		Screens.Server();
		EngineLoop.RunUntilIdle();
		Assert.Contains("Dev", EngineLoop.Buttons);

		EngineLoop.Click("Dev");
		EngineLoop.RunUntilIdle();
		Assert.Equal(Server.ServersEnvironment.Production, Server.Connection.Environment);
		Assert.Contains("Prod", EngineLoop.Buttons);
		Assert.DoesNotContain("Dev", EngineLoop.Buttons);

		EngineLoop.Click("Prod");
		EngineLoop.RunUntilIdle();
		Assert.Equal(Server.ServersEnvironment.Development, Server.Connection.Environment);
		Assert.Contains("Dev", EngineLoop.Buttons);
	}
}
