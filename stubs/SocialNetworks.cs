// Stand-in for the share plug-in: prints the share instead of opening the phone's share sheet.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url) { Console.WriteLine("share: " + title + " " + url); }
}
