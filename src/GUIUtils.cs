using UnityEngine;

public class GUIUtils
{
	// The shorter side of the screen the art was drawn for.
	public const float pageres = 480;

	/// <summary>
	/// The GUITexture of the active GameObject of that name, its size fitted to this screen with
	/// the aspect kept. At 800 x 480 sizes stay as made.
	/// </summary>
	public static GUITexture FindAndFit (string name)
	{
		GUITexture texture = GameObject.Find (name).GetComponent<GUITexture> ();
		Rect inset = texture.pixelInset;
		guiControl.buttoncalculations (inset.width, inset.height, pageres, System.Math.Min (Screen.width, Screen.height));
		texture.pixelInset = new Rect (inset.x, inset.y, guiControl.xdashval, guiControl.xdashval / guiControl.xval);
		return texture;
	}
}
