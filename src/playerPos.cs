using UnityEngine;

/// <summary>
/// Exposes the player reference for other components to read.
/// </summary>
public class playerPos : MonoBehaviour
{
    public GameObject player;

    private void Awake()
    {
        // Try to find the player GameObject if not assigned in Inspector
        if (player == null)
        {
            // Matches the exact name "player"; leaves null if absent or inactive.
            player = GameObject.Find("player");
        }
    }
}
