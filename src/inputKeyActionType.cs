using UnityEngine;

/// <summary>
/// Names of the actions that key states can be tied to.
/// </summary>
