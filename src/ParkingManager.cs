/*
 * Runs the end of a parking level: two ParkingTrigger objects set t1 and t2, and while both hold,
 * Update shows a countdown, turns the marker green and schedules the truck to be frozen and the
 * level completed. Leaving either trigger before the finish cancels the scheduled calls, restarts
 * the four-second count and turns the marker red. Controller stays null until findTruck runs, two
 * seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ParkingManager : MonoBehaviour {

    public bool t1;
    public bool t2;
    public GameObject FinishMenu;
    public GameObject TimerCountMen;
    public Text CountDownText;
    public RCC_CarControllerV3 Controller;
    private bool isFinish;
    private bool FinisheD;
    private bool Score;
    private float endTime;
    public MeshRenderer ParkRenderer;
    public bool timeLimit;
    public bool VehcleParked;
    public GameObject rccCanvas;
    bool showCountDown = true;

    IEnumerator Start()
    {
        endTime = Time.time + 4.0f;
        CountDownText.text = "3";
        yield return new WaitForSeconds(0.03f);
        rccCanvas = GameObject.FindGameObjectWithTag("rccCanvas");
        Invoke("findTruck", 2.0f);

    }

    public void findTruck()
    {
        Controller = TruckSwitchManager.instance.currentTruck.GetComponent<RCC_CarControllerV3>();
       
    }
    
    public void kinemate()
    {
        Controller.gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }

    void Update()
    {
        // Once FinisheD or VehcleParked is set, the per-frame parking logic stops for good.
        if (!FinisheD && !VehcleParked)
        {
            // This branch runs on every frame both flags hold, so the coroutine and the Invoke
            // calls are requested again each frame.
            if (t1 && t2)
            {
                Controller.handbrakeInput = 1;
                rccCanvas.SetActive(false);
                StartCoroutine("CheckTimeToFinisheD");
                Controller.gameObject.GetComponent<Rigidbody>().mass = 50000;
                Invoke("kinemate", 1.0f);
                Invoke("complete", 4.0f);
                isFinish = true;
                ParkRenderer.material.color = Color.green;
               if(showCountDown)
                {

                    TimerCountMen.SetActive(true);
                    CountDownText.gameObject.SetActive(true);
                }
               
                // The cast truncates, so with endTime 3.7 s ahead the text shows 3; it reaches 0
                // within the last second.
                int secondsLeft = (int)(endTime - Time.time);
                if(secondsLeft < 0)
                {
                    secondsLeft = 0;
                }

                CountDownText.text = secondsLeft.ToString();
                if (secondsLeft <= 0)
                {
                    GameManager.instance.levelComplete();
                    FinisheD = true;
                }

            }
            else
            {
                // Resetting endTime here makes the count begin at four seconds again the next time
                // both triggers are occupied.
                TimerCountMen.SetActive(false);
                CancelInvoke("kinemate");
                CancelInvoke("complete");
                StopCoroutine("CheckTimeToFinisheD");
                isFinish = false;
                endTime =  Time.time + 4.0f;

                ParkRenderer.material.color = Color.red;
            }
        }
    }

    public void complete()
    {
        GameManager.instance.levelComplete();
    }

    IEnumerator CheckTimeToFinisheD()
    {
        // After four seconds, if the vehicle is still in both triggers, Score makes the freeze and
        // control shutdown happen only once.
        yield return new WaitForSeconds(4);
        if (isFinish)
        {
            if (!Score)
            {
                Score = true;
                FinisheD = true;
                Controller.brakeInput = 1;

                Controller.engineRunning = false;
                Controller.canControl = false;
                Controller.handbrakeInput = 1;
                rccCanvas.SetActive(false);
                transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);

            }

            VehcleParked = true;
        }
    }

    

}
