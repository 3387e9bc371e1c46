// Plain stand-in for the Chartboost ad SDK: a rewarded video is only announced, and rewards 1.
using System;
namespace ChartboostSDK;

public class CBLocation
{
    public static readonly CBLocation Default = new CBLocation();
}

public static class Chartboost
{
    public static event Action<CBLocation, int> didCompleteRewardedVideo;

    public static void showRewardedVideo(CBLocation location)
    {
        Console.WriteLine("Rewarded video shown");
        didCompleteRewardedVideo?.Invoke(location, 1);
    }
}
