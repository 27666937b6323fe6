/*
 * Decides at startup whether the player must see a consent screen. Start runs an EEA region check
 * that uses telephony, Google service, locale and timezone. The result goes to
 * CheckEEARegionCallback. Players inside the EEA go on to CheckConsent, and everyone else goes
 * straight to the "Main" scene. Advertisements are initialized here only on the EEA path, and only
 * once consent has been recorded.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using EasyMobile;

public class GDPRHandler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        CheckWithCustomMethodList();
    }
    public static void CheckConsent()
    {
        // Without recorded consent, ads stay uninitialized and the "GDPR" scene is loaded instead
        // of "Main".
        if(Advertisements.Instance.UserConsentWasSet())
        {
            Advertisements.Instance.Initialize();
            SceneManager.LoadScene("Main");

        }
        else
        {
            SceneManager.LoadScene("GDPR");
        }

    }
        

    public static void CheckWithCustomMethodList()
    {
        // Check EEA region with custom method list
        var methods = new List<EEARegionValidationMethods>();
        methods.Add(EEARegionValidationMethods.Telephony);
        methods.Add(EEARegionValidationMethods.GoogleService);
        methods.Add(EEARegionValidationMethods.Locale);
        methods.Add(EEARegionValidationMethods.Timezone);
        // The region status is handed to the callback rather than returned here.
        EEARegionValidator.ValidateEEARegionStatus(CheckEEARegionCallback, methods);
    }

    private static void CheckEEARegionCallback(EEARegionStatus result)
    {
        if (result == EEARegionStatus.InEEA)
        {
            CheckConsent();
        }
        else if (result == EEARegionStatus.NotInEEA)
        {
            SceneManager.LoadScene("Main");
        }
        else
        {
            SceneManager.LoadScene("Main");
        }
    }
    public void update()
    {
        
    }
}
