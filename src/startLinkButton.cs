/*
 * A cgStage subclass that adds no members of its own.
 */
using UnityEngine;

public class startLinkButton : cgStage
{

}
