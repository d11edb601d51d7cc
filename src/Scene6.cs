/*
 * Runs a concrete-mixing scene as a chain of steps. Each step unlocks the next by moving the
 * shared Arrow hint and setting a click flag or a GameManager tool switch. Update reads mouse
 * clicks and gates them with CementAl, WheelAl and MixerAl: each flag is set when its step is
 * reached and cleared once its object is clicked. DragMixing components are added to the cement
 * and the tool, and the public CementRot, ToolOtherAl and ToolRot methods carry the steps forward
 * through chained tween callbacks: the cement pour, two stone scoops counted by counter, tar from
 * the wheel, then the mixer. FinalMixing fades in the mixture, and DrumRot then empties the drum
 * into the truck and shows the next button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Scene6 : MonoBehaviour
{
    public GameObject NextBtnShow;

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

    /// <summary>
    /// These click gates are checked in Update, and each one allows a single successful click on
    /// its object before it is cleared.
    /// </summary>
    public bool CementAl;
    /// <summary>
    /// Holds the number of the next stone scoop in ToolRot: 1 grows the stones to half scale, 2 to
    /// full scale, and any value above 2 ends the scooping.
    /// </summary>
    public int counter;
    public bool WheelAl;
    public bool MixerAl;


    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;
        NextBtnShow.SetActive(false);
        counter = 1;

        CementAl = false;
        WheelAl = false;
        MixerAl = false;

        // The drum animator stays off until the mixer button is clicked.
        GameObject.Find("Drum").GetComponent<Animator>().enabled = false;

        // Both tool switches start false here and are set later by SpoonM, ToolRot and
        // ToolOtherAl.
        GameManager.Instance.Tool1 = false;
        GameManager.Instance.Tool2 = false;

        StartCoroutine(CementOpen());

    }

    IEnumerator CementOpen()
    {
        yield return new WaitForSeconds(0.5f);

        downArrow(3.27f, -1.38f);
        CementAl = true;
    }
    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        Vector3 scE;
        // Converts the mouse position to world space and zeroes z, so it can be tested against
        // sprite bounds.
        scE = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        scE.z = 0;

        if (Input.GetMouseButtonDown(0))
        {
            if (CementAl == true)
            {
                if (GameObject.Find("Cement1").GetComponent<SpriteRenderer>().bounds.Contains(scE))
                {
                    GameObject.Find("Cement1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene6/cement/cement1");
                    downArrow(3.27f, -1.58f);
                    // CementAl is cleared after this, so a second click cannot add another
                    // DragMixing.
                    GameObject.Find("Cement1").AddComponent<DragMixing>();
                    CementAl = false;

                }
            }


            if (WheelAl == true)
            {
                if (GameObject.Find("WalButton").GetComponent<SpriteRenderer>().bounds.Contains(scE))
                {
                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    // LocalAxisAdd turns the wheel a further 180 degrees from its current angle.
                    // When the turn finishes, tar particles start and TarLayer grows to full scale
                    // over 2 seconds after a 0.2-second delay, and then TarStop runs.
                    GameObject.Find("WalButton").transform.DOLocalRotate(new Vector3(0, 0, -180), 1.0f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).OnComplete(()=> {
                        GameObject.Find("TarP").GetComponent<ParticleSystem>().Play();

                        GameObject.Find("TarLayer").transform.DOScale(new Vector3(1, 1, 1), 2.0f).SetEase(Ease.Linear).SetDelay(0.2f).OnComplete(TarStop) ;
                    });
                    WheelAl = false;
                }
            }

            if (MixerAl == true)
            {
                if (GameObject.Find("WallButton").GetComponent<SpriteRenderer>().bounds.Contains(scE))
                {

                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    // After the 1-second press animation, the drum animator starts and FinalMixing
                    // runs.
                    GameObject.Find("WallButton").transform.DOScale(new Vector3(0.8f, 0.8f, 0), 1.0f).SetEase(Ease.Linear).OnComplete(()=>
                    {
                        GameObject.Find("Drum").GetComponent<Animator>().enabled = true;
                        StartCoroutine(FinalMixing());

                    }) ; ;
                    MixerAl = false;
                }
            }
        }
    }


    public void CementRot()
    {
        // Tilts the cement by 54.54 degrees to pour it. Once CementLayer has reached full size
        // over 2 seconds, the celebration plays, the pour particles stop and the bag turns back,
        // after which CementBack and then SpoonM bring in the tool.
        GameObject.Find("Cement1").transform.DOLocalRotate(new Vector3(0, 0, 54.54f), 1.0f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).OnComplete(()=> {
            GameObject.Find("CementP").GetComponent<ParticleSystem>().Play();
            GameObject.Find("CementLayer").transform.DOScale(new Vector3(1, 1, 1), 2.0f).SetEase(Ease.Linear).OnComplete(() => {

                GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();

                GameObject.Find("CementP").GetComponent<ParticleSystem>().Stop();
                print("ok");


                GameObject.Find("Cement1").transform.DOScale(new Vector3(1,1,1),1.0f).SetEase(Ease.Linear);
                GameObject.Find("Cement1").transform.DOLocalRotate(new Vector3(0, 0, 0), 1.0f, RotateMode.Fast).SetEase(Ease.Linear).OnComplete(CementBack);

            });
        });
    }


    void CementBack()
    {
        GameObject.Find("Cement1").transform.DOLocalMove(new Vector3(3.31f,-2.19f,0), 1.0f).SetEase(Ease.OutBounce,0.5f,0.5f).OnComplete(SpoonM);        
    }

    void SpoonM()
    {
        GameObject.Find("Tool").transform.DOLocalMove(new Vector3(0.55f,-2.19f,0), 1.0f).SetEase(Ease.OutElastic, 0.5f, 0.5f).OnComplete(()=>
        {
            GameManager.Instance.Tool1 = true;
            downArrow(0.8f, -1.27f);
            GameObject.Find("Tool").AddComponent<DragMixing>();
        });
    }


    public void ToolOtherAl()
    {
        downArrow(2.46f, 1.69f);
        GameManager.Instance.Tool2 = true;
    }

    public void ToolRot()
    {
        GameObject.Find("Tool").transform.DOLocalRotate(new Vector3(0, 0, 41.32f), 1.0f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).OnComplete(() => {
            // ToolLayer is unparented so it can fly to the target on its own while the tool stays
            // tilted. After it lands it is reparented and reset to its local offset, ready for the
            // next scoop.
            GameObject.Find("ToolLayer").transform.parent = null;
            GameObject.Find("ToolLayer").transform.DOLocalMove(new Vector3(2.354f,1.046f,0), 0.5f).SetEase(Ease.Linear).OnComplete(()=> {
                GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();

                GameObject.Find("Tool").transform.DOLocalRotate(new Vector3(0, 0, 0), 1.0f, RotateMode.Fast).SetEase(Ease.Linear);
                GameObject.Find("ToolLayer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                // When counter is 1 the stones grow to half scale, and when it is 2 they grow to
                // full scale.
                if (counter == 1)
                {
                    GameObject.Find("CrushedStones").transform.DOScale(new Vector3(0.5f, 0.5f, 1), 0.5f).SetEase(Ease.Linear);
                }
                if (counter == 2)
                {
                    GameObject.Find("CrushedStones").transform.DOScale(new Vector3(1, 1, 1), 0.5f).SetEase(Ease.Linear);
                }

                GameObject.Find("ToolLayer").transform.parent = GameObject.Find("Tool").transform;
                GameObject.Find("ToolLayer").transform.localPosition = new Vector3(0.02f, -0.01f, 0);
                counter++;
                // After the second scoop counter is 3, so the tool drops away and the wheel step
                // opens. Otherwise the tool returns with a new DragMixing for another scoop.
                if (counter > 2)
                {
                    GameObject.Find("Tool").transform.DOLocalMove(new Vector3(0.58f, -4.3f, 0), 1.0f).SetEase(Ease.InElastic, 0.5f, 0.5f).SetDelay(1.0f).OnComplete(()=>
                    {
                        downArrow(0.63f, 1.78f);
                        WheelAl = true;
                    });
                }
                else
                {
                    GameObject.Find("Tool").transform.DOLocalMove(new Vector3(0.55f, -2.19f, 0), 1.0f).SetEase(Ease.OutElastic, 0.5f, 0.5f).SetDelay(1.0f).OnComplete(()=>
                    {
                        GameManager.Instance.Tool1 = true;
                        downArrow(0.8f, -1.27f);
                        GameObject.Find("Tool").AddComponent<DragMixing>();
                    });
                }
            });
        });  
    }
    void TarStop()
    {
        GameObject.Find("TarP").GetComponent<ParticleSystem>().Stop();
        downArrow(3.77f, 1.53f);
        // Opens the mixer step, which the MixerAl branch in Update handles.
        MixerAl = true;
    }

    IEnumerator FinalMixing()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Mixing").GetComponent<AudioSource>().Play();

        // Raises alpha by 0.08 every 0.08 seconds and resets the colour to white at each step.
        // Starting from alpha 0, the loop takes 13 steps (0.96, then 1.04) before it ends, which
        // is roughly 1 second.
        while (GameObject.Find("finalMixture").GetComponent<SpriteRenderer>().color.a < 1)
        {
            GameObject.Find("finalMixture").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("finalMixture").GetComponent<SpriteRenderer>().color.a + 0.08f);
            yield return new WaitForSeconds(0.08f);
        }


        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();

        GameObject.Find("Drum").GetComponent<Animator>().enabled = false;

        GameObject.Find("Crane").GetComponent<AudioSource>().Play();
        // The truck drives in over 2 seconds with the crane sound playing, and then DrumRot runs.
        GameObject.Find("Truck").transform.DOLocalMove(new Vector3(3.98f, -0.89f,0), 2.0f).SetEase(Ease.Linear).OnComplete(DrumRot);
    }

    void DrumRot()
    {
        GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
        // Tilts the drum 74.83 degrees. While the fill particles run, every layer shrinks to zero
        // over 2 seconds. When the mixture is gone, the drum rights itself and the truck leaves to
        // x 8.11 before the next button shows.
        GameObject.Find("Drum").transform.DOLocalRotate(new Vector3(0, 0, 74.83f), 1.0f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).OnComplete(()=> {

            GameObject.Find("TarPFill").GetComponent<ParticleSystem>().Play();
            GameObject.Find("CementLayer").transform.DOScale(new Vector3(0,0,0), 2.0f).SetEase(Ease.Linear);
            GameObject.Find("CrushedStones").transform.DOScale(new Vector3(0, 0, 0), 2.0f).SetEase(Ease.Linear);
            GameObject.Find("TarLayer").transform.DOScale(new Vector3(0, 0, 0), 2.0f).SetEase(Ease.Linear);
            GameObject.Find("finalMixture").transform.DOScale(new Vector3(0, 0, 0), 2.0f).SetEase(Ease.Linear).OnComplete(()=> {
                GameObject.Find("TarPFill").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("Drum").transform.DOLocalRotate(new Vector3(0, 0, 0), 1.0f, RotateMode.Fast).SetEase(Ease.Linear);
                GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                GameObject.Find("Truck").transform.DOLocalMove(new Vector3(8.11f, -0.89f, 0), 2.0f).SetEase(Ease.Linear).OnComplete(()=>
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
                    GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                    GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                    NextBtnShow.SetActive(true);
                });
            });
        });
    }

    public void NextScene()
    {
        // Calls TsAdsManager.ShowUnityAd before loading build index 7.
        TsAdsManager.ShowUnityAd();
        SceneManager.LoadScene(7);
    }
}
