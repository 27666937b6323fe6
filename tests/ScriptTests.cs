/*
 * Drives each game script by reflection and compares the console lines it prints. The constructor,
 * run before every test, clears the saved consent, captures Console output and sets en-US with
 * UTC; as these settings are process-wide, tests run one at a time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    readonly StringWriter output = new();

    public ScriptTests()
    {
        // Consent persists in a file, so one test's answer would otherwise leak into the next.
        File.Delete(Advertisements.ConsentFile);
        Console.SetOut(output);
        Region("en-US", "UTC");
    }

    static void Region(string culture, string zone)
    {
        CultureInfo.CurrentCulture = new CultureInfo(culture);
        Environment.SetEnvironmentVariable("TZ", zone);
        // Makes TimeZoneInfo.Local reread the zone from the new TZ value instead of the cached
        // one.
        TimeZoneInfo.ClearCachedData();
    }

    void Expect(MonoBehaviour script, string method, params string[] lines)
    {
        output.GetStringBuilder().Clear();
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(script, null);
        // Dropping empty entries removes the blank after the trailing newline, so no expected
        // lines means nothing was printed.
        Assert.Equal(lines, output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void StartUpSendsEEAPlayersWithoutConsentToTheConsentScreen()
    {
        var router = new GDPRHandler();
        Expect(router, "Start", "Scene: Main");
        // US is outside the EEA, but DE is inside and has no consent yet.
        Region("de-DE", "UTC");
        Expect(router, "Start", "Scene: GDPR");
        Advertisements.Instance.SetUserConsent(true);
        Expect(router, "Start", "Ads initialized, consent True", "Scene: Main");
    }

    [Fact]
    public void ConsentScreenSavesTheAnswerBeforeAdsStart()
    {
        var screen = new ExampleEEARegionDetector();
        Expect(screen, "Start");
        Expect(screen, "YesButtonPressed", "Ads initialized, consent True", "Scene: Main");
        Expect(screen, "Start", "Ads initialized, consent True", "Scene: Main");
        // No overwrites the Yes in the consent file, so the next Initialize reports False.
        Expect(screen, "NoButtonPressed", "Ads initialized, consent False", "Scene: Main");
    }

    [Fact]
    public void PrivacyLinkOpensThePolicy() =>
        Expect(new ExampleEEARegionDetector(), "OpenPrivacylink", "Open URL: https://privacy.example/policy");

    [Fact]
    public void MenuLoadsEachScreenWithItsAds()
    {
        var menu = new GameController();
        Expect(menu, "Start", "Ads initialized, consent not set");
        Expect(menu, "MainLevel", "Scene: main", "Interstitial ad", "Banner hidden");
        Expect(menu, "TutorialLevel", "Scene: Tutorial", "Log: Tutorial is loaded", "Banner: BOTTOM SmartBanner");
    }

    [Fact]
    public void ExitShowsAnInterstitialThenQuits() =>
        Expect(new GameController(), "Exit", "Interstitial ad", "Quit");

    [Fact]
    public void RegionFallsThroughToTheTimeZoneAndUnknownGoesToMain()
    {
        // An empty culture name gives no locale country, so the zone decides: Europe/Paris is
        // listed under FR, UTC under no country.
        Region("", "Europe/Paris");
        Expect(new GDPRHandler(), "Start", "Scene: GDPR");
        Region("", "UTC");
        Expect(new GDPRHandler(), "Start", "Scene: Main");
    }
}
