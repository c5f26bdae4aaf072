using UnityEngine;

public enum BannerSize
{
    Banner,             // 320x50 Standard Mobile Banner 
    MediumRectangle,    // 300x250 IAB Medium Rectangle 
    IABBanner,          // 468x60 IAB Full-Size Banner 
    Leaderboard,        // 728x90 IAB Leaderboard 
    SmartBanner         // Dynamic ad size for your screen
};

#if UNITY_ANDROID
public enum AndroidStore {
    Google,
    Amazon
}
#endif
