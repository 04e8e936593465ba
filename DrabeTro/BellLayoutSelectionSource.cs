/*
 * Pairs an image name with a bell control layout value.
 */
namespace DrabeTro
{
    public class BellLayoutSelectionSource
    {
        public BellLayoutSelectionSource()
        {
        }

        public string ImageName { get; set; }

        public BellControlLayout Layout { get; set; }
    }
}
