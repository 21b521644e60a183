/*
 * Checks the save round trip through PlayerPrefs by calling progAll's non-public saveGo and loadGo
 * through reflection, on objects that have not run a frame.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SaveTests : EngineTest
{
	static void Call(progAll p, string method) =>
		typeof(progAll).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p, null);

	[Fact]
	public void WhatSaveGoWritesLoadGoReadsBackOnANewProgAll()
	{
		// Gives each public int or float uv_ field a value taken from its index, so every field
		// differs and a swapped key would show.
		var fields = typeof(progAll).GetFields().Where(f => f.Name.StartsWith("uv_") && (f.FieldType == typeof(int) || f.FieldType == typeof(float))).ToList();
		var saved = new GameObject("saved").AddComponent<progAll>();
		for (int i = 0; i < fields.Count; i++)
			fields[i].SetValue(saved, fields[i].FieldType == typeof(int) ? (object)(i + 3) : i + 3.5f);
		Call(saved, "saveGo");

		var loaded = new GameObject("loaded").AddComponent<progAll>();
		Call(loaded, "loadGo");
		// Only fields that got a key are compared. At least 220 must be saved, including a float.
		var kept = fields.Where(f => PlayerPrefs.HasKey(f.Name)).ToList();
		Assert.True(kept.Count >= 220, kept.Count + " keys saved");
		Assert.Contains(kept, f => f.FieldType == typeof(float));
		foreach (var f in kept) Assert.Equal(f.GetValue(saved), f.GetValue(loaded));
	}

	[Fact]
	public void LoadGoReadsNothingWithoutTheStoryKey()
	{
		// No story key is written, so loadGo leaves uv_item_2 at 1 even though its own key holds
		// 3.
		PlayerPrefs.SetInt("uv_item_2", 3);
		var p = new GameObject("p").AddComponent<progAll>();
		p.uv_item_2 = 1;
		Call(p, "loadGo");
		Assert.Equal(1, p.uv_item_2);
	}
}
