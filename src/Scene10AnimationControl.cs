/*
 * Holds the steps of the Scene10 line painting. It reaches Scene10 by finding the object named
 * "Scene10" and shares progress through the static Scene10.LineCounter. YellowLineBtnAL pauses the
 * tyres, stops the line animator, shows YellowBtn and parents the camera to Applier; CameraUnChild
 * detaches it again. NextYellow plays random effects, stops the crane sound and increments the
 * counter. For counter values 2 to 4 it plays the next line animation once the camera is back;
 * above 4 it calls Scene10.NextBtn.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class Scene10AnimationControl : MonoBehaviour
{
    void Start()
    {

    }

    public void YellowLineBtnAL()
    {
        for (int i = 1; i <= 3; i++)
        {
            // DOPause leaves the tweens on the tyres. DOKill in Scene10.TruckStp removes them
            // instead.
            GameObject.Find("ATyre" + i).transform.DOPause();
        }
        GameObject.Find("YellowLineDraw").GetComponent<Animator>().enabled = false;
        GameObject.Find("Scene10").GetComponent<Scene10>().YellowBtn.SetActive(true);
        // From here on the camera follows Applier's movement until CameraUnChild sets its parent
        // back to null.
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("Applier").transform;
    }
    public void CameraUnChild()
    {
        GameObject.Find("Main Camera").transform.parent = null;
    }
    public void YellowLineBtnStp()
    {
        GameObject.Find("Scene10").GetComponent<Scene10>().YellowBtn.SetActive(false);
    }
    public void NextYellow()
    {
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
        print("Next");
        // Trace from Start's value of 1: the first call gives 2 and plays YellowLine2Anim, the
        // second gives 3 and plays WhiteLine1Anim, the third gives 4 and plays WhiteLine2Anim, and
        // the fourth gives 5 and calls NextBtn.
        Scene10.LineCounter++;
        if (Scene10.LineCounter > 4)
        {
            // Both branches move the camera to the same point; only the callback that runs
            // afterwards differs.
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.73f, 0, -10), 1f).OnComplete(() =>
            {
                GameObject.Find("Scene10").GetComponent<Scene10>().NextBtn();
            });
        }
        else
        {
            // The counter is read inside the callback, when the 1 s move ends, not when the move
            // starts.
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.73f, 0, -10), 1f).OnComplete(() =>
            {
                if (Scene10.LineCounter == 2)
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                    GameObject.Find("YellowLineDraw").GetComponent<Animator>().Play("YellowLine2Anim");
                }
                if (Scene10.LineCounter == 3)
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                    GameObject.Find("YellowLineDraw").GetComponent<Animator>().Play("WhiteLine1Anim");
                }
                if (Scene10.LineCounter == 4)
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                    GameObject.Find("YellowLineDraw").GetComponent<Animator>().Play("WhiteLine2Anim");
                }
            });
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
