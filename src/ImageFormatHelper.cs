/*
 * Translates between file extensions, the ImageType enum and System.Drawing ImageFormat values.
 * Each mapping covers the same six kinds of image and throws NotSupportedException for anything
 * else. IsSupported turns that exception into a yes-or-no answer, so callers can test an extension
 * before converting it.
 */
using System;
using System.Drawing.Imaging;

namespace ImageToaster
{
    internal static class ImageFormatHelper
    {
        /// <summary>
        /// Any exception counts as unsupported, including the one a null extension raises when it
        /// is lowercased.
        /// </summary>
        internal static bool IsSupported(string extension)
        {
            try
            {
                GetImageFormatFromExtension(extension);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static ImageFormat GetImageFormatFromExtension(string extension)
        {
            // Lowercasing here lets ".PNG" match. GetImageTypeFromExtension does not lowercase, so
            // its callers must.
            extension = extension.ToLowerInvariant();

            switch (extension)
            {
                case ".jpg":
                case ".jpeg":
                return GetImageFormatFromType(ImageType.Jpeg);

                case ".png":
                return GetImageFormatFromType(ImageType.Png);

                case ".bmp":
                return GetImageFormatFromType(ImageType.Bmp);

                case ".gif":
                return GetImageFormatFromType(ImageType.Gif);

                case ".ico":
                return GetImageFormatFromType(ImageType.Icon);

                case ".tif":
                case ".tiff":
                return GetImageFormatFromType(ImageType.Tiff);

                default:
                // The exception message carries the lowercased extension.
                throw new NotSupportedException(extension);
            }
        }

        internal static ImageFormat GetImageFormatFromType(ImageType type)
        {
            switch (type)
            {
                case ImageType.Jpeg:
                return ImageFormat.Jpeg;

                case ImageType.Png:
                return ImageFormat.Png;

                case ImageType.Bmp:
                return ImageFormat.Bmp;

                case ImageType.Gif:
                return ImageFormat.Gif;

                case ImageType.Icon:
                return ImageFormat.Icon;

                case ImageType.Tiff:
                return ImageFormat.Tiff;

                default:
                // Reached for any ImageType value other than the six handled above.
                throw new NotSupportedException(type.ToString());
            }
        }

        internal static string GetExtensionFromType(ImageType type)
        {
            // Where a type has two extensions, the short one is returned, so ".jpeg" maps to Jpeg
            // and back to ".jpg", and ".tiff" comes back as ".tif".
            switch (type)
            {
                case ImageType.Jpeg:
                return ".jpg";

                case ImageType.Png:
                return ".png";

                case ImageType.Bmp:
                return ".bmp";

                case ImageType.Gif:
                return ".gif";

                case ImageType.Icon:
                return ".ico";

                case ImageType.Tiff:
                return ".tif";

                default:
                throw new NotSupportedException(type.ToString());
            }
        }

        internal static ImageType GetImageTypeFromExtension(string ext)
        {
            // Matching is case-sensitive: ".JPG" falls to the default and throws, which is why
            // ImageConverter lowercases the extension before calling this.
            switch (ext)
            {
                case ".jpg":
                case ".jpeg":
                return ImageType.Jpeg;

                case ".png":
                return ImageType.Png;

                case ".bmp":
                return ImageType.Bmp;

                case ".gif":
                return ImageType.Gif;

                case ".ico":
                return ImageType.Icon;

                case ".tif":
                case ".tiff":
                return ImageType.Tiff;

                default:
                throw new NotSupportedException(ext);
            }
        }
    }
}
