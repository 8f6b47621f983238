// Stand-in for the Etier.IconHelper library, which reads the Windows shell's icons and can't be had
// here: every file type gets a blank placeholder icon of the asked size, added once per extension.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Etier.IconHelper
{
    public class IconReader
    {
        public enum IconSize { Large, Small }
    }

    public class IconListManager
    {
        ImageList imageList;
        IconReader.IconSize iconSize;
        Dictionary<String, int> extensionIndexes = new Dictionary<String, int>();

        public IconListManager(ImageList imageList, IconReader.IconSize iconSize)
        {
            this.imageList = imageList;
            this.iconSize = iconSize;
        }

        public int AddFileIcon(String fileName)
        {
            String extension = Path.GetExtension(fileName).ToLowerInvariant();
            int index;
            if (!extensionIndexes.TryGetValue(extension, out index))
            {
                int side = iconSize == IconReader.IconSize.Small ? 16 : 32;
                imageList.Images.Add(new Bitmap(side, side));
                index = imageList.Images.Count - 1;
                extensionIndexes.Add(extension, index);
            }
            return index;
        }
    }
}
