/*
 * Checks that progAll.tx returns text from the CSV grid according to its language field, and that
 * CSVReader keeps quoted commas and quotes.
 */
using UnityEngine;
using Xunit;

public class TextTests : EngineTest
{
	[Fact]
	public void TxReadsTheRowOfEachTypeInTheLanguageColumn()
	{
		var p = new GameObject("progAll").AddComponent<progAll>();
		Assert.Equal("Chapter", p.tx(2));
		Assert.Equal("CHAPTER", p.tx(2, 2));
		Assert.Equal("Where am I?", p.tx(1, 1, 2));
		Assert.Equal("Wake up", p.tx(1, 1, 5));
		// Compares tx against the raw grid cell; the next assertion makes sure they don't match
		// only because both are empty.
		Assert.Equal(CSVReader.DebugOutputGrid(18, 551), p.tx(1, 1, 4));
		Assert.NotEqual("", p.tx(1, 1, 4));
		// Only language changes before tx(2) is called again, so tx reads it on each call.
		p.language = 9;
		Assert.Equal("Chapitre", p.tx(2));
	}

	[Fact]
	public void QuotedCellsKeepCommasAndQuotesAndOutsideCellsAreEmpty()
	{
		Assert.Equal("Long range, slow reload", CSVReader.DebugOutputGrid(18, 41));
		Assert.Equal("Something is \"wrong\" here.", CSVReader.DebugOutputGrid(18, 222));
		// Coordinates outside the grid give an empty string instead of throwing.
		Assert.Equal("", CSVReader.DebugOutputGrid(40, 2));
		Assert.Equal("", CSVReader.DebugOutputGrid(18, 5000));
	}
}
