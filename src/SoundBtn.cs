/*
 * Sound toggle for one scene: Start restores the SoundOn preference, on by default when the key is
 * missing, shows the matching icon and sets the global listener volume. SondBtn flips the state
 * and saves it.
 */
using UnityEngine;

public class SoundBtn : MonoBehaviour {
	
	private bool soundOn;
	
	public GameObject soundOnIcon;
	public GameObject soundOffIcon;
	
	public void SondBtn()
	{
		soundOn=!soundOn;
		if(soundOn)
		{
			PlayerPrefs.SetInt("SoundOn", 1);
			NGUITools.SetActiveSelf(soundOnIcon, true);
			NGUITools.SetActiveSelf(soundOffIcon, false);
			AudioListener.volume = 1f;
			
		}
		else
		{
			PlayerPrefs.SetInt("SoundOn", 0);
			NGUITools.SetActiveSelf(soundOnIcon, false);
			NGUITools.SetActiveSelf(soundOffIcon, true);
			AudioListener.volume = 0f;
		}
	}
	
	void Start () 
	{ 
		NGUITools.SetActiveSelf(soundOffIcon, false);
		
		// A stored value other than 0 or 1 leaves soundOn at its default of false.
		if(PlayerPrefs.HasKey("SoundOn"))
		{
			if(PlayerPrefs.GetInt("SoundOn")==1)
			{
				soundOn=true;
			}
			else if(PlayerPrefs.GetInt("SoundOn")==0)
			{
				soundOn=false;
			}
		}
		else 
		{
			soundOn=true;
		}
		
		if(soundOn)
		{
			NGUITools.SetActiveSelf(soundOnIcon, true);
			NGUITools.SetActiveSelf(soundOffIcon, false);
			AudioListener.volume = 1f;
		}
		else
		{
			NGUITools.SetActiveSelf(soundOnIcon, false);
			NGUITools.SetActiveSelf(soundOffIcon, true);
			AudioListener.volume = 0f;
		}
		
	}
}
