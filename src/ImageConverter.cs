/*
 * Converts each file selected in the shell menu to a chosen image type and writes the new file
 * beside the source, with the same base name and the destination extension. Files already of that
 * type are skipped. Each source is loaded through ImageLoader, so the source file is not held open
 * while the copy is written.
 */
using System;
using System.IO;
using SharpShell;

namespace ImageToaster
{
    internal static class ImageConverter
    {
        internal static void Convert(ImageToasterMenu toaster, ImageType dstFormat)
        {
            foreach (string srcFile in toaster.SelectedItemPaths)
            {
                // An unrecognised source extension makes this check throw NotSupportedException,
                // and nothing here catches it, so the remaining files are not processed.
                if (NeedToConvert(srcFile, dstFormat))
                {
                    string directory = Path.GetDirectoryName(srcFile);
                    string dstFileName = Path.GetFileNameWithoutExtension(srcFile) + ImageFormatHelper.GetExtensionFromType(dstFormat);
                    string dstFile = Path.Combine(directory, dstFileName);
                    MemoryStream stream = null;
                    var newImage = ImageLoader.Load(srcFile, out stream);

                    // Both are released even when saving throws, the image before its stream.
                    using (stream)
                    using (newImage)
                    {
                        // Null means ImageLoader failed and has already shown the error, so this
                        // file is skipped.
                        if (newImage != null)
                        {
                            // Convert it to the destination type
                            newImage.Save(dstFile, ImageFormatHelper.GetImageFormatFromType(dstFormat));
                        }
                    }
                }
            }
        }

        private static bool NeedToConvert(string srcFile, ImageType dstFormat)
        {
            string fileExt = Path.GetExtension(srcFile).ToLowerInvariant();
            ImageType srcFormat = ImageFormatHelper.GetImageTypeFromExtension(fileExt);

            return (dstFormat != srcFormat);
        }
    }
}
