/*
 * Gates entry to the "Main" scene on an ad-consent choice: if consent was already recorded, Start
 * initializes ads and loads the scene at once; otherwise the yes/no handlers record the choice
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExampleEEARegionDetector : MonoBehaviour
{
    void Start()
    {
        if (Advertisements.Instance.UserConsentWasSet())
        {
            Advertisements.Instance.Initialize();
            SceneManager.LoadScene("Main");
        }
    }
    public void update()
    {
      
    }
  

    public void OpenPrivacylink()
    {
        Application.OpenURL("https://privacy.example/policy");
    }


    public void YesButtonPressed()
    {
        // Consent is set before Initialize, the same order Start relies on.
        Advertisements.Instance.SetUserConsent(true);

        Advertisements.Instance.Initialize();
        SceneManager.LoadScene("Main");
    }

    public void NoButtonPressed()
    {
        Advertisements.Instance.SetUserConsent(false);

        Advertisements.Instance.Initialize();
        SceneManager.LoadScene("Main");
    }
}
