/*
 * Coordinates a truck-and-plaster sequence by switching the TruckMove button on and off, pausing
 * the tyre tweens, enabling the PlasterAnim animator and parenting the camera. Every object is
 * found by name at call time. AnimationCounter tracks the stage: the first AnimationChange call
 * moves the camera and plays the roof plaster animation, and the second hides the button and hands
 * off to Scene4.NextBtn.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.UI;
public class Scene4AnimController : MonoBehaviour
{

    public int AnimationCounter = 1;

    private void Start()
    {
        AnimationCounter = 1;
    }

    
    public void TractorStopBtnShow()
    {
        // Pauses the tweens on Tyre1 and Tyre2 only, because m runs from 1 to 2 inclusive.
        for(int m =1;m<=2;m++)
        {
           GameObject.Find("Tyre" + m).transform.DOPause();  
        }
        
        GameObject.Find("PlasterAnim").GetComponent<Animator>().enabled = false;
        GameObject.Find("TruckMove").GetComponent<Button>().interactable = true;
        GameObject.Find("TruckMove").GetComponent<EventTrigger>().enabled = true;
        GameObject.Find("TruckMove").GetComponent<Image>().color = new Color(1, 1, 1, 1);
    }

    public void Camera1Child()
    {
        // Parenting the camera to Machine makes it follow the machine until Camera1UnChild
        // detaches it again.
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("Machine").transform;
    }
    public void Camera1UnChild()
    {
        GameObject.Find("Main Camera").transform.parent = null;
    }

    public void TractorFinalMove()
    {
        GameObject.Find("TruckMove").GetComponent<Button>().interactable = false;
        GameObject.Find("TruckMove").GetComponent<EventTrigger>().enabled = false;
        GameObject.Find("PlasterAnim").GetComponent<Animator>().enabled = true;
    }

    public void AnimationChange()
    {
        AnimationCounter++;
        // Start sets the counter to 1, so the first call gives 2 and takes the else branch, and
        // the second call gives 3 and ends the sequence.
        if(AnimationCounter > 2)
        {
            GameObject.Find("Crane").GetComponent<AudioSource>().Stop();

            print("NexrtBrtn");
            GameObject.Find("TruckMove").GetComponent<Button>().interactable = false;
            GameObject.Find("TruckMove").GetComponent<EventTrigger>().enabled = false;
            GameObject.Find("TruckMove").GetComponent<Image>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Scene4").GetComponent<Scene4>().NextBtn();
        }
        else
        {
            GameObject.Find("Main Camera").transform.DOLocalMove(new Vector3(4.69f, 0, -10), 1.0f).SetEase(Ease.Linear).OnComplete(() => {

                // The counter is read when the 1-second camera move finishes, so another
                // AnimationChange call during the move raises it past 2 and the plaster animation
                // is skipped.
                if(AnimationCounter == 2)
                {
                    GameObject.Find("PlasterAnim").GetComponent<Animator>().Play("RoofPlasterAnim");
                }
                
            });
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
