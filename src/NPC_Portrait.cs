using System.Collections.Generic;
using System.Drawing;

namespace NPC_mod
{
    public class NPC_Portrait
    {
        Bitmap defaultBitmap;
        Bitmap itsCurrentBitmap;
        public bool portraitHasChanged;
        public List<Bitmap> alternativeBitmaps = new List<Bitmap>();
        public bool hasPortraitNames;
        // Base name of the L/M/S.bmp files in the game's portraits folder.
        public string PortraitName;

        public NPC_Portrait(Bitmap defaultImage)
        {
            defaultBitmap = defaultImage;
            resetPortrait();
        }

        // The image shown and installed; setting it marks the portrait as changed.
        public Bitmap currentBitmap
        {
            get { return itsCurrentBitmap; }
            set
            {
                itsCurrentBitmap = value;
                portraitHasChanged = true;
            }
        }

        // The image is copied and released, so its file is not held open.
        public void addAlternateiveImageToList(Image image)
        {
            using (image)
            {
                alternativeBitmaps.Add(new Bitmap(image));
            }
        }

        // An installed custom portrait becomes the default and current image; it is not a change.
        public void changeDefaultImage(Image image)
        {
            using (image)
            {
                defaultBitmap = new Bitmap(image);
            }
            resetPortrait();
        }

        public void resetPortrait()
        {
            itsCurrentBitmap = defaultBitmap == null ? null : new Bitmap(defaultBitmap);
            portraitHasChanged = false;
        }
    }
}
