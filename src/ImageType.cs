/*
 * Names six image file formats as distinct values.
 */
namespace ImageToaster
{
	public enum ImageType
	{
		Jpeg,
		Png,
		Bmp,
		Gif,
		Icon,
		Tiff
	}
}
