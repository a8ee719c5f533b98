// Stand-in for the payment SDK (billing is not rebuilt): it prints each request and answers unpaid,
// so nothing is ever marked bought.
using System;

public static class SDKUnityProtocolKeys
{
	public const string APP_NAME = "app_name";
	public const string PRODUCT_ID = "product_id";
}

public static class SDKUnityCore
{
	public static void pay (string json)
	{
		Console.WriteLine ("pay " + json);
		Console.WriteLine ("unpaid");
	}
}
