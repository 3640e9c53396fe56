/*
 * Unity component that passes its resetMe call on to the resetPlayer in resetPlayr.
 */
using UnityEngine;

public class checkPointgeter : MonoBehaviour
{
    public resetPlayer resetPlayr;

    private void Start()
    {

    }

    private void Update()
    {

    }

    public void resetMe()
    {
        // Throws NullReferenceException if resetPlayr was never assigned.
        resetPlayr.resetMe();
    }
}
