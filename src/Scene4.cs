/*
 * Plays a tractor scene: Start keeps the plaster animator off and the TruckMove button hidden and
 * disabled, then a coroutine waits 0.5 s before spinning Tyre1 and Tyre2 at one turn per second
 * and enabling the animator. The button methods restart or freeze the tyres and animation, NextBtn
 * plays random effects and shows the next button, and NextScene loads build index 5.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene4 : MonoBehaviour
{

	public GameObject NextBtnShow;





	void Start()
	{
        Camera.main.aspect = 1.5f;
        NextBtnShow.SetActive(false);
        GameObject.Find("Crane").GetComponent<AudioSource>().Play();
		GameObject.Find("PlasterAnim").GetComponent<Animator>().enabled = false;
		GameObject.Find("TruckMove").GetComponent<Image>().color = new Color(1, 1, 1, 0);
		 GameObject.Find("TruckMove").GetComponent<Button>().interactable = false;
        // Nothing in this class re-enables TruckMove.
        GameObject.Find("TruckMove").GetComponent<EventTrigger>().enabled = false;
        StartCoroutine(TractorMove());
	}

	IEnumerator TractorMove()
	{
        // Nothing moves during the first 0.5 s of the scene.
        yield return new WaitForSeconds(0.5f);


        // Only Tyre1 and Tyre2 are covered.
        for (int i = 1; i < 3; i++)
        {
            GameObject.Find("Tyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 1, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);

        }
		GameObject.Find("PlasterAnim").GetComponent<Animator>().enabled = true;
	}

	/// <summary>
	/// Button-driven spin is half the intro speed, at one turn every 2 s. Each press starts new
	/// rotation tweens on the tyres.
	/// </summary>
	public void TractorBtnM()
	{
        for (int i = 1; i < 3; i++)
        {
            GameObject.Find("Tyre" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 2, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);

        }
        GameObject.Find("PlasterAnim").GetComponent<Animator>().enabled = true;
	}

    /// <summary>
    /// Killing the tyre tweens and disabling the Animator freezes both in place, so the next press
    /// resumes from there.
    /// </summary>
    public void TractorBtnStop()
    {
        for (int i = 1; i < 3; i++)
        {
            GameObject.Find("Tyre" + i).transform.DOKill();

        }
        GameObject.Find("PlasterAnim").GetComponent<Animator>().enabled = false;


    }
    public void NextBtn()
	{
		// Range maxima are exclusive, giving TaskP1 to TaskP14, Front1 to Front7 and TaskBack1 to
		// TaskBack3.
		GameObject.Find("TaskP"+Random.Range(1,15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        NextBtnShow.SetActive (true);
	}
   
    public void NextScene()
	{
	// Loads by build index, depending on the build scene order.
	SceneManager.LoadScene(5);
	}
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

}
