/*
 * Three unsigned quality levels, spaced at 0, 5 and 10.
 */
using UnityEngine;

public class QualityLevel {
	public static uint Low = 0;

	public static uint Normal = 5;

	public static uint High = 10;
}
