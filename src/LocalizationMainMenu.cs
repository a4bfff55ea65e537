/*
 * Sets four main-menu button labels from the device's system language: Ukrainian and Russian get
 * their own strings, and every other language falls back to English. Start first fills the four
 * private text fields through SetLanguage and then copies them into the labels with SetValues;
 * reversing that order would write null texts. Each of the four label GameObjects must carry a
 * UILabel component.
 */
using UnityEngine;

public class LocalizationMainMenu : MonoBehaviour {
    public GameObject playBtnLbl;
    public GameObject playTinShotMiniBtnLbl;
    public GameObject scoresBtnLbl;
    public GameObject playBoardCrushBtnLbl;

    private string playBtnText;
    private string playTinShotMiniBtnText;
    private string scoresBtnText;
    private string playBoardCrushBtnText;



    private void RUlanguage()
    {
        playBtnText = "БАНКИ 2";                        //RU
        playTinShotMiniBtnText = "БАНКИ МИНИ";          //RU
        scoresBtnText = "РЕЗУЛЬТАТЫ";                         //RU
        playBoardCrushBtnText = "ДРОБИЛКА";
    }





    private void UAlanguage()
    {
        playBtnText = "БАНКИ 2";                        //UA
        playTinShotMiniBtnText = "БАНКИ МІНІ";          //UA
        scoresBtnText = "РЕЗУЛЬТАТИ"; 
        playBoardCrushBtnText = "ДРОБИЛКА";            //UA
    }





    private void ENlanguage()
    {
        playBtnText = "TIN SHOT 2";                     //EN
        playTinShotMiniBtnText = "TIN SHOT MINI";       //EN
        scoresBtnText = "SCORES";                       //EN
        playBoardCrushBtnText = "CRUSH BOARD";
    }




    void SetValues()
    {

        // GetComponent returns null when the object has no UILabel, which throws here and leaves
        // the remaining labels unset.
        playBtnLbl.GetComponent<UILabel>().text = playBtnText;
        playTinShotMiniBtnLbl.GetComponent<UILabel>().text = playTinShotMiniBtnText;
        scoresBtnLbl.GetComponent<UILabel>().text = scoresBtnText;
        playBoardCrushBtnLbl.GetComponent<UILabel>().text = playBoardCrushBtnText;
    }


    void SetLanguage()
    {
       // Only the system language is read here; nothing in this class stores or reads a language
       // chosen by the player.
       if(Application.systemLanguage == SystemLanguage.Ukrainian)
       {
           UAlanguage();
       }
       else if (Application.systemLanguage == SystemLanguage.Russian)
        {
            RUlanguage();
       }
       else
       {
           ENlanguage();
       }
    }

      

	
	void Start () 
    {
        SetLanguage();
        SetValues();
	}
	
	
}
