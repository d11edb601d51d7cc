/*
 * Runs a scripted stone-breaking scene through chained tween callbacks, where each finished
 * animation starts the next step. On start a driller slides in, then the chisel and hammer arrive
 * and the first chisel step sets a GameManager flag, places the arrow marker and adds Drag. The
 * public hammer methods swing the hammer and drive the chisel, knocking stone1, stone2 and stone3
 * loose in turn, and each strike's callback readies the next chisel step. After the third stone,
 * every object tagged "Ston" gets a physics body and the loader moves in, enabling the truck
 * button. TruckM and TruckStop drive or halt the loader, whose arrival shows the next-scene
 * button; objects are looked up by name at each use.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Scene3 : MonoBehaviour
{

	public GameObject NextBtnShow;
	/// <summary>
	/// Overwritten in Start with the objects tagged "Ston"; Rock3Fall adds physics to each of them.
	/// </summary>
	public GameObject[] stons;





	/// <summary>
	/// Moves the shared "Arrow" to a world position with a fresh DownArrowEffect: it hides it,
	/// pauses its tweens and removes either arrow effect before re-adding one, so the two effect
	/// types never stay on it together.
	/// </summary>
	public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Arrow").transform.DOPause();
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
        {
            // Destroy takes effect at the end of the frame, so the old and new DownArrowEffect
            // coexist until then.
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        // Assigning a Vector2 sets world z to 0, unlike the local-space tweens used elsewhere.
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    void Start()
	{
        Camera.main.aspect = 1.5f;
        NextBtnShow.SetActive(false);
        GameObject.Find("Drilling").GetComponent<AudioSource>().Play();
        GameObject.Find("Chain").GetComponent<Animator>().enabled = true;
        // Only objects active at this moment are found; stones enabled later are not included.
        stons = GameObject.FindGameObjectsWithTag("Ston");
        // Only these four flags are reset here; Chisel3 and Hammer3 keep their previous values.
        GameManager.Instance.Hammer1 = false;
        GameManager.Instance.Hammer2 = false;
        GameManager.Instance.Chisel1 = false;
        GameManager.Instance.Chisel2 = false;
        // The truck button stays unusable and fully transparent until the loader arrives at the
        // end of Rock3Fall.
        GameObject.Find("TruckMoveBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("TruckMoveBtn").GetComponent<EventTrigger>().enabled = false;
        GameObject.Find("TruckMoveBtn").GetComponent<Image>().color = new Color(1, 1, 1, 0);
        // The driller takes 3 s; its callback stops the drill sound, pauses the tyres and brings
        // in the chisel (0.5 s delay) and hammer (0.7 s), the hammer's finish calling ChiselD.
        GameObject.Find("Driller").transform.DOLocalMove(new Vector3(9.48f, 0.44f, 0), 3).SetDelay(0).SetEase(Ease.Linear).
            OnComplete(() =>
          {
              GameObject.Find("Drilling").GetComponent<AudioSource>().Stop();
              // Covers Tyre1 to Tyre8; DOPause only affects tweens already running on them.
              for (int i = 1; i<9;i++)
              {
                  print("ok");
                  GameObject.Find("Tyre" + i).transform.DOPause();
              }
              GameObject.Find("Chisel").transform.DOLocalMove(new Vector3(-3.15f, -1.63f, 0), 1).SetDelay(0.5f).SetEase(Ease.OutElastic,1.5f,0.5f);
              GameObject.Find("Hammer").transform.DOLocalMove(new Vector3(-1.13f, -2.46f, 0), 1).SetDelay(0.7f).SetEase(Ease.OutElastic, 1.5f, 0.5f).
              OnComplete(ChiselD);

          }); 


	}
    /// <summary>
    /// First ready state of the cycle: sets Chisel1, points the arrow at the chisel and makes it
    /// draggable.
    /// </summary>
    void ChiselD()
    {
        GameManager.Instance.Chisel1 = true;
        downArrow(-3.14f, -0.22f);
        GameObject.Find("Chisel").AddComponent<Drag>();
    }
    void Update()
    {
        // Reapplied every frame, so orientation changes made elsewhere are overridden on the next
        // frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    /// <summary>
    /// Hammer ready state for the first strike; it is public and not called within this class.
    /// </summary>
    public void HammerD()
    {
        GameManager.Instance.Hammer1 = true;
        downArrow(-1.11f, 0.16f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }







    /// <summary>
    /// The hammer swings twice at 0.5 s each after a 0.3 s delay, ending at 1.3 s, while the chisel
    /// jumps at 1.1 s, during the second swing, and its arrival triggers Rock1Fall.
    /// </summary>
    public void hammerWork()
	{
        GameObject.Find("Hammer").transform.DOLocalRotate(new Vector3(0, 0, 0), 0.5f, RotateMode.Fast).SetDelay(0.3f).SetEase(Ease.OutBounce, 0.5f, 0.2f).SetLoops(2);
        GameObject.Find("HammerS").GetComponent<AudioSource>().Play();
		GameObject.Find("Chisel").transform.DOLocalMove(new Vector3(-1.137f, 1.153f, 0), 0.1f).SetDelay(1.1f).SetEase(Ease.Linear).
		OnComplete(Rock1Fall);
	}






	/// <summary>
	/// Drops stone1, returns chisel and hammer to their Start positions after 0.7 s, and plays
	/// random effects; the hammer's return leads to Chisel2D.
	/// </summary>
	void Rock1Fall()
	{
		GameObject.Find("stone1").transform.DOLocalMove(new Vector3(-2.51f, -1.31f, 0), 0.3f).SetEase(Ease.OutBounce, 0.5f, 0.2f);
        // Sorting order 20 is set on the chisel at each rock fall, before it moves back.
        GameObject.Find("Chisel").GetComponent<SpriteRenderer>().sortingOrder = 20;
        GameObject.Find("Chisel").transform.DOLocalMove(new Vector3(-3.15f, -1.63f, 0), 1).SetDelay(0.7f).SetEase(Ease.OutElastic, 1.5f, 0.5f);
        GameObject.Find("Chisel").transform.DOLocalRotate(new Vector3(0, 0, 0), 1, RotateMode.Fast).SetDelay(0.7f).SetEase(Ease.OutElastic, 1.5f, 0.5f);
        // Integer Random.Range excludes the maximum, so this picks TaskP1 to TaskP14, Front1 to
        // Front7 and TaskBack1 to TaskBack3.
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        GameObject.Find("HammerS").GetComponent<AudioSource>().Play();
        GameObject.Find("Hammer").transform.DOLocalMove(new Vector3(-1.13f, -2.46f, 0), 1).SetDelay(0.7f).SetEase(Ease.OutElastic, 1.5f, 0.5f).
		OnComplete(Chisel2D);
	}

    /// <summary>
    /// Same as ChiselD for the second strike, setting Chisel2.
    /// </summary>
    void Chisel2D()
    {
        GameManager.Instance.Chisel2 = true;
        downArrow(-3.14f, -0.22f);
        GameObject.Find("Chisel").AddComponent<Drag>();
    }

    public void Hammer2D()
    {
        GameManager.Instance.Hammer2 = true;
        downArrow(-1.11f, 0.16f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }


    /// <summary>
    /// Second strike, with the same timing as hammerWork but a different chisel target, leading to
    /// Rock2Fall.
    /// </summary>
    public void hammer2Work()
    {
        GameObject.Find("HammerS").GetComponent<AudioSource>().Play();
        GameObject.Find("Hammer").transform.DOLocalRotate(new Vector3(0, 0, 0), 0.5f, RotateMode.Fast).SetDelay(0.3f).SetEase(Ease.OutBounce, 0.5f, 0.2f).SetLoops(2);
        GameObject.Find("Chisel").transform.DOLocalMove(new Vector3(1.549f, 1.061f, 0), 0.1f).SetDelay(1.1f).SetEase(Ease.Linear).
		OnComplete(Rock2Fall);
	}






	/// <summary>
	/// Mirrors Rock1Fall for stone2 and hands on to Chisel3D.
	/// </summary>
	void Rock2Fall()
	{
		GameObject.Find("stone2").transform.DOLocalMove(new Vector3(2.8f, -1.14f, 0), 0.3f).SetEase(Ease.OutBounce, 0.5f, 0.2f);
        GameObject.Find("Chisel").GetComponent<SpriteRenderer>().sortingOrder = 20;
        GameObject.Find("Chisel").transform.DOLocalMove(new Vector3(-3.15f, -1.63f, 0), 1).SetDelay(0.7f).SetEase(Ease.OutElastic, 1.5f, 0.5f);
        GameObject.Find("Chisel").transform.DOLocalRotate(new Vector3(0, 0, 0), 1, RotateMode.Fast).SetDelay(0.7f).SetEase(Ease.OutElastic, 1.5f, 0.5f);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        GameObject.Find("HammerS").GetComponent<AudioSource>().Play();
        GameObject.Find("Hammer").transform.DOLocalMove(new Vector3(-1.13f, -2.46f, 0), 1).SetDelay(0.7f).SetEase(Ease.OutElastic, 1.5f, 0.5f).
		OnComplete(Chisel3D);
	}

    /// <summary>
    /// Third chisel step, setting Chisel3.
    /// </summary>
    void Chisel3D()
    {
        GameManager.Instance.Chisel3 = true;
        downArrow(-3.14f, -0.22f);
        GameObject.Find("Chisel").AddComponent<Drag>();
    }

    public void Hammer3D()
    {
        GameManager.Instance.Hammer3 = true;
        downArrow(-1.11f, 0.16f);
        GameObject.Find("Hammer").AddComponent<Drag>();
    }




    /// <summary>
    /// Third strike, aiming the chisel at (-1.49, 0.49) and leading to Rock3Fall.
    /// </summary>
    public void hammer3Work()
    {
        GameObject.Find("HammerS").GetComponent<AudioSource>().Play();
        GameObject.Find("Hammer").transform.DOLocalRotate(new Vector3(0, 0, 0), 0.5f, RotateMode.Fast).SetDelay(0.3f).SetEase(Ease.OutBounce, 0.5f, 0.2f).SetLoops(2);
        GameObject.Find("Chisel").transform.DOLocalMove(new Vector3(-1.49f, 0.49f, 0), 0.1f).SetDelay(1.1f).SetEase(Ease.Linear).
		OnComplete(Rock3Fall);
	}





	/// <summary>
	/// Unlike the earlier falls, chisel and hammer ease out to far-down positions instead of their
	/// rest spots, and the hammer's finish starts the stone physics and loader approach.
	/// </summary>
	void Rock3Fall()
	{
		GameObject.Find("stone3").transform.DOLocalMove(new Vector3(-0.1f, -1.6f, 0), 0.3f).SetEase(Ease.OutBounce, 0.5f, 0.2f);
        GameObject.Find("Chisel").GetComponent<SpriteRenderer>().sortingOrder = 20;
        GameObject.Find("Chisel").transform.DOLocalMove(new Vector3(1.86f, -5.6f, 0), 1).SetDelay(0.7f).SetEase(Ease.InElastic, 1.5f, 0.5f);
        GameObject.Find("Chisel").transform.DOLocalRotate(new Vector3(0, 0, 0), 1, RotateMode.Fast).SetDelay(0.7f).SetEase(Ease.InElastic, 1.5f, 0.5f);
        GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        GameObject.Find("HammerS").GetComponent<AudioSource>().Play();
        GameObject.Find("Hammer").transform.DOLocalMove(new Vector3(-1.76f, -6.39f, 0), 1).SetDelay(0.7f).SetEase(Ease.InElastic, 1.5f, 0.5f).
		OnComplete(()=> {
			    foreach(GameObject ston in stons)
               	   {
                        // With no gravity and rotation and Y frozen, each stone can only be shoved
                        // along X; the |= keeps the rotation freeze.
                        ston.AddComponent<PolygonCollider2D>();
                        ston.AddComponent<Rigidbody2D>();
                        ston.GetComponent<Rigidbody2D>().gravityScale = 0;
                        ston.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                        ston.GetComponent<Rigidbody2D>().constraints |= RigidbodyConstraints2D.FreezePositionY;
               	   } 
                    // After 1 s the loader reaches x 7.49, where it stops the chain animation and
                    // enables the truck button.
                    GameObject.Find("Loader").transform.DOLocalMove(new Vector3(7.49f, -0.88f, 0), 1).SetDelay(0).SetEase(Ease.Linear).OnComplete(() => {
                         GameObject.Find("Chain").GetComponent<Animator>().enabled = false;
                         GameObject.Find("TruckMoveBtn").GetComponent<Button>().interactable = true;
                         GameObject.Find("TruckMoveBtn").GetComponent<EventTrigger>().enabled = true;
                         GameObject.Find("TruckMoveBtn").GetComponent<Image>().color = new Color(1,1,1,1);
                         });

				});
	}

    /// <summary>
    /// Each call starts new endless wheel tweens and restarts the first loader leg from wherever
    /// the loader is.
    /// </summary>
    public void TruckM()
    {
        GameObject.Find("Chain").GetComponent<Animator>().enabled = true;
        for (int i = 1; i < 13; i++) {
        // Wheel1 to Wheel12 each turn 360° every 2 s, looping until TruckStop.
        GameObject.Find("Wheel" + i).transform.DOLocalRotate(new Vector3(0, 0, 360), 2, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
        }
        GameObject.Find("Crane").GetComponent<AudioSource>().Play();
        // SetSpeedBased turns 1 into units per second: from x 7.49 to -2.38 is 9.87 units, about
        // 9.9 s.
        GameObject.Find("Loader").transform.DOLocalMove(new Vector3(-2.38f, -0.88f, 0), 1).SetDelay(0).SetSpeedBased(true).SetEase(Ease.Linear).OnComplete(() => {
            GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            GameObject.Find("TruckMoveBtn").GetComponent<Button>().interactable = false;
            GameObject.Find("TruckMoveBtn").GetComponent<EventTrigger>().enabled = false;
            GameObject.Find("TruckMoveBtn").GetComponent<Image>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
            // Second leg at 0.8 units/s: 5.41 units from -2.38 to -7.79, about 6.8 s, then the
            // next button appears.
            GameObject.Find("Loader").transform.DOLocalMove(new Vector3(-7.79f, -0.88f, 0), 0.8f).SetDelay(0).SetSpeedBased(true).SetEase(Ease.Linear).OnComplete(NextBtnM);
        });
    }


    public void TruckStop()
    {
        GameObject.Find("Crane").GetComponent<AudioSource>().Stop();
        GameObject.Find("Chain").GetComponent<Animator>().enabled = false;
        for (int i = 1; i < 13; i++)
        {
            GameObject.Find("Wheel" + i).transform.DOKill();
        }
            // DOKill stops the loader without running OnComplete, so the button-disabling and
            // second-leg callback are skipped.
            GameObject.Find("Loader").transform.DOKill();
    }
    public void NextBtnM()
    {
        NextBtnShow.SetActive(true);
        print("NextBtn");
    }
    public void NextScene()
    {
        // Loads by build index, so it depends on the build scene order.
        SceneManager.LoadScene(4);
    }
}
