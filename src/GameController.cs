/*
 * Holds menu handlers that switch scenes and drive ad display. Start initializes advertisements.
 * MainLevel shows an interstitial and hides the banner, and Exit quits through the interstitial.
 * The remaining handlers load their scene and show a bottom smart banner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GameController : MonoBehaviour
{
   public void Start()
    {
        Advertisements.Instance.Initialize();
    }
    public void Exit()
    {
        // Application.Quit is passed as the callback, so quitting is left to the interstitial call
        // rather than happening immediately.
        Advertisements.Instance.ShowInterstitial(Application.Quit);
    }

    public void MainLevel()
    {
        // Unity's LoadScene finishes on the next frame, so the ad calls below still run within
        // this handler.
        SceneManager.LoadScene("main");
        Advertisements.Instance.ShowInterstitial();
        Advertisements.Instance.HideBanner();
    }

    public void TutorialLevel()
    {
        SceneManager.LoadScene("Tutorial");
        Debug.Log("Tutorial is loaded");

        Advertisements.Instance.ShowBanner(position: BannerPosition.BOTTOM, BannerType.SmartBanner);

    }
    public void CaractersLevel()
    {
        SceneManager.LoadScene("Caracters");
        Advertisements.Instance.ShowBanner(position: BannerPosition.BOTTOM, BannerType.SmartBanner);
    }
    public void TipsLevel()
    {
        SceneManager.LoadScene("Tips");
        Advertisements.Instance.ShowBanner(position: BannerPosition.BOTTOM, BannerType.SmartBanner);

    }

    public void CoinsLevel()
    {
        SceneManager.LoadScene("Coins");
        Advertisements.Instance.ShowBanner(position: BannerPosition.BOTTOM, BannerType.SmartBanner);

    }
}
