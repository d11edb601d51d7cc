/*
 * Sets up the line-painting scene. The roof and wall sprites are chosen from
 * GameManager.Instance.Paint, the static LineCounter is reset to 1, and three tyres spin without
 * end. After 0.5 s the crane sound starts and the YellowLineDraw animator is switched on.
 * TruckForwerd and TruckStp restart or kill the tyre spin and toggle that animator.
 * Scene10AnimationControl advances LineCounter and calls NextBtn after the fourth line, which
 * reveals NextBtnShow; NextScene then loads build index 10.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class Scene10 : MonoBehaviour
{

    public GameObject YellowBtn, NextBtnShow;
    /// <summary>
    /// The counter is static so Scene10AnimationControl can change it. A static field keeps its
    /// value across scene loads, which is why Start resets it.
    /// </summary>
    public static int LineCounter = 1;
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // The paths are built by appending Paint: for example, Paint 2 loads
        // "Scene5/roof/RoofPaint2" and "Scene5/wall/WallPaint2".
        GameObject.Find("CementRoof").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/roof/RoofPaint" + GameManager.Instance.Paint);
        GameObject.Find("CementWall").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/wall/WallPaint" + GameManager.Instance.Paint);
        LineCounter = 1;
        NextBtnShow.SetActive(false);
        for (int i = 1; i <= 3; i++)
        {
            // Incremental loops add another 360° each cycle, giving one turn per second here;
            // TruckForwerd uses one turn per 0.7 s.
            GameObject.Find("ATyre" + i).transform.DOLocalRotate(new Vector3(0f, 0f, 360f), 1f, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental).SetEase(Ease.Linear);
        }
        // Kept off until TruckM switches it on after the 0.5 s wait.
        GameObject.Find("YellowLineDraw").GetComponent<Animator>().enabled = false;
        YellowBtn.SetActive(false);
        StartCoroutine(TruckM());
    }
    IEnumerator TruckM()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Crane").GetComponent<AudioSource>().Play();
        GameObject.Find("YellowLineDraw").GetComponent<Animator>().enabled = true;
    }

    public void TruckForwerd()
    {
        for (int i = 1; i <= 3; i++)
        {
            // New tweens are created here because TruckStp kills the old ones instead of pausing
            // them.
            GameObject.Find("ATyre" + i).transform.DOLocalRotate(new Vector3(0f, 0f, 360f), 0.7f, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental).SetEase(Ease.Linear);
        }
        GameObject.Find("YellowLineDraw").GetComponent<Animator>().enabled = true;
    }
    public void TruckStp()
    {
        for (int i = 1; i <= 3; i++)
        {
            // DOKill ends the tyre tweens where they stand. TruckForwerd makes new ones.
            GameObject.Find("ATyre" + i).transform.DOKill();
        }
        GameObject.Find("YellowLineDraw").GetComponent<Animator>().enabled = false;
    }


    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
    public void NextBtn()
    {
        // Integer ranges exclude the maximum: TaskP1–14, Front1–7, TaskBack1–3.
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        NextBtnShow.SetActive(true);
    }
    public void NextScene()
    {
        // Loads by build index, not by name.
        SceneManager.LoadScene(10);
    }
}
