/*
 * Wraps the escape action for the action manager: ini resets it, escape runs one frame of it, and
 * checkExe asks its action check whether to run.
 */
using UnityEngine;

public class IActionEscape : iActionBase {
    public IActionManager iActionManager;
    public actionEscape actionEscape;
    public void ini()
    {
        this.actionEscape.ini();
    }
    public bool escape()
    {
        return (this.actionEscape.escape());
    }
    public override bool checkExe()
    {
        return (this.checkExe1(this.actionEscape.actionCheck));
    }
}
