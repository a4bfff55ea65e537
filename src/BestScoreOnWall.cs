/*
 * Displays the saved best score for the current difficulty level on a wall text mesh, once at
 * Start.
 */
using UnityEngine;

public class BestScoreOnWall : MonoBehaviour {

	public TextMesh textMesh;

	void Start(){

		// Levels other than 1 to 3, including the 0 that GetInt returns when "DifficultyLvl" is
		// unset, leave the text and object unchanged.
		if(PlayerPrefs.GetInt("DifficultyLvl") == 1){
			
			if(PlayerPrefs.HasKey("BestScoreBoardCrush_Dif1")){
				textMesh.text = "Best: " + PlayerPrefs.GetInt("BestScoreBoardCrush_Dif1");
			}else{
				// Hides the whole object rather than showing a label when this level has no best
				// score saved.
				gameObject.SetActive(false);
			}
			
		}else if(PlayerPrefs.GetInt("DifficultyLvl") == 2){
			
			if(PlayerPrefs.HasKey("BestScoreBoardCrush_Dif2")){
				textMesh.text = "Best: " + PlayerPrefs.GetInt("BestScoreBoardCrush_Dif2");
			}else{
				gameObject.SetActive(false);
			}
			
		}else if(PlayerPrefs.GetInt("DifficultyLvl") == 3){
			
			if(PlayerPrefs.HasKey("BestScoreBoardCrush_Dif3")){
				textMesh.text = "Best: " + PlayerPrefs.GetInt("BestScoreBoardCrush_Dif3");
			}else{
				gameObject.SetActive(false);
			}
			
		}

	}
}
