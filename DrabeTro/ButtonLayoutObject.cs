/*
 * Holds one element of a doorbell layout: its vertical span, kind, font size, the button it
 * belongs to, and its source.
 */
using Xamarin.Forms;

namespace DrabeTro
{
    public class ButtonLayoutObject
    {
        public float Top { get; set; }
        public float Bottom { get; set; }
        public ButtonLayoutObjectType ItemType { get; set; }
        public double FontSize { get; set; }
        public int ButtonIndex { get; set; }
        public bool NameIsInButton { get; set; }
        public string Source { get; set; }
    }
}
