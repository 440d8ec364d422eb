// Stand-in for the AdColony ad SDK: ads are not rebuilt. One zone key, "videozone1", is a
// rewarded-video zone with a zone id of its own; showing an ad prints "ad: <zone id>".
using System.Collections.Generic;
using UnityEngine;

public enum ADCVideoZoneType { AdColonyRewardedVideo }

public class ADCVideoZone
{
    public ADCVideoZoneType zoneType;
    public string zoneId;
}

public static class ADCAdManager
{
    static readonly Dictionary<string, ADCVideoZone> zones = new Dictionary<string, ADCVideoZone>
    {
        ["videozone1"] = new ADCVideoZone { zoneType = ADCVideoZoneType.AdColonyRewardedVideo, zoneId = "vz0000000000000001" },
    };

    public static ADCVideoZone GetVideoZoneObjectByKey(string zoneKey) => zones[zoneKey];
    public static string GetZoneIdByKey(string zoneKey) => zones[zoneKey].zoneId;

    public static void ShowVideoAdByZoneKey(string zoneKey, bool showPrePopup, bool showPostPopup) =>
        AdColony.ShowVideoAd(GetZoneIdByKey(zoneKey));

    internal static bool IsKnown(string zoneId) => System.Linq.Enumerable.Any(zones.Values, z => z.zoneId == zoneId);
}

public static class AdColony
{
    public static bool IsVideoAvailable(string zoneId) => ADCAdManager.IsKnown(zoneId);
    public static void ShowVideoAd(string zoneId) => Engine.Print("ad: " + zoneId);
}
