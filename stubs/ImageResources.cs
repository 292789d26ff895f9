using System.Drawing;

// Stand-in: the program's logo art is not part of this source; a blank bitmap of the logo box's size.
public static class ImageResources
{
    public static Image Logo()
    {
        return new Bitmap(112, 45);
    }
}
