/*
 * Helpers that subscribe a callback to an item's OnSelect or a combo box's OnSelectionChanged.
 */
using UnityEngine;
using System;

public static class ComboBoxEventHandler
{
	public static void addHandler(ComboBoxItem item, Action act)
	{
		item.OnSelect += act;
	}
	public static void addHandler(ComboBox comb, Action<int> act)
	{
		comb.OnSelectionChanged += act;
	}
}
