using UnityEngine;

/// <summary>
/// Names of the actions that key states can be tied to.
/// </summary>
public enum inputKeyActionType {
    attack,correction,hengeChange,packOpen,pakkun,dash,movePower_Up,ai_debug
}
