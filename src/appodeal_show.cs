/*
 * Initializes the Appodeal ad SDK at startup, then turns static request flags that other code sets
 * into Appodeal show and hide calls each frame. Update clears show_appo and hide_banner after
 * acting on them. show_banner stays set until hide_banner clears it. Appodeal_show_ad calls the
 * SDK directly for a few request codes instead of waiting for Update.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class appodeal_show : MonoBehaviour
{
    #region Banners
    /// <summary>
    /// One-shot request: Update acts on it once and resets it to false in the same frame.
    /// </summary>
    public static bool show_appo;
    /// <summary>
    /// Not reset by Update, so show(16) is called again every frame until hide_banner clears this
    /// flag.
    /// </summary>
    public static bool show_banner;
    public static bool hide_banner;

    #endregion

    void Start()
    {
        Appodeal.disableLocationPermissionCheck();
       
        // Switches to quality index 3 and passes true, so expensive changes such as anti-aliasing
        // are applied as well.
        QualitySettings.SetQualityLevel(3, true);
        string appKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.initialize(appKey);
        Appodeal.hide(4);
    }
    void Awake()
    {
        Appodeal.disableLocationPermissionCheck();    
    }
    // Update is called once per frame
    void Update()
    {
        if (show_appo == true)
        {
            // A hide call is made both before and after showing.
            Appodeal.hide(4);
            if (Application.loadedLevelName == "secondScene")
            {
                Appodeal.show(3);
            }
            else
            {
                Debug.Log("appodeal show");
                Appodeal.show(3);
            }
            show_appo = false;
            Debug.Log("appodeal show");
            Appodeal.hide(4);          
        }

        if (show_banner == true)
        {
            Appodeal.show(16);
        }
        if (hide_banner == true)
        {      
            // Clearing show_banner here stops the per-frame show calls above.
            Appodeal.hide(4);
            hide_banner = false;
            show_banner = false;
        }    

    }
    /// <summary>
    /// Function to show an Appodeal ad
    /// </summary>
    public static void Appodeal_show_ad(int i)
    {
        // Codes other than 0, 1 and 3 show nothing, but show_appo is still cleared.
        if (i == 0)
        {
            Appodeal.show(1);
        }
        else if (i == 1)
        {
            Appodeal.show(2);
        }
        else if (i == 3)
        {
            Appodeal.show(3);
        }
           
        show_appo = false;
      
    }
}
