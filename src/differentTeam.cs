/*
 * Holds a single GameObject reference exposed as a public field.
 */
using UnityEngine;

public class differentTeam : MonoBehaviour
{
    public GameObject differentTeamObj;
}
