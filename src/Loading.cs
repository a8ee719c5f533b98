using UnityEngine;

/// <summary>
/// Loading screen. A screen sets levelName and clears loadNow before loading this one; Update
/// then loads levelName once.
/// </summary>
public class Loading : MonoBehaviour
{
	public static bool loadNow;
	public static string levelName;

	void Update ()
	{
		if (!loadNow) {
			loadNow = true;
			Application.LoadLevel (levelName);
		}
	}
}
