// Plain stand-in for the device's share sheet: prints what would be shared and remembers it.
using System;
using UnityEngine;
namespace uk.co.brirodex.pocketuniverse.game;

public static class SocialSharer
{
    public static (string Title, string Url, Texture2D Image) LastShared;

    public static void Share(string title, string url, Texture2D image)
    {
        Console.WriteLine($"Shared \"{title}\" {url} with a {image.width}x{image.height} image");
        LastShared = (title, url, image);
    }
}
