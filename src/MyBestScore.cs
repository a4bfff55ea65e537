/*
 * Shows the stored best score for the current difficulty in this object's UILabel when the scene
 * starts. DifficultyLvl 1 to 3 selects the matching BestScoreBoardCrush key, a missing score key
 * shows 0, and any other difficulty value leaves the label unchanged.
 */
using UnityEngine;

public class MyBestScore : MonoBehaviour {
  



    void Start()
    {
        if (PlayerPrefs.GetInt("DifficultyLvl") == 1)
        {
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("BestScoreBoardCrush_Dif1").ToString();
        }
        //------------------------
        else if (PlayerPrefs.GetInt("DifficultyLvl") == 2)
        {
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("BestScoreBoardCrush_Dif2").ToString();
        }
        //------------------------
        else if (PlayerPrefs.GetInt("DifficultyLvl") == 3)
        {
            gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("BestScoreBoardCrush_Dif3").ToString();
        }
    }
	

}
