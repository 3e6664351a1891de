/// <summary>
/// An input mode subclass that adds nothing to the input set reference it inherits.
/// </summary>
public class InputModeKeybordMouse : InputMode
{
}
