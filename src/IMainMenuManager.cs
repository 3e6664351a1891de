/*
 * Holds a mainMenuManager reference for other components to set and read.
 */
using UnityEngine;

public class IMainMenuManager : MonoBehaviour
{
	public mainMenuManager mainMenuManager;
}
