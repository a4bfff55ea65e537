/*
 * Button handlers: two of them open other games' store pages, and UnlockNew10Lvls only sets the
 * UnlockNewLevels1 PlayerPrefs key to 1.
 */
using UnityEngine;

public class PlayInMyGamesBtn : MonoBehaviour {

    public void OpenURL ()
    { 
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ExamplePartner.StreetGunner");

    }


    public void PlayBasketballFrenzy()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Company.ExamplePartner");
    }

    public void UnlockNew10Lvls()
    {
        PlayerPrefs.SetInt("UnlockNewLevels1", 1);
    }
}
