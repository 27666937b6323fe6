// Stand-in for the ads plug-in: each call prints what would happen; the consent answer is kept in a file.
using System;
using System.IO;

public enum BannerPosition { BOTTOM }

public enum BannerType { SmartBanner }

public class Advertisements
{
    public const string ConsentFile = "ads-consent.txt";
    public static readonly Advertisements Instance = new();

    public bool UserConsentWasSet() => File.Exists(ConsentFile);

    public void SetUserConsent(bool consent) => File.WriteAllText(ConsentFile, consent.ToString());

    public void Initialize() =>
        Console.WriteLine("Ads initialized, consent " + (UserConsentWasSet() ? File.ReadAllText(ConsentFile) : "not set"));

    public void ShowInterstitial(Action closed = null) { Console.WriteLine("Interstitial ad"); closed?.Invoke(); }

    public void ShowBanner(BannerPosition position, BannerType type) => Console.WriteLine($"Banner: {position} {type}");

    public void HideBanner() => Console.WriteLine("Banner hidden");
}
