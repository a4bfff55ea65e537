/*
 * Toggles a play tween on each click: odd clicks play it forward, even clicks play it in reverse.
 */
using UnityEngine;

public class GearRotMainMenuScript : MonoBehaviour {

    private bool onTrue;


    public UIPlayTween pt;



    void OnClick() 
    {
        onTrue = !onTrue;

        if(onTrue == true)
        {
            pt.Play(true);
        }
        else if(onTrue == false)
        {
            pt.Play(false);
        }

        
    }
}
