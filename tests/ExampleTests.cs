/*
 * Starts the game from its loading scene, checks it settles on hub 2, then drives it with typed
 * commands.
 */
using UnityEngine;
using Xunit;

public class ExampleTests : EngineTest
{
	[Fact]
	public void TheGameStartsFromLoadingAndTakesTypedCommands()
	{
		StartGame();
		var game = Get<progAll>("progAll");
		Assert.Equal(2, game.hub);
		Assert.Null(Engine.Find("loading"));
		Run("set progAll uv_slot_1 6", "click progAll buttonAct 3", "frames 2");
		Assert.Equal(6, game.uv_slot_1);
		Assert.Equal(1, game.muzOn);
	}
}
