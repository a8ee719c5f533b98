using UnityEngine;

public class guiControl : MonoBehaviour {
	
	public static float zval;
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	
	//Function to Calculate The Aspect Ratio
	public static void xfun(float buttonwidth,float buttonheight)
	{
		// A zero height yields Infinity or NaN, not an exception, because this is float division.
		xval=buttonwidth/buttonheight;
	}
	
	//Function to Calculate XDash Value
	public static void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=buttonwidth*minscreen/pageres;
	}
	
	//Function to Calculate YDash Value
	public static void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/xdashval;
	}
	
	//Function to Calculate Zoom Factor
	public static void zfun()
	{
		zval=xval*ydashval;
	}
	
	/// <summary>
	/// Order matters: ydashfun reads xdashval and zfun reads xval and ydashval, so each step needs
	/// the one before. Example: width 200, height 100, pageres 1000, minscreen 600 give xval 2,
	/// xdashval 120, ydashval 5, zval 10.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
