// Stand-in for the phone's share sheet: no account is reached; it prints what would be shared.
using System;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Console.WriteLine("Share: " + title + " " + url);
	}
}
