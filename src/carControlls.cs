using UnityEngine;

/// <summary>
/// The player's car: this run's coins, distance in km and close overtakes.
/// </summary>
public class carControlls : MonoBehaviour
{
	public static carControlls mee;
	public int levelScore;
	public float LevelDistance;
	public int CloseOverTakes;

	void Start ()
	{
		mee = this;
	}
}
