// Stand-in for the DorbeVan ad SDK, an ad service that is not rebuilt here: it shows no ad and only
// keeps the banner position last asked for, so that a run can see it.
public static class DorbeVan
{
	public enum TeldetixAdPostion
	{
		Bottom,
		BottomCenter,
		BottomLeft,
		BottomRight,
		TopCenter
	}

	public static TeldetixAdPostion? bannerAskedFor { get; internal set; }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		bannerAskedFor = position;
	}
}
