/*
 * Handles the Scene8 path stage's events. TruckBtnAL pauses the tyres and the Paths animation,
 * shows PathBtn and makes the camera follow Machine. CameraUnChild and BtnStp undo those steps,
 * and NextAnim pans back and uses Scene8.PathCounter to replay the second path or finish.
 */
using UnityEngine;
using DG.Tweening;

public class Scene8AnimationControler : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void TruckBtnAL() {
        for (int i = 1; i <= 2; i++)
        {
            GameObject.Find("Tyre" + i).transform.DOPause();

        }
        GameObject.Find("Paths").GetComponent<Animator>().enabled = false;

        GameObject.Find("Scene8").GetComponent<Scene8>().PathBtn.SetActive(true);
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("Machine").transform;


    }

    public void CameraUnChild()
    {
        GameObject.Find("Main Camera").transform.parent = null;

    }

    public void BtnStp()
    {
        GameObject.Find("Scene8").GetComponent<Scene8>().PathBtn.SetActive(false);
    }

    public void NextAnim()
    {
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
        // Trace from 1: the first call gives 2 and replays FootPath2Anim, and the second gives 3
        // and calls Scene8.NextBtn. Nothing here resets the counter, so until Scene8.Start runs
        // again, any later call also lands in the finish branch.
        Scene8.PathCounter++;
        if (Scene8.PathCounter > 2)
        {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                GameObject.Find("Scene8").GetComponent<Scene8>().NextBtn();
            });
        }
        else
        {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.76f, 0, -10), 1f).OnComplete(delegate {
                // The counter is read after the one-second pan finishes, not when the pan starts.
                if (Scene8.PathCounter == 2)
                {
                    GameObject.Find("Crane").GetComponent<AudioSource>().Play();
                    GameObject.Find("Paths").GetComponent<Animator>().Play("FootPath2Anim");
                }


            });

        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
