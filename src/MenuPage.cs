using UnityEngine;

/// <summary>
/// Menu screen. The coin total starts from the saved one, so the race-over screen adds to it.
/// </summary>
public class MenuPage : MonoBehaviour
{
	public static float TotalCoins = PlayerPrefs.GetInt (gameEnum.TotalCoins);
}
