/*
 * A serializable holder for four integers, three with preset nonzero defaults, and no methods.
 */
using System.Xml.Serialization;
using UnityEngine;

[System.Serializable]
public class saveStuff
{
	public int lvlz;
	public int cash = 2;
	public int item_1 = 3;
	public int item_2 = 4;
}
