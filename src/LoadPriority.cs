/*
 * Integer priority levels for load requests; NORMAL is the default.
 */
using UnityEngine;

public class LoadPriority {
	public static int HIGH = 1;
	public static int NORMAL = 2;
	public static int LOW = 3;
}
