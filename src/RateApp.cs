/*
 * Unity component whose Rate method opens the store page held in storeLinkURL.
 */
using UnityEngine;

public class RateApp : MonoBehaviour
{
   public string storeLinkURL = "https://play.google.com/store/apps/developer?id=Example+Studio";

    public RateApp()
    {
    }

    public void Rate()
    {
        GoToMyApp(true);
    }

    public void GoToMyApp(bool googlePlay)
    {

        // Unity opens the URL with the platform's default handler.
        Application.OpenURL(storeLinkURL);

    }

}
