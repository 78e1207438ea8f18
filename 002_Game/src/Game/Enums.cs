/*
 * Declares BorderStyle and Behaviour enums; values are implicit, starting at zero.
 */
namespace TouchGame.Game
{
    public enum BorderStyle
    {
        Auto,
        Hidden,
    }

    public enum Behaviour
    {
        Fixed,
        SnapTarget,
        Draggable,
    }
}
