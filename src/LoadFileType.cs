/*
 * String tags naming the kind of file a load request handles.
 */
using UnityEngine;

public class LoadFileType {
	public static string IMG = "image";
	public static string TEXT = "text";
	public static string UNITY3D = "unity3d";
	public static string MODULE_RESOURCE = "moduleResource";
	public static string BINARY = "binary";
	public static string AUDIO = "audio";
}
