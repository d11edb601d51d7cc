/*
 * Drives a scene in phases linked by DOTween completion callbacks and the static Counter. First
 * the box slides in and Btn1–Btn8 rise one at a time, then the driller makes Hole1–Hole5, each
 * followed by a LightSet, and finally the next-scene button appears. NextEyeCatM, DrillSet and
 * AgainDrillM are the public steps that advance the sequence.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;


public class Scene9 : MonoBehaviour
{
    public GameObject NextBtnShow;
    /// <summary>
    /// Index of the current button, then of the current hole and light set; being static, it is
    /// reset in Start so it does not carry over when the scene loads again.
    /// </summary>
    public static int Counter = 1;
    public void downArrow(float pX, float pY)
    {

        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        // Pauses tweens on the arrow's transform so the previous bounce stops moving it, and
        // removes whichever arrow effect is attached so only one runs.
        GameObject.Find("Arrow").transform.DOPause();
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }

        // The position is set before DownArrowEffect is added, because its Start bounces down from
        // the local position it finds at that moment.
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }
    
    void Start()
    {
        Camera.main.aspect = 1.5f;
        GameObject.Find("CementRoof").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/roof/RoofPaint" + GameManager.Instance.Paint);
        GameObject.Find("CementWall").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/wall/WallPaint" + GameManager.Instance.Paint);

        Counter = 1;
        NextBtnShow.SetActive(false);
        GameObject.Find("Driller").GetComponent<Animator>().enabled = false;
        // Slides the box in; when it lands, BtnM brings up the first button.
        GameObject.Find("BoxFront").transform.DOLocalMove(new Vector3(-3.24f, 0.44f, 0), 1f).SetDelay(0.5f).SetEase(Ease.OutElastic, 0.5f, 0.5f).OnComplete(BtnM);
    }
    void BtnM()
    {
        // Raises Btn{Counter} to y 1.28 and only then adds DragS9, so the button cannot be grabbed
        // mid-animation.
        GameObject.Find("Btn" + Counter).transform.DOLocalMove(new Vector3(GameObject.Find("Btn" + Counter).transform.localPosition.x, 1.28f, 0), 0.5f).SetDelay(0.5f).SetEase(Ease.OutElastic, 0.3f, 0.3f).OnComplete(() => {
            GameObject.Find("Btn" + Counter).AddComponent<DragS9>();
            GameObject.Find("Btn" + Counter).AddComponent<ButtonEffect>();
        });
    }
    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;

    }
    /// <summary>
    /// After Btn8, Counter goes back to 1 for the hole phase, the box leaves and the driller comes
    /// in, ending in DrillD.
    /// </summary>
    public void NextEyeCatM()
    {
        Counter++;
        if (Counter > 8)
        {
            Counter = 1;
            GameObject.Find("BoxFront").transform.DOLocalMove(new Vector3(-7.54f, 0.44f, 0), 0.5f).SetDelay(0.5f).SetEase(Ease.InElastic, 0.3f, 0.3f).OnComplete(()=> {
                GameObject.Find("Driller").transform.DOLocalMove(new Vector3(3.94f, 0.64f, 0), 0.5f).SetDelay(0.5f).SetEase(Ease.OutElastic, 0.3f, 0.3f).OnComplete(DrillD);
            });
        }
        else
        {
            BtnM();
        }
    }
    void DrillD()
    {
        print("OK");
        // Points the arrow at (4.05, 0.85) and makes the driller draggable.
        downArrow(4.05f, 0.85f);
        GameObject.Find("Driller").AddComponent<DragS9>();
    }
    /// <summary>
    /// Hole{Counter} grows from scale 0 to 1 over 3 seconds while the drill animates and sounds;
    /// then the success effects play, the driller stops, turns and leaves, and the matching light
    /// set comes in.
    /// </summary>
    public void DrillSet()
    {
        GameObject.Find("DrillingS").GetComponent<AudioSource>().Play();
        GameObject.Find("Driller").GetComponent<Animator>().enabled = true;
        GameObject.Find("Hole" + Counter).transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("Hole" + Counter).transform.DOScale(new Vector3(1, 1, 1), 3).SetEase(Ease.Linear).SetDelay(0.1f).OnComplete(() => {
            GameObject.Find("DrillingS").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            GameObject.Find("Driller").GetComponent<Animator>().enabled = false;
            GameObject.Find("Driller").transform.localRotation = Quaternion.Euler(0, 0, 165.33f);
            GameObject.Find("Driller").transform.DOLocalMove(new Vector3(7.13f, 0.71f, 0), 0.5f).SetDelay(0.5f).SetEase(Ease.InElastic, 0.3f, 0.3f).OnComplete(LightM);
        });
    }
    void LightM()
    {
        GameObject.Find("LightSet" + Counter).transform.DOLocalMove(new Vector3(3.29f, -0.26f, 0), 0.5f).SetDelay(0.5f).SetEase(Ease.OutElastic, 0.3f, 0.3f).OnComplete(() =>
        {
            GameObject.Find("LightSet" + Counter).AddComponent<DragS9>();
            GameObject.Find("LightSet" + Counter).AddComponent<ButtonEffect>();
        });
    }
    /// <summary>
    /// Counter values 2 to 5 bring the driller back; reaching 6 plays the success effects and shows
    /// NextBtnShow instead.
    /// </summary>
    public void AgainDrillM()
    {
        Counter++;
        if (Counter > 5)
        {
            GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();
            NextBtnShow.SetActive(true);
        }
        else {
            GameObject.Find("Driller").transform.DOLocalMove(new Vector3(3.94f, 0.64f, 0), 0.5f).SetDelay(0.5f).SetEase(Ease.OutElastic, 0.3f, 0.3f).OnComplete(DrillD);
        }
    }
    public void NextScene()
    {
        SceneManager.LoadScene(11);
    }
}
