/// <summary>
/// PlayerPrefs keys, each the string of its own name.
/// </summary>
public class gameEnum
{
	public const string NoAds = "NoAds";
	public const string miniPack = "miniPack";
	public const string boosterPack = "boosterPack";
	public const string proPack = "proPack";
	public const string superPack = "superPack";
	public const string megaPack = "megaPack";
	public const string ultraPack = "ultraPack";
	public const string hugePack = "hugePack";
	public const string TotalCoins = "TotalCoins";
}
