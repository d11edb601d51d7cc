/*
 * Runs the drilling scene. Start prepares the interstitial, hides RightBtn, switches off two
 * animators, and drives Driller in over 3.5 s with eight tyres spinning. It then stops, parents
 * the camera to Driller, points the arrow at the first lever and arms Handle1. Update turns each
 * click into a world point and tests it against lever sprite bounds. Clicking topButton rotates it
 * and then arms Handle2; clicking topButton2 starts the drilling sound and Cone1 animator and
 * enables RightBtn. DrillerFarword and DrillerStp toggle tyres and cutting; NextScene loads build
 * index 3.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Scene2 : MonoBehaviour
{
    /// <summary>
    /// These are the two click stages. Start clears both, and at most one is true at a time.
    /// </summary>
    public bool Handle1, Handle2;
    void Start()
    {
        Camera.main.aspect = 1.5f;
        TsAdsManager.InitializeAdmobInterstitial();
        Handle1 = false;
        Handle2 = false;
        // Interactable, EventTrigger and a transparent image together make RightBtn unusable and
        // invisible until the second lever turns.
        GameObject.Find("RightBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("RightBtn").GetComponent<EventTrigger>().enabled = false;
        GameObject.Find("RightBtn").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
        GameObject.Find("CuttingANim").GetComponent<Animator>().enabled = false;
        GameObject.Find("Cone1").GetComponent<Animator>().enabled = false;
        GameObject.Find("Crane").GetComponent<AudioSource>().Play();
        for (int i = 1; i <= 8; i++)
        {
            // Each tyre adds -360° per one-second cycle with no end.
            GameObject.Find("Tyre" + i).transform.DOLocalRotate(new Vector3(0f, 0f, -360f), 1f, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental).SetEase(Ease.Linear);
        }
        GameObject.Find("Driller").transform.DOLocalMove(new Vector3(-15.9f, -0.73f, 0), 3f).SetDelay(.5f).SetEase(Ease.Linear).OnComplete(() =>
         {
             GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
             for (int i = 1; i <= 8; i++)
             {
                 GameObject.Find("Tyre" + i).transform.DOPause();
             }

             // From now on the camera moves with Driller's transform.
             GameObject.Find("Main Camera").transform.parent = GameObject.Find("Driller").transform;
             downArrow(-18.25f, 1.32f);
             Handle1 = true;

         });

    }
    /// <summary>
    /// Hides the arrow and pauses its tweens, removes any existing effect component, moves the
    /// arrow, then shows it again with a new DownArrowEffect.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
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
    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // Input.mousePosition has z = 0, so the converted point lies at the camera's depth.
        // Setting z to 0 puts it on the sprites' plane, so bounds.Contains can match.
        Vector3 touchedPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchedPos.z = 0f;

        if (Input.GetMouseButtonDown(0))
        {
            print("Aya");
            // Handle1 is cleared at once, but Handle2 is set only when the 1 s rotation completes.
            // Clicks during the rotation therefore do nothing, and one click can't pass both
            // checks in the same frame.
            if (Handle1)
            {
                print("Yes");
                if (GameObject.Find("topButton").GetComponent<SpriteRenderer>().bounds.Contains(touchedPos))
                {
                    print("Okaz");
                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("Btn").GetComponent<AudioSource>().Play();
                    // The arrow moves to the second lever only after this rotation finishes.
                    GameObject.Find("topButton").transform.DOLocalRotate(new Vector3(0f, 0f, 40.84f), 1f, RotateMode.Fast).SetEase(Ease.Linear).OnComplete(() =>
                    {
                        downArrow(-13.56f, 1.32f);
                        Handle2 = true;
                    });
                    Handle1 = false;
                }
            }

            if (Handle2)
            {
                print("Yes");
                if (GameObject.Find("topButton2").GetComponent<SpriteRenderer>().bounds.Contains(touchedPos))
                {
                    print("Okaz");
                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("Btn").GetComponent<AudioSource>().Play();
                    GameObject.Find("topButton2").transform.DOLocalRotate(new Vector3(0f, 0f, -40.84f), 1f, RotateMode.Fast).SetEase(Ease.Linear).OnComplete(() =>
                    {
                        GameObject.Find("Drilling").GetComponent<AudioSource>().Play();
                        GameObject.Find("Cone1").GetComponent<Animator>().enabled = true;
                        // RightBtn becomes usable only after both levers have turned.
                        GameObject.Find("RightBtn").GetComponent<Button>().interactable = true;
                        GameObject.Find("RightBtn").GetComponent<EventTrigger>().enabled = true;
                        GameObject.Find("RightBtn").GetComponent<Image>().color = new Color(1, 1, 1, 1);

                    });
                    Handle2 = false;
                }
            }
        }
    }
    /// <summary>
    /// New tyre tweens are created because DrillerStp kills the previous ones.
    /// </summary>
    public void DrillerFarword()
    {
        for (int i = 1; i <= 8; i++)
        {
            GameObject.Find("Tyre" + i).transform.DOLocalRotate(new Vector3(0f, 0f, -360f), 1f, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental).SetEase(Ease.Linear);
        }
        GameObject.Find("CuttingANim").GetComponent<Animator>().enabled = true;
    }
    public void DrillerStp()
    {
        for (int i = 1; i <= 8; i++)
        {
            // DOKill removes the tweens, so the tyres stop where they are.
            GameObject.Find("Tyre" + i).transform.DOKill();
        }
        GameObject.Find("CuttingANim").GetComponent<Animator>().enabled = false;
    }
    public void NextScene()
    {
        // The tyres are paused before the scene changes.
        for (int i = 1; i <= 8; i++)
        {
            GameObject.Find("Tyre" + i).transform.DOPause();
        }
        // Loads by build index 3, the same target reached through Scene1AnimContrl.DrillerBtnStp.
        SceneManager.LoadScene(3);
    }
}
