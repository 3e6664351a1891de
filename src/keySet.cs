/*
 * Looks up configured KeyCodes by action name and passes them to Unity's Input key queries. A name
 * missing from Config throws KeyNotFoundException from the dictionary indexer.
 */
using System.Collections.Generic;
using UnityEngine;

public class keySet : MonoBehaviour
{
	public static Dictionary<string, KeyCode> Config = new Dictionary<string, KeyCode>();

	public static bool GetKey(string key)
	{
		return Input.GetKey(Config[key]);
	}

	public static bool GetKeyDown(string key)
	{
		return Input.GetKeyDown(Config[key]);
	}

	public static bool GetKeyUp(string key)
	{
		return Input.GetKeyUp(Config[key]);
	}
}
