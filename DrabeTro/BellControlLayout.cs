/*
 * Layout choices for a bell control: a single button, the full area, or not defined.
 */
namespace DrabeTro
{
    public enum BellControlLayout
    {
        NotDefined = 0,
        SingleButton,
        FullArea
    }
}
