using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;

namespace DrareRa.ElementUtils.ElementTypeUtils
{
    public static class ElementTypeUtils
    {
        /// <summary>
        /// The type's preview as a WPF image, at the fallback size where the type has none at the asked size
        /// </summary>
        public static BitmapSource GetPreviewImage(ElementType elementType, System.Drawing.Size size, System.Drawing.Size fallbackSize)
        {
            // The asked size first, the fallback only when that gives null; using disposes the
            // bitmap once it is encoded.
            using (var bitmap = elementType.GetPreviewImage(size) ?? elementType.GetPreviewImage(fallbackSize))
            {
                if (bitmap == null)
                    return null;
                var stream = new MemoryStream();
                bitmap.Save(stream, ImageFormat.Png);
                // Rewound so decoding starts at the PNG header.
                stream.Position = 0;
                // OnLoad decodes the whole image now, so the stream is not read again later.
                return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            }
        }
    }
}
