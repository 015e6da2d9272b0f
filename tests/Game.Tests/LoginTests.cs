using Game.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
	// The start: GameMain's guest login over the login service, the game-server connection and
	// Player, with the server stand-in on loopback.
	public class LoginTests
	{
		[Fact]
		public void NewGuestCreatesANameAndLogsIn()
		{
			Harness.NewWorld();
			using (new ServerProcess())
			{
				NickButton nick = Program.BuildLogo();
				bool main = false;
				SceneManager.sceneLoaded += (s, m) => main |= s.name == "Main";
				Assert.True(Harness.RunUntil(() => nick.gameObject.activeSelf));
				nick.OnClicked("Tommy");
				Assert.True(Harness.RunUntil(() => main));
				Assert.Equal("Tommy", Player.Me.baseInfo.name);
			}
		}
	}
}
