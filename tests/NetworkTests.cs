// The remote-control check and the notification banner, through the notification server
// stand-in.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class NetworkTests
{
	/// <summary>
	/// Name of the stored prefs flag that the remote check reads and writes.
	/// </summary>
	const string s_flag = "recursive_inc_s_a";

	[Fact]
	public void RemoteCheck_StoredFlagQuits()
	{
		Game.Reset();
		// The flag alone, with no answer file served, is expected to quit at start-up and log the
		// error.
		PlayerPrefs.SetInt(s_flag, 1);
		Game.Start();
		Assert.True(Player.quit);
		Assert.Contains("Error #175", Game.log);
	}

	[Fact]
	public void RemoteCheck_Answer6378StoresFlagAndQuits()
	{
		Game.Reset();
		// Files written to Game.folder are what the game's GET requests fetch, because Game.Reset
		// routes HttpClient through the local server as its proxy.
		File.WriteAllText(Path.Combine(Game.folder, "notification_a.txt"), "6378");
		Game.Start();
		Assert.True(Player.quit);
		Assert.Equal(1, PlayerPrefs.GetInt(s_flag));
	}

	[Fact]
	public void RemoteCheck_Answer6379ClearsFlag()
	{
		Game.Reset();
		PlayerPrefs.SetInt(s_flag, 1);
		File.WriteAllText(Path.Combine(Game.folder, "notification_a.txt"), "6379");
		Game.Start();
		Assert.False(Player.quit);
		Assert.False(PlayerPrefs.HasKey(s_flag));
	}

	[Fact]
	public void RemoteCheck_OtherAnswerOrNoServerChangesNothing()
	{
		Game.Reset();
		File.WriteAllText(Path.Combine(Game.folder, "notification_a.txt"), "1234");
		Game.Start();
		Assert.False(Player.quit);
		Assert.False(PlayerPrefs.HasKey(s_flag));

		// With the server disposed, the request fails and WWW records the error, and the game is
		// expected to carry on unchanged.
		Game.StopServer();
		Game.Start();
		Assert.False(Player.quit);
		Assert.False(PlayerPrefs.HasKey(s_flag));
	}

	[Fact]
	public void DeviceReport_IsSentOnce()
	{
		Game.Reset();
		File.WriteAllText(Path.Combine(Game.folder, "notification_d.php"), "1");
		Game.Start();
		// Two starts must yield exactly one device report. The server's callback records each
		// requested path.
		Game.Start();
		Assert.Single(Game.requests, r => r.Contains("notification_d.php?dt=") && r.EndsWith("&dp=none"));
	}

	[Fact]
	public void Banner_LoadsAndAClickOpensItsLinkAndReportsIt()
	{
		Game.Reset();
		File.Copy("data/banner.png", Path.Combine(Game.folder, "notification_t.png"));
		File.WriteAllText(Path.Combine(Game.folder, "notification_l.txt"), "http://www.publisher.example/news\n");
		Game.Start();
		Drawn banner = Game.Control("notification_t.png");
		Player.Tap(banner.rect.x + 10, banner.rect.y + 10);
		Player.Run(0.1f);
		Assert.Contains("open http://www.publisher.example/news", Game.log);
		Assert.False(Game.Shows("notification_t.png"));
		Assert.Contains(Game.requests, r => r.Contains("notification_c.php"));
	}
}
