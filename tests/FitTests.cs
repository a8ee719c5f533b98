/*
 * Checks the fitting arithmetic: the four statics that buttoncalculations leaves for one input,
 * then FindAndFit on a screen twice the art's size.
 */
using UnityEngine;
using Xunit;

public class FitTests : ScreenTests
{
	[Fact]
	public void ButtonCalculationsChainEachStep ()
	{
		guiControl.buttoncalculations (200, 100, 1000, 600);
		Assert.Equal (2f, guiControl.xval);
		Assert.Equal (120f, guiControl.xdashval);
		Assert.Equal (5f, guiControl.ydashval);
		Assert.Equal (10f, guiControl.zval);
	}

	[Fact]
	public void FindAndFitScalesToTheShorterSideKeepingAspect ()
	{
		Engine.NewScene ();
		new GameObject ("button").AddComponent<GUITexture> ().pixelInset = new Rect (0, 0, 200, 100);
		Screen.width = 1600;
		Screen.height = 960;
		// The shorter side, 960, is twice pageres 480, so 200 x 100 becomes 400 x 200.
		Rect inset = GUIUtils.FindAndFit ("button").pixelInset;
		Assert.Equal (400f, inset.width);
		Assert.Equal (200f, inset.height);
	}
}
