/*
 * Ends the session: it tints both spotlights blue and dims the second, hides the object named
 * RestOfBalls, saves the hit-cans count as the CurrentScore preference and loads the GameOverMenu
 * scene.
 */
using UnityEngine;


public class GameOverTinShot2Script: MonoBehaviour {

	//Point lights from animation
	public Light spotLight1;
	public Light spotLight2;
	public GameController gameController;

	//Colors after game over
	private Color color1 = new Color(0f,0f,0.8f);
	private Color color2 = new Color(0f,0f,0.8f);

	public void GameOver(){

		spotLight1.color = color1;
		spotLight2.color = color2;
		spotLight2.intensity = 0.13f;

		//Hide game objects
		GameObject.Find("RestOfBalls").SetActive(false);

		PlayerPrefs.SetInt("CurrentScore", gameController.hitedCansCount);

		Application.LoadLevel("GameOverMenu");

	}


}
