/*
 * Holds a width and a height, either of which may be null, fixed once constructed.
 */
namespace AgrarWetter.Utils.CustomComponents
{
    public class ImageSize
    {
        public ImageSize(int? width, int? height)
        {
            Width = width;
            Height = height;
        }

        public int? Width { get; private set; }

        public int? Height { get; private set; }
    }
}
