using GoogleMobileAds.Api;


namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Represents the Ad positions
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Values follow declaration order, with Top as 0.
		/// </summary>
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	};
	
	/// <summary>
	/// Represents the gender of user
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown is the zero value, so an unset Gender reads Unknown.
		/// </summary>
		Unknown,
		Male,
		Female
	};

}
