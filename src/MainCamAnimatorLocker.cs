using UnityEngine;

public class MainCamAnimatorLocker : MonoBehaviour {

    private Animator animator;
    private bool startLocking = true;
    private Vector3 startCamPos = new Vector3(0f, 4.34234f, 0f);

    private float shakeAnimTime;

  



    /// <summary>
    /// Disables the Animator before resetting the position; otherwise the animation would overwrite
    /// the reset on the next frame.
    /// </summary>
    private void StopShakeCamera()
    {
        animator.enabled = false;
        gameObject.transform.localPosition = startCamPos;

        startLocking = true;
    }



    void Start()
    {

        animator = gameObject.GetComponent<Animator>();

        // How long Update waits before each stop: 0.8 s in TargetsCrusher, 2 s elsewhere.
        if(Application.loadedLevelName == "TargetsCrusher")
        {
            shakeAnimTime = 0.8f;
        }
        else
        {
            shakeAnimTime = 2f;
        }
    }


    void Update()
    {

            // startLocking goes false at once, so only one stop is queued; StopShakeCamera sets it
            // true again, which queues another stop shakeAnimTime seconds later.
            if (animator && startLocking == true)
            {
                Invoke("StopShakeCamera", shakeAnimTime);
                startLocking = false;
            }

    }






}
