/*
 * Plays a chained intro: Man1 walks in, Text scales in and back out, the camera pans, and
 * RoadPolesSet drops into place. After that an arrow is shown and DragFirst is attached to the
 * poles. NextBtn plays random effects and reveals the next button. NextScene sets isOk, so Update
 * widens Bar at 0.8 units per second; once the bar passes 3.768829 it shows an interstitial and
 * loads build index 2. downArrow moves the shared Arrow object and gives it a fresh
 * DownArrowEffect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
public class Scene0 : MonoBehaviour
{
    /// <summary>
    /// Gates the loading bar in Update. Start clears it and NextScene sets it.
    /// </summary>
    public bool isOk;
    public GameObject Fill, NextBtnShow;
    void Start()
    {
        isOk = false;
        Camera.main.aspect = 1.5f;
        // The bar starts at zero width. Update changes only x and keeps the height at 0.2562163.
        GameObject.Find("Bar").GetComponent<SpriteRenderer>().size = new Vector3(0f, 0.2562163f);
        Fill.SetActive(false);
        NextBtnShow.SetActive(false);
        GameObject.Find("Man1").transform.DOLocalMove(new Vector3(-10.46f, -3.03f, 0), .5f).SetDelay(.5f).SetEase(Ease.Linear).OnComplete(() =>
        {
            TextS();
        });
    }

    void TextS()
    {

        // Text grows to full size after 0.5 s, waits 2.5 s, then shrinks to zero; the camera move
        // starts only after the shrink completes.
        GameObject.Find("Text").transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetEase(Ease.OutElastic, 0.5f, 0.5f).SetDelay(0.5f).OnComplete(() =>
        {
            GameObject.Find("Text").transform.DOScale(new Vector3(0, 0, 0f), 1f).SetEase(Ease.InElastic, 0.5f, 0.5f).SetDelay(2.5f).OnComplete(() =>
            {
                CamM();
            });

        });
    }
    void CamM()
    {
        GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(5.860001f, -3.61f, -10), 2f).SetDelay(.5f).SetEase(Ease.Linear).OnComplete(() =>
        {

            GameObject.Find("RoadPolesSet").transform.DOLocalMove(new Vector3(5.94f, -5.77f, 0), 1).SetDelay(.5f).SetEase(Ease.OutElastic, 0.5f, 0.5f).OnComplete(() =>
            {
                downArrow(6.59f, -4.67f);
                // DragFirst is added only after the poles land, so dragging can't begin while they
                // are still moving.
                GameObject.Find("RoadPolesSet").AddComponent<DragFirst>();
            });
        });


    }

    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (isOk)
        {
            // Starting from 0 at 0.8 units per second, the bar passes the limit after about 4.7 s
            // (3.768829 / 0.8). The last step can overshoot the limit by up to one frame's growth.
            if (GameObject.Find("Bar").GetComponent<SpriteRenderer>().size.x <= 3.768829f)
            {
                GameObject.Find("Bar").GetComponent<SpriteRenderer>().size = new Vector2((GameObject.Find("Bar").GetComponent<SpriteRenderer>().size.x + (0.8f * Time.deltaTime)), 0.2562163f);
            }
            else
            {
                // isOk is cleared after the load call, so this branch does not repeat if Update
                // runs again before the scene changes.
                TsAdsManager.ShowAdmobInterstitial();
                SceneManager.LoadScene(2);
                isOk = false;
            }
        }
    }
    public void NextBtn()
    {
        // Integer Random.Range excludes its maximum, so the picks are TaskP1–TaskP14,
        // Front1–Front7 and TaskBack1–TaskBack3.
        GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        NextBtnShow.SetActive(true);
    }
    public void NextScene()
    {
        // The button is switched off so it can't be pressed again while the bar fills.
        GameObject.Find("NextBtn").GetComponent<Button>().enabled = false;
        isOk = true;
        Fill.SetActive(true);

    }
    public void downArrow(float pX, float pY)
    {
        // The arrow is hidden and its tweens are paused. Any existing arrow effect is removed, the
        // arrow is moved, and it is shown again with a new DownArrowEffect, so it never carries
        // both effect types.
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Arrow").transform.DOPause();
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }

        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }
}
