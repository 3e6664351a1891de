/*
 * Refreshes the AI command string from enemyAi before the shared update runs, so AI keys read this
 * frame's command.
 */
using UnityEngine;

public class inputSetAi : inputSetManagerBase
{
	public enemyAiBase enemyAi;

	public string ai;

	public override void update()
	{
		ai = enemyAi.ai();
		base.update();
	}
}
