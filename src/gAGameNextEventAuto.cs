/*
 * Auto variant that runs the inherited action from autoAction.
 */
using UnityEngine;

public class gAGameNextEventAuto : gAGameNextEvent
{
    public override void autoAction()
    {
        action();

    }

    
}
