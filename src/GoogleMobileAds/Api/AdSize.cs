/*
 * Holds a banner's fixed width and height. Since the constructor is private, sizes come only from
 * the two presets. ToString writes them as width x height, so Banner prints 320x50.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner's size in density-independent pixels.
    /// </summary>
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public static readonly AdSize MediumRectangle = new AdSize(300, 250);

        private readonly int width;
        private readonly int height;

        private AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return width + "x" + height;
        }
    }
}
