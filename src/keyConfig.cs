/*
 * Holds one KeyCode per named game action and publishes them into the static keySet.Config map
 * that every keySet lookup reads. Awake publishes this component's own values. set copies every
 * code from another keyConfig and publishes again, so whichever instance published last wins for
 * the whole game. Because a lookup for an unpublished name throws, some keyConfig must have
 * published before any input is read.
 */
using UnityEngine;

public class keyConfig : MonoBehaviour
{
	public KeyCode Left;

	public KeyCode Right;

	public KeyCode Up;

	public KeyCode Down;

	public KeyCode Taiki;

	public KeyCode Jump;

	public KeyCode MouseL;

	public KeyCode MouseR;

	public KeyCode MouseM;

	public KeyCode Reload;

	public KeyCode Guard;

	public KeyCode KaihiR;

	public KeyCode KaihiL;

	public KeyCode DashC;

	public KeyCode WeaponC1;

	public KeyCode WeaponC2;

	public KeyCode WeaponC3;

	public KeyCode Jikkou;

	public KeyCode MainMenu;

	public KeyCode clickItemMenu;

	public KeyCode itemMenu;

	public KeyCode Map;

	public KeyCode eventTest;

	/// <summary>
	/// Publishing in Awake makes the codes available before other components' Start or Update calls
	/// read keys.
	/// </summary>
	private void Awake()
	{
		set1();
	}

	public void set(keyConfig keyConfig)
	{
		Left = keyConfig.Left;
		Right = keyConfig.Right;
		Up = keyConfig.Up;
		Down = keyConfig.Down;
		Taiki = keyConfig.Taiki;
		Jump = keyConfig.Jump;
		MouseL = keyConfig.MouseL;
		MouseR = keyConfig.MouseR;
		MouseM = keyConfig.MouseM;
		Reload = keyConfig.Reload;
		Guard = keyConfig.Guard;
		KaihiR = keyConfig.KaihiR;
		KaihiL = keyConfig.KaihiL;
		DashC = keyConfig.DashC;
		WeaponC1 = keyConfig.WeaponC1;
		WeaponC2 = keyConfig.WeaponC2;
		WeaponC3 = keyConfig.WeaponC3;
		Jikkou = keyConfig.Jikkou;
		MainMenu = keyConfig.MainMenu;
		clickItemMenu = keyConfig.clickItemMenu;
		itemMenu = keyConfig.itemMenu;
		Map = keyConfig.Map;
		eventTest = keyConfig.eventTest;
		// Republishing is required because Config stores copies of the enum values, not links to
		// these fields.
		set1();
	}

	private void set1()
	{
		keySet.Config["Left"] = Left;
		keySet.Config["Right"] = Right;
		keySet.Config["Up"] = Up;
		keySet.Config["Down"] = Down;
		keySet.Config["Taiki"] = Taiki;
		keySet.Config["Jump"] = Jump;
		keySet.Config["MouseL"] = MouseL;
		keySet.Config["MouseR"] = MouseR;
		keySet.Config["MouseM"] = MouseM;
		keySet.Config["Reload"] = Reload;
		keySet.Config["Guard"] = Guard;
		keySet.Config["KaihiR"] = KaihiR;
		keySet.Config["KaihiL"] = KaihiL;
		keySet.Config["DashC"] = DashC;
		keySet.Config["WeaponC1"] = WeaponC1;
		keySet.Config["WeaponC2"] = WeaponC2;
		keySet.Config["WeaponC3"] = WeaponC3;
		keySet.Config["Jikkou"] = Jikkou;
		// MainMenu is stored under "MainMenuManager", so lookups must use that name rather than
		// the field name.
		keySet.Config["MainMenuManager"] = MainMenu;
		keySet.Config["clickItemMenu"] = clickItemMenu;
		keySet.Config["itemMenu"] = itemMenu;
		keySet.Config["Map"] = Map;
		keySet.Config["eventTest"] = eventTest;
	}
}
