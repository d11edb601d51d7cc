/*
 * Runs the main menu intro and its two buttons. Start fixes the camera aspect, leaves full screen,
 * switches off the button animators and Button components, then drops the title in with an elastic
 * ease. When the title lands, nextBtn makes it pulse and shake forever and jumps both button
 * backgrounds into place. The buttons are switched back on only after the second jump ends.
 * PlayBtn loads build index 1, and Rate forwards to TsAdsManager.RateUs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;



public class MainMenu : MonoBehaviour
{
    public GameObject PlayB, RateB;
    public Transform Obj;

    void Start()
    {

        Camera.main.aspect = 1.5f;
        Screen.fullScreen = false;

        // The Animators and Buttons stay off until the RateBtnBg jump in nextBtn completes, so
        // neither button can be pressed while it is still moving in.
        GameObject.Find("PlayBtnBg").GetComponent<Animator>().enabled = false;
        GameObject.Find("RateBtnBg").GetComponent<Animator>().enabled = false;
        GameObject.Find("Play").GetComponent<Button>().enabled = false;
        GameObject.Find("RateBtn").GetComponent<Button>().enabled = false;
        // The title takes 1.5 s in total (0.5 s delay plus a 1 s move); its OnComplete starts the
        // next phase.
        GameObject.Find("Title").transform.DOMove(new Vector2(1.41f, 0.95f), 1f).SetDelay(.5f).SetEase(Ease.OutElastic, 0.5f, 0.5f).OnComplete(() =>
        {
            nextBtn();
        });

    }
    void nextBtn()
    {

        // SetLoops(-1, Yoyo) makes this run with no end, fading to grey and back.
        GameObject.Find("Title").GetComponent<SpriteRenderer>().DOColor(new Color(0.61960787f, 0.61960787f, 0.61960787f, 1), .5f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
        print("NextBtn");
        GameObject.Find("Title").transform.DOShakePosition(1f, new Vector3(0.1f, 0.1f), 10, 90, false, true).SetLoops(-1, LoopType.Yoyo);

        print("COme");

        GameObject.Find("PlayBtnBg").transform.DOLocalJump(new Vector3(-111.5719f, -204.7799f, 0f), 100, 1, 0.5f, false).SetDelay(0.2f);

        // Both jumps last 0.5 s, so PlayBtnBg ends at 0.7 s and RateBtnBg at 1.0 s; this later
        // callback therefore runs after both buttons have landed.
        GameObject.Find("RateBtnBg").transform.DOLocalJump(new Vector3(1.637159f, -241.3795f, 0f), 200, 2, 0.5f, false).SetDelay(.5f).OnComplete(() =>
        {
            // Play and RateBtn are moved directly under Canvas before their Button components are
            // switched back on.
            GameObject.Find("Play").transform.parent = GameObject.Find("Canvas").transform;
            GameObject.Find("RateBtn").transform.parent = GameObject.Find("Canvas").transform;
            GameObject.Find("PlayBtnBg").GetComponent<Animator>().enabled = true;
            GameObject.Find("RateBtnBg").GetComponent<Animator>().enabled = true;
            GameObject.Find("Play").GetComponent<Button>().enabled = true;
            GameObject.Find("RateBtn").GetComponent<Button>().enabled = true;
        });

    }
    public void PlayBtn()
    {
        // The scene is loaded by build index, so reordering the build list changes which scene
        // opens.
        SceneManager.LoadScene(1);
    }
    public void Rate()
    {
        TsAdsManager.RateUs();
    }
    void Update()
    {
        // Set every frame, so the screen is held in landscape for as long as the menu runs.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
