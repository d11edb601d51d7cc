/*
 * Runs a three-stage machine sequence: a stone-spreading truck, a roller and a loader. Start
 * paints the roof and wall, hides all buttons, spins every tyre and, after half a second, starts
 * the truck animation. Each Forwerd/Stp pair restarts or kills that machine's tyre tweens and
 * toggles its Animator. Scene7AnimContoler reveals the buttons and moves the stages on through
 * CounterStons. NextBtn closes the sequence, and NextScene loads build index 8.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene7 : MonoBehaviour {

    /// <summary>
    /// Static so Scene7AnimContoler can read and bump it without a reference. It outlives scene
    /// loads, so Start sets it back to 1, and each machine stage counts it from 1 to 2 to 3.
    /// </summary>
    public  static int CounterStons = 1;
    public GameObject TruckMoveBtn,RollerMoveBtn,LoaderMoveBtn,NextBtnShow; 
    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // The sprite path is built from GameManager.Instance.Paint: a Paint value of 2 gives
        // Scene5/roof/RoofPaint2, and the same value picks the wall sprite below.
        GameObject.Find("CementRoof").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/roof/RoofPaint" + GameManager.Instance.Paint);
        GameObject.Find("CementWall").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/wall/WallPaint" + GameManager.Instance.Paint);
        NextBtnShow.SetActive(false);
        CounterStons = 1;
        TruckMoveBtn.SetActive(false);
        RollerMoveBtn.SetActive(false);
        LoaderMoveBtn.SetActive(false);
        // Truck tyres turn by -360 while roller and loader tyres turn by +360, so the truck wheels
        // spin the other way. The incremental infinite loop with FastBeyond360 gives a steady,
        // endless spin.
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("Tyre"+i).transform.DOLocalRotate(new Vector3(0, 0, -360), 1f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("RTyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 1f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
        GameObject.Find("Chain").GetComponent<Animator>().enabled=true;
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("LTyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 1f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
        // Only Chain stays animated. The three stage animators start off, so nothing advances
        // until TruckM enables StoneSpread.
        GameObject.Find("StoneSpread").GetComponent<Animator>().enabled = false;
        GameObject.Find("Builozr").GetComponent<Animator>().enabled = false;
        GameObject.Find("Road").GetComponent<Animator>().enabled = false;
        StartCoroutine(TruckM());


    }

    IEnumerator TruckM() {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Crane").GetComponent<AudioSource>().Play();
        GameObject.Find("StoneSpread").GetComponent<Animator>().enabled = true;

       
    }
    public void TruckForwerd() {
        for (int i = 1; i <= 3; i++)
        {
            // TruckStp kills this tween, so each press adds one new looping tween on the tyres.
            GameObject.Find("Tyre" + i).transform.DOLocalRotate(new Vector3(0, 0, -360), 1f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
        GameObject.Find("StoneSpread").GetComponent<Animator>().enabled = true;
    }
    public void TruckStp()
    {
        for (int i = 1; i <= 3; i++)
        {
            // DOKill removes every tween on the tyre, including the one started in Start, so the
            // wheels freeze at their current angle.
            GameObject.Find("Tyre" + i).transform.DOKill();

        }
        GameObject.Find("StoneSpread").GetComponent<Animator>().enabled = false;
    }
    public void RollerForwerd()
    {
        for (int i = 1; i <= 2; i++)
        {
            // Two-second loops spin the roller tyres at half the rate set in Start.
            GameObject.Find("RTyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 2f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
        GameObject.Find("Builozr").GetComponent<Animator>().enabled=true;
    }
    public void RollerStp()
    {
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("RTyre" + i).transform.DOKill();

        }
        GameObject.Find("Builozr").GetComponent<Animator>().enabled = false;
    }
    public void LoaderForwerd()
    {
        GameObject.Find("Chain").GetComponent<Animator>().enabled = true;
        GameObject.Find("Road").GetComponent<Animator>().enabled = true;
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("LTyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 2f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }
    }
    public void LoaderStp()
    {
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("LTyre" + i).transform.DOKill();

        }
        GameObject.Find("Chain").GetComponent<Animator>().enabled =false;
        GameObject.Find("Road").GetComponent<Animator>().enabled = false;
    }
    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    public void NextBtn()
    {
        // Integer Random.Range excludes its upper bound, so this picks TaskP1 to TaskP14, Front1
        // to Front7 and TaskBack1 to TaskBack3. Each name must exist in the scene, or Find returns
        // null and the GetComponent call throws.
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        NextBtnShow.SetActive(true);
    }

    public void NextScene() {
        // Loads by build index, so reordering the build settings changes which scene follows.
        SceneManager.LoadScene(8);
    }
}
