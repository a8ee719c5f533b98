using UnityEngine;

/// <summary>
/// Race camera. It stops when the race ends; displayMinutes and displaySeconds are the race clock.
/// </summary>
public class camfollow : MonoBehaviour
{
	public static camfollow mee;
	public bool stopthiscamera;
	public static int displayMinutes;
	public static int displaySeconds;

	void Start ()
	{
		mee = this;
	}
}
