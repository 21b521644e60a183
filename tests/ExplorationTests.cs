/*
 * Drives chapter play through typed commands, mouse moves, presses and frame steps, then checks
 * progAll's public state, active objects and clip sequences. Each test first calls Chapter, which
 * clicks chapterGo on the menu and steps frames through ToPlay until the level takes input. P,
 * Active, Seq and Sfx look objects up by name on every call, so each one reads what the latest
 * frame has built. The checks hold at the exact frame counts the tests step, so changing a count
 * can move a result to a different frame.
 */
using System.Linq;
using GAF.Core;
using UnityEngine;
using Xunit;

/// <summary>Exploration through the example: inventory and drops, pick-ups, hidden items, dialogues
/// and story, hold-to-act hotspots, keypad, computer puzzle.</summary>
public class ExplorationTests : EngineTest
{
	static progAll P => Get<progAll>("progAll");

	/// <summary>Starts chapter nb from the menu and runs until its level (hub 9) takes input.</summary>
	static void Chapter(int nb)
	{
		StartGame();
		Run("click progAll chapterGo " + nb);
		ToPlay();
	}

	static void ToPlay()
	{
		// Steps one frame at a time while the hub is not 9 or the cursor timer is above zero. The
		// 900-frame cap ends the wait if a chapter never reaches play.
		for (int i = 0; i < 900 && (P.hub != 9 || P.cursorTimer > 0); i++) Frames(1);
	}

	static bool Active(string name) => Engine.Find(name).activeSelf;
	static string Seq(string name) => Get<GAFBakedMovieClip>(name).currentSequence.name;
	/// <summary>
	/// Counts the AudioSource components on sfxBox whose clip is named sfx plus nb, so Sfx(7)
	/// counts sfx7 sources. Only sources still attached when it is called are counted.
	/// </summary>
	static int Sfx(int nb) => Engine.Find("progAll.sfxBox").GetComponents<AudioSource>().Count(a => a.clip.name == "sfx" + nb);

	[Fact]
	public void HeldSlotOpensItemAndDropOnItsTargetMovesTheStory()
	{
		Chapter(1);
		// Runs dialogue 5 and waits 400 frames. It then puts item 2 in slot 1, clicks buttonAct 1
		// and waits 30 frames before the slot is used.
		Run("click progAll dialGo 5", "frames 400", "set progAll uv_slot_1 2", "click progAll buttonAct 1", "frames 30");
		Assert.True(Active("itemsSlot1.items.1"));
		// Hovering slot 1 at (90, 480) without pressing writes the item's name into interrBoxx 14.
		Run("mouse 90 480", "frames 1");
		Assert.Equal("WIRE", Engine.Find("progAll.interrBoxx.14").GetComponent<UnityEngine.UI.Text>().text);
		// A 5-frame press takes the item out: the hub goes back to 9, obOn takes the slot's value
		// 2 and the cursor shows items.2.
		Run("press", "frames 5");
		Assert.Equal((9, 2), (P.hub, P.obOn));
		Assert.True(Active("cursor.items.2"));
		// Dragging over the target at screen centre switches dropTarget0 to part_4.
		Run("mouse 640 360", "frames 3");
		Assert.Equal("part_4", Seq("dropTarget0"));
		// Releasing there uses the item: the story stade becomes 5, uv_item_2 becomes 3 and
		// nothing is held.
		Run("release", "frames 1");
		Assert.Equal((5, 3, 0), (P.uv_storyStade, P.uv_item_2, P.obOn));
		// With the story moved on, the hotspot at (1090, 360) is found by a short press and acted
		// on by a long one, which leads to level 2.
		Run("frames 200", "mouse 1090 360", "press", "frames 2", "release", "frames 2", "press", "frames 60");
		Assert.Equal(2, P.lvl);
	}

	[Fact]
	public void DropOffTargetOrInAnotherLevelIsRefusedAndLetsGo()
	{
		Chapter(1);
		// Fills slots 1 and 2 with items 2 and 3, then clicks buttonAct 1 and waits 30 frames
		// before holding a slot.
		Run("set progAll uv_slot_1 2", "set progAll uv_slot_2 3", "click progAll buttonAct 1", "frames 30");
		// Drops item 2 at (1000, 700), where no target lies.
		Run("mouse 90 480", "press", "frames 5", "mouse 1000 700", "release", "frames 1");
		// The refused drop lets go (obOn 0), leaves uv_item_2 at 1 and plays sfx7 once.
		Assert.Equal((0, 1, 1), (P.obOn, P.uv_item_2, Sfx(7)));
		// Slot 2 at (310, 480) gives item 3.
		Run("click progAll buttonAct 1", "frames 30", "mouse 310 480", "press", "frames 5");
		Assert.Equal(3, P.obOn);
		// Item 3 released over the target that took item 2 is refused too: slot 2 keeps 3 and a
		// second sfx7 source plays.
		Run("mouse 640 360", "release", "frames 1");
		Assert.Equal((0, 3, 2), (P.obOn, P.uv_slot_2, Sfx(7)));
	}

	[Fact]
	public void SlotShowsOnlyItsCurrentItemAndOpensOnlyOnAHeldPress()
	{
		Chapter(1);
		// The slot first shows item 2, and setting it to 3 one frame later swaps the image shown.
		Run("set progAll uv_slot_1 2", "click progAll buttonAct 1", "frames 2");
		Run("set progAll uv_slot_1 3", "frames 1");
		Assert.False(Active("itemsSlot1.items.1"));
		Assert.True(Active("itemsSlot1.items.2"));
		// Emptying the slot for one frame and refilling it shows items.2 again, so the image
		// follows the current slot value.
		Run("frames 30", "set progAll uv_slot_1 0", "frames 1", "set progAll uv_slot_1 3", "frames 1");
		Assert.True(Active("itemsSlot1.items.2"));
		// A press released after 2 frames, shorter than the 5 used to take an item, holds nothing.
		// The hub stays at 10, which buttonAct 1 set.
		Run("mouse 90 480", "press", "frames 2", "release", "frames 2");
		Assert.Equal((10, 0), (P.hub, P.obOn));
	}

	[Fact]
	public void PlaceInSlotFillsTheFirstFreeSlotAndRemoveItemClearsEveryCopy()
	{
		Chapter(2);
		// Slot 3 already holds 6 and chapter 2 starts with 2 in slot 1. So placeInSlot 6 fills
		// slot 2, the first at 0, and 19 goes to slot 4. A duplicate is still placed.
		Run("set progAll uv_slot_3 6", "click progAll placeInSlot 6", "click progAll placeInSlot 19");
		Assert.Equal((2, 6, 6, 19), (P.uv_slot_1, P.uv_slot_2, P.uv_slot_3, P.uv_slot_4));
		// removeItem 6 zeroes both slots holding 6 and leaves the other slots where they are,
		// without shifting them.
		Run("click progAll removeItem 6");
		Assert.Equal((2, 0, 0, 19), (P.uv_slot_1, P.uv_slot_2, P.uv_slot_3, P.uv_slot_4));
	}

	[Fact]
	public void TakingASceneItemPutsItInTheFirstFreeSlotAndRemovesIt()
	{
		Chapter(2);
		// Sets item 5 to 3 and switches to level 5, then waits 70 frames until items.6 shows.
		Run("set progAll uv_item_5 3", "click progAll switchLvl 5", "frames 70");
		Assert.True(Active("progAll.items.6"));
		// Taking item 6 puts it in slot 2, the first free one, and sets uv_item_6 to 2. It also
		// destroys takeItem6 and hides the item's image.
		Run("click takeItem6 doIt", "frames 1");
		Assert.Equal((2, 6, 2), (P.uv_slot_1, P.uv_slot_2, P.uv_item_6));
		Assert.Null(Engine.Find("takeItem6"));
		Assert.False(Active("progAll.items.6"));
	}

	[Fact]
	public void HiddenItemIsRecordedCountedAndHidden()
	{
		Chapter(1);
		// Clicking hidden1 records it as 2, shows interrBoxx 59 and writes [1/2] into box 58. Only
		// hidden1's own image hides.
		Run("click hidden1 took", "frames 1");
		Assert.Equal(2, P.uv_hidden_1);
		Assert.True(Active("progAll.interrBoxx.59"));
		Assert.Equal("[1/2]", Engine.Find("progAll.interrBoxx.58").GetComponent<UnityEngine.UI.Text>().text);
		Assert.False(Active("hidden1.img"));
		Assert.True(Active("hidden2.img"));
	}

	[Fact]
	public void HiddenItemIgnoresClicksOutOfPlayAndShowsOnlyInItsChapter()
	{
		Chapter(1);
		// Three clicks are ignored: one with act 0, one while the cursor timer runs, and one in
		// hub 10 after buttonAct 1. uv_hidden_1 stays 1.
		Run("set progAll act 0", "click hidden1 took", "set progAll act 1", "set progAll cursorTimer 1", "click hidden1 took");
		Run("set progAll cursorTimer 0", "click progAll buttonAct 1", "click hidden1 took");
		Assert.Equal((10, 1), (P.hub, P.uv_hidden_1));
		// hidden3 in level 4 stays hidden until the story is 2, which is the story that starting
		// chapter 2 sets with level 4.
		Run("click progAll switchLvl 4", "frames 1");
		Assert.False(Active("hidden3.img"));
		Run("set progAll uv_story 2", "frames 1");
		Assert.True(Active("hidden3.img"));
	}

	[Fact]
	public void StoryStepsRunDialoguesAndLevelsSetTheirObjects()
	{
		Chapter(1);
		// 130 frames after play starts the story is at stade 1, and 40 frames later it is at stade
		// 2.
		Frames(130);
		Assert.Equal(1, P.uv_storyStade);
		Frames(40);
		Assert.Equal(2, P.uv_storyStade);
		// A press at (640, 650) completes tutorial 1 and brings up the first dialogue line.
		Run("mouse 640 650", "press", "frames 2", "release", "frames 150");
		Assert.Equal(2, P.uv_tuto_1);
		Assert.Equal(1, P.dialOn);
		Assert.Equal("- Where am I?", Engine.Find("progAll.dialBoxxTxx").GetComponent<UnityEngine.UI.Text>().text);
		// After 1200 frames the dialogue has ended at stade 4 and its box is hidden.
		Run("frames 1200");
		Assert.Equal((4, 0f), (P.uv_storyStade, P.dialOn));
		Assert.False(Active("progAll.dialBoxx"));
		// Taking item 2 records it, puts it in slot 1 and moves tutorial 2 to 3.
		Run("click takeItem2 doIt", "frames 1");
		Assert.Equal((2, 2, 3), (P.uv_item_2, P.uv_slot_1, P.uv_tuto_2));
		Assert.False(Active("progAll.items.1"));
		// At stade 12, switching to level 7 sets anims 15 to part_3 with no frame step.
		Run("set progAll uv_storyStade 12", "click progAll switchLvl 7");
		Assert.Equal("part_3", Seq("progAll.anims.15"));
		// A slow frame (0.2 s) at 1.07 s into story 7's stade 6 does not step over its move to stade 7.
		Run("set progAll uv_story 7", "set progAll uv_item_85 2", "set progAll uv_storyStade 6", "frames 64", "frames 1 5", "frames 1");
		Assert.Equal(7, P.uv_storyStade);
	}

	[Fact]
	public void DialogueBoxIsClampedAndTimedByTheLineLength()
	{
		Chapter(1);
		// Dialogue 1 gets a 2 s timer and a box at (-490, 300). Dialogue 143 ends with its box at
		// (335, -240).
		Run("click progAll dialGo 1");
		Assert.Equal(2f, P.dialTimer);
		Assert.Equal(new Vector3(-490, 300, 0), P.dialBoxx.transform.localPosition);
		Run("click progAll dialGo 143");
		Assert.Equal(new Vector3(335, -240, 0), P.dialBoxx.transform.localPosition);
	}

	[Fact]
	public void HotspotsClaimASlotEachWhileTheirLevelIsShown()
	{
		Chapter(1);
		// In level 1, hotspot slot 0 is on (2) with id 1, act -2 and x 450, and slot 1 is at 1.
		Assert.Equal((2f, 1f, 1, -2f, 450f), (P.movingMcOn[0], P.movingMcOn[1], P.movingMcID[0], P.movingMcAct[0], P.movingMcX[0]));
		// Level 2 claims two slots, ids 2 and 3, and its first clip moves to (-450, 0).
		Run("click progAll switchLvl 2", "frames 2");
		Assert.Equal((2, 2, 3, -3f, 250f), (P.movingMcNb, P.movingMcID[0], P.movingMcID[1], P.movingMcAct[1], P.movingMcY[1]));
		Assert.Equal(new Vector3(-450, 0, 0), Engine.Find("movingMcs.gaf.0").transform.localPosition);
	}

	[Fact]
	public void PressFindsAHotspotAndHoldingItUntilItsClipEndsActs()
	{
		Chapter(1);
		// A short press over (1090, 360) marks hotspot slot 1 found (2). A 40-frame hold then
		// acts, which stays in level 1 and starts dialogue 281.
		Run("mouse 1090 360", "press", "frames 2", "release", "frames 2");
		Assert.Equal(2f, P.movingMcFound[1]);
		Run("press", "frames 40");
		Assert.Equal((1, 281f), (P.lvl, P.dialOn));
	}

	[Fact]
	public void HoldOnlyCountsWithin120OfAHotspotFromThePressOn()
	{
		Chapter(1);
		// After the hotspot is found, a hold 150 below it is ignored. A hold that starts there and
		// then moves onto the hotspot is ignored too, and the level stays 1.
		Run("mouse 1090 360", "press", "frames 2", "release", "frames 2");
		Run("mouse 1090 510", "press", "frames 60", "release", "frames 1");
		Assert.Equal(1, P.lvl);
		Run("mouse 1090 510", "press", "frames 2", "mouse 1090 360", "frames 60", "release");
		Assert.Equal(1, P.lvl);
	}

	[Fact]
	public void KeypadOpensOnItsCodeAndClearsAWrongOne()
	{
		// In level 46 each keyChestGo digit is appended to keyChestLine. A wrong five-digit code
		// clears after 40 frames with the level unchanged, while 59216 sets item 45 and level 22.
		Chapter(5);
		Run("click progAll switchLvl 46", "frames 2");
		foreach (var d in "12345") Run("click progAll keyChestGo " + d, "frames 1");
		Assert.Equal("12345", P.keyChestLine);
		Run("frames 40");
		Assert.Equal(("", 46), (P.keyChestLine, P.lvl));
		foreach (var d in "59216") Run("click progAll keyChestGo " + d, "frames 1");
		Assert.Equal((2, 22), (P.uv_item_45, P.lvl));
	}

	[Fact]
	public void PuzzleBarsConnectAtThreeAndOne()
	{
		Chapter(4);
		// Opening level 18 and clicking act 2 records item 29 and starts dialogue 235.
		Run("click progAll switchLvl 18", "frames 1", "click puzzle act 2");
		Assert.Equal((2, 235f), (P.uv_item_29, P.dialOn));
		// Buttons 2, 3, 3 and 4, then 150 frames of movement, bring the bars to x 16 and 45. The
		// bars are connected, item 27 is set and both boxes show.
		foreach (var b in "2334") Run("click puzzle act " + b, "frames 1");
		Run("frames 150");
		var pz = Get<computerPuzzle>("puzzle");
		Assert.True(pz.connected);
		Assert.Equal((16f, -41f, 45f), (Mathf.Round(pz.bar_1.transform.localPosition.x), Mathf.Round(pz.bar_1.transform.localPosition.y), Mathf.Round(pz.bar_2.transform.localPosition.x)));
		Assert.Equal((2, true, true), (P.uv_item_27, pz.boxx[0].activeSelf, pz.boxx[1].activeSelf));
	}

	[Fact]
	public void PuzzleButtonsRefuseTheirOneState()
	{
		Chapter(4);
		// Starting from act 1, the presses 3, 2, 3, 4 leave the bars at x 19 and 70. Pressing 3, 4
		// and 1 afterwards still reaches 16 and 45.
		Run("click progAll switchLvl 18", "frames 1", "click puzzle act 1");
		foreach (var b in "3234") Run("click puzzle act " + b, "frames 1");
		Run("frames 150");
		var pz = Get<computerPuzzle>("puzzle");
		Assert.Equal((19f, 70f), (Mathf.Round(pz.bar_1.transform.localPosition.x), Mathf.Round(pz.bar_2.transform.localPosition.x)));
		Run("click puzzle act 3", "click puzzle act 4", "click puzzle act 1", "frames 150");
		Assert.Equal((16f, 45f, 2), (Mathf.Round(pz.bar_1.transform.localPosition.x), Mathf.Round(pz.bar_2.transform.localPosition.x), P.uv_item_27));
	}
}
