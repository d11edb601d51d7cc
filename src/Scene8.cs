/*
 * Runs a single footpath-machine stage. Start paints the roof and wall from the chosen paint,
 * resets PathCounter, hides both buttons, spins the two tyres and, after half a second, starts the
 * Paths animation with the crane sound. TruckForwerd and TruckStp restart or kill the tyre tweens
 * and toggle Paths. Scene8AnimationControler shows PathBtn and advances PathCounter. NextBtn ends
 * the stage, and NextScene loads build index 9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Scene8 : MonoBehaviour {
    /// <summary>
    /// Static so Scene8AnimationControler can update it. It survives scene loads, so Start must
    /// reset it to 1.
    /// </summary>
    public  static int PathCounter = 1;
    public GameObject PathBtn, NextBtnShow;
    void Start()
    {
        Camera.main.aspect = 1.5f;
        GameObject.Find("CementRoof").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/roof/RoofPaint" + GameManager.Instance.Paint);
        GameObject.Find("CementWall").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/wall/WallPaint" + GameManager.Instance.Paint);
        PathCounter = 1;
        NextBtnShow.SetActive(false);
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("Tyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 1f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
        GameObject.Find("Paths").GetComponent<Animator>().enabled = false;

        PathBtn.SetActive(false);
        StartCoroutine(TruckM());

    }

    IEnumerator TruckM()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Crane").GetComponent<AudioSource>().Play();
        GameObject.Find("Paths").GetComponent<Animator>().enabled = true;


    }
    public void TruckForwerd()
    {
        for (int i = 1; i <= 2; i++)
        {
            // Each press adds a looping tween, and TruckStp kills it.
            GameObject.Find("Tyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 1f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
        GameObject.Find("Paths").GetComponent<Animator>().enabled = true;
    }
    public void TruckStp()
    {
        for (int i = 1; i <= 2; i++)
        {
            // Kills every tween on each tyre, including the one Start created, so the next
            // TruckForwerd builds a fresh loop.
            GameObject.Find("Tyre" + i).transform.DOKill();

        }
        GameObject.Find("Paths").GetComponent<Animator>().enabled = false;
    }
    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    public void NextBtn()
    {
        // Integer Random.Range excludes its upper bound, so TaskP1 to TaskP14, Front1 to Front7
        // and TaskBack1 to TaskBack3 must all exist in the scene.
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        NextBtnShow.SetActive(true);
    }

    public void NextScene()
    {
        SceneManager.LoadScene(9);
    }

}
