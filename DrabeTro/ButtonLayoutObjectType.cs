/*
 * Kinds of object a button layout can hold: a label, a button or an icon.
 */
namespace DrabeTro
{
    public enum ButtonLayoutObjectType
    {
        Label,
        Button,
        Icon
    }
}
