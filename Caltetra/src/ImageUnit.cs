/// <summary>
/// One image of UIData's grid: how many cells it spans and where its picture is.
/// </summary>
public class ImageUnit
{
	public UISize uiSize = new UISize();
	public UrlText urlText = new UrlText();

	/// <summary>
	/// Counted in grid cells, so a single-cell image is 1 x 1.
	/// </summary>
	public class UISize
	{
		public int width = 1;
		public int height = 1;
	}

	public class UrlText
	{
		public string url = string.Empty;
	}
}
