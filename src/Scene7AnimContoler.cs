/*
 * Handles the per-stage events of the Scene7 machine sequence and finds every object by name on
 * each call. For each machine, a BtnAL method halts the automatic animation, reveals the machine's
 * move button on Scene7 and parents the camera to the vehicle so the camera follows it.
 * CameraUnChild and BtnStp undo those steps. The stage-end methods play a random celebration, pan
 * the camera back and use the shared Scene7.CounterStons to either replay the stage's second
 * animation or hand over to the next machine. The loader's last pass calls Scene7.NextBtn.
 */
using UnityEngine;
using DG.Tweening;

public class Scene7AnimContoler : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void TruckBtnAL() {
        GameObject.Find("StoneSpread").GetComponent<Animator>().enabled = false;
        GameObject.Find("Scene7").GetComponent<Scene7>().TruckMoveBtn.SetActive(true);
        GameObject.Find("StoneP").GetComponent<ParticleSystem>().Play();
        // Parenting to Body makes the camera follow the truck. CameraUnChild must run before the
        // pan in TruckFinalStop, because that pan targets a local position.
        GameObject.Find("Main Camera").transform.parent= GameObject.Find("Body").transform;
        

    }
    public void TyresStp()
    {
        for (int i = 1; i <= 3; i++)
        {
            // DOPause keeps the tweens alive, unlike the DOKill in Scene7.TruckStp, so the tyres
            // stop but are not removed.
            GameObject.Find("Tyre" + i).transform.DOPause();

        }


    }
    public void TruckBtnStop() {
        GameObject.Find("Scene7").GetComponent<Scene7>().TruckMoveBtn.SetActive(false);        

    }

    public void CameraUnChild() {
        GameObject.Find("Main Camera").transform.parent = null;
       
    }

    public void TruckFinalStop() {


        GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
       
        GameObject.Find("StoneP").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // Trace from 1: the first call gives 2, and the else branch replays StoneSpreadAnim2. The
        // second call gives 3, and the pan then resets the counter to 1 and starts the roller's
        // Builozr animator.
        Scene7.CounterStons++;
        print("N"+Scene7.CounterStons);
        if (Scene7.CounterStons > 2)
        {
            // The target (4.76, 0, -10) is in world space only once the camera has no parent. The
            // reset to 1 waits for this one-second pan, so a call inside that window still sees a
            // count above 2.
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                Scene7.CounterStons = 1;
                GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                GameObject.Find("Builozr").GetComponent<Animator>().enabled = true;
            });
        }
        else {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                // The counter is checked when the pan finishes, not when the pan is scheduled, so
                // its value may have changed in between.
                if (Scene7.CounterStons == 2)
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                    GameObject.Find("StoneSpread").GetComponent<Animator>().Play("StoneSpreadAnim2");
                }


            });

        }

    }



    /////////////roller
    public void RollerBtnAL()
    {
        for (int i = 1; i <= 2; i++)
        {
            // The roller wheels are paused here rather than killed, and the paused tweens stay on
            // the transforms until RollerStp kills them.
            GameObject.Find("RTyre" + i).transform.DOPause();

        }
        GameObject.Find("Scene7").GetComponent<Scene7>().RollerMoveBtn.SetActive(true);        
        GameObject.Find("Builozr").GetComponent<Animator>().enabled = false;
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("Roller").transform;

    }

    public void RollerCameraUnChild()
    {
        GameObject.Find("Main Camera").transform.parent = null;

    }
    public void RollerBtnStp()
    {
        GameObject.Find("Scene7").GetComponent<Scene7>().RollerMoveBtn.SetActive(false);
        

    }

    public void RollerNextAnim()
    {
        GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // This uses the same counter as the truck stage. Going from 1 to 2 replays RollerAnim2 on
        // Builozr. Going from 2 to 3 resets the counter and enables Road, which starts the loader.
        Scene7.CounterStons++;
        if (Scene7.CounterStons > 2)
        {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                Scene7.CounterStons = 1;
                GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                GameObject.Find("Road").GetComponent<Animator>().enabled = true;
            });
        }
        else
        {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                if (Scene7.CounterStons == 2)
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                    GameObject.Find("Builozr").GetComponent<Animator>().Play("RollerAnim2");
                }


            });

        }

    }



    /////////////Loader
    public void LoaderBtnAL()
    {
        // The Chain and Road animators both stop here, and Scene7.LoaderForwerd restarts both.
        GameObject.Find("Chain").GetComponent<Animator>().enabled = false;
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("LTyre" + i).transform.DOPause();

        }
        GameObject.Find("Scene7").GetComponent<Scene7>().LoaderMoveBtn.SetActive(true);        
        GameObject.Find("Road").GetComponent<Animator>().enabled = false;
        GameObject.Find("TarP").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("Loader").transform;

    }

    public void LoaderCameraUnChild()
    {
        GameObject.Find("Main Camera").transform.parent = null;

    }
    public void LoaderBtnStp()
    {
        GameObject.Find("Scene7").GetComponent<Scene7>().LoaderMoveBtn.SetActive(false);
        

    }

    public void LoaderNextAnim()
    {
        GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // Last stage: going from 2 to 3 stops the crane, resets the counter and calls
        // Scene7.NextBtn to show the next button instead of starting another machine.
        Scene7.CounterStons++;
        if (Scene7.CounterStons > 2)
        {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
                Scene7.CounterStons = 1;
                print("NextBtn");
                GameObject.Find("Scene7").GetComponent<Scene7>().NextBtn();
            });
        }
        else
        {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                if (Scene7.CounterStons == 2)
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                    GameObject.Find("Road").GetComponent<Animator>().Play("LoaderAnim2");
                }


            });

        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
