/*
 * Counts app launches in PlayerPrefs and, from the third launch on, may show a rate-us dialog at
 * random until the player has rated. Start bumps the launch count first, then picks the dialog
 * text from the system language, then runs the random check, so the count it reads already
 * includes the current launch. The button methods open the store page directly or show the same
 * dialog. Either way of rating sets the RateIsComplete key, which stops the random prompts.
 */
using UnityEngine;

public class LikeUsBtn : MonoBehaviour {

    string rateUrl = "https://play.google.com/store/apps/details?id=com.examplestudio.smashthetargethitgame";
    string rateText;

    private int CountOfPlay;

	void Start () 
    {
        CountNumberOfPlays();

        //------------------------
        if(Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            rateText = "Якщо вам сподобався Smash The Targets, будьте ласкаві приділити хвилину та оцініть її. Дякуємо за вашу підтримку!";
        }
        //------------------------
        else if(Application.systemLanguage == SystemLanguage.Russian)
        {
            rateText = "Если вам понравился Smash The Targets, пожалуйста уделите минутку и оцените эту игру. Спасибо за вашу поддержку!";
        }
        else
        {
            rateText = "If you enjoy using Smash The Targets, please take a moment to rate it. Thanks for your support!";    
        }

        ShowRandRatePopUp();
    }
	


    public void LikeUs_Btn()
    {
        // This is stored before the page opens, so the random prompt is skipped on later launches
        // even if the player never submits a rating.
        PlayerPrefs.SetInt("RateIsComplete", 1);
        Application.OpenURL(rateUrl);
    }






    public void LikeUsButton()
    {
        // Invoke looks the method up by name, so this string must change if RateDialogPopUp is
        // renamed; the dialog appears after 0.5 seconds.
        Invoke("RateDialogPopUp", 0.5f);
    }



    void RateDialogPopUp()
    {
        AndroidRateUsPopUp dialog = AndroidRateUsPopUp.Create("Rate Us", rateText, rateUrl);
        dialog.addEventListener("complete", OnRatePopUpClose);
        print("Rate us popup shows!");
    }



    void OnRatePopUpClose(CEvent e) {
        ((AndroidRateUsPopUp) e.dispatcher).removeEventListener("complete", OnRatePopUpClose);
        // Only the RATED result is stored; any other result leaves the key absent, so the random
        // prompt can appear again on a later launch.
        AndroidDialogResult result = (AndroidDialogResult)(int)e.data;

        if(result == AndroidDialogResult.RATED)
        {
            PlayerPrefs.SetInt("RateIsComplete", 1);

        }

    }




    void CountNumberOfPlays()
    {
        // First launch: the key is missing and is set to 1; each later launch adds one, so the
        // third launch reads 3.
        if(!PlayerPrefs.HasKey("CountOfPlays"))
        {
            PlayerPrefs.SetInt("CountOfPlays", 1);
        }
        else
        {
            int count = PlayerPrefs.GetInt("CountOfPlays");
            count++;
            PlayerPrefs.SetInt("CountOfPlays", count);
        }

        print("Count of plays = " + PlayerPrefs.GetInt("CountOfPlays"));
    }

    void ShowRandRatePopUp()
    {
        // Only the key's presence is checked, not its value.
        if(!PlayerPrefs.HasKey("RateIsComplete"))
        {
            if(PlayerPrefs.GetInt("CountOfPlays") > 2)
            {
                // Integer Random.Range excludes the upper bound, so this yields 0, 1 or 2 and the
                // dialog has a one-in-three chance on each qualifying launch.
                int randomNum = Random.Range(0,3);
                if (randomNum == 2)
                {
                   Invoke("RateDialogPopUp", 0.8f);
                }
            }
        }
    }






}
