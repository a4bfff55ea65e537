/*
 * Switches one assigned GameObject on or off through two public methods.
 */
using System.Net.NetworkInformation;
using UnityEngine;
using UnityEngine.AI;

public class ActivateAnotherGO : MonoBehaviour
{

    /// <summary>
    /// Neither method checks for null, so assign this before calling them.
    /// </summary>
    public GameObject targetGO;


    public void Activator()
    {
        targetGO.SetActive(true);
    }
    public void Diactivator()
    {
        targetGO.SetActive(false);
    }
}
