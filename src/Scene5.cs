/*
 * Runs a paint step. A grid of paint choices appears after a short delay, the chosen number is
 * stored in GameManager, that paint's sprite is swapped in, and the roller slides in so it can be
 * dragged. RollerB later slides the roller out, plays a random celebration and reveals the next
 * button, and NextScene then loads build index 6. downArrow moves the single shared Arrow object
 * to a hint position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Scene5 : MonoBehaviour
{
    public GameObject NextBtnShow;
    public GameObject Grid;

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
    // Start is called before the first frame update
    void Start()
    {
        Camera.main.aspect = 1.5f;
        NextBtnShow.SetActive(false);
        Grid.SetActive(false);

        // The grid stays hidden for 0.5 seconds, and then GridShow enables it.
        StartCoroutine(GridShow());
    }

    IEnumerator GridShow()
    {
        yield return new WaitForSeconds(0.5f);

        Grid.SetActive(true);
    }

    public void PaintBtns(int num)
    {
        GameManager.Instance.Paint = num;
        Grid.SetActive(false);
        // The sprite path is built from num, so 3 loads Scene5/tool/Paint3, and each choice needs
        // a matching sprite under Resources.
        GameObject.Find("Paint").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/tool/Paint" + num);
        GameObject.Find("Roller").transform.DOLocalMove(new Vector3(3.31f, -2.14f, 10.0f), 1.0f).SetEase(Ease.OutElastic, 0.2f, 0.2f).OnComplete(()=>
        {
            downArrow(-0.73f, -0.46f);
            // DragPaint is added only after the roller has arrived, so the roller cannot be
            // dragged while it is still moving.
            GameObject.Find("Roller").AddComponent<DragPaint>();
        });
    }


    // Update is called once per frame
    void Update()
    {
        // Reasserts landscape orientation on every frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        

    }

    public void RollerB()
    {
        GameObject.Find("Roller").transform.DOLocalMove(new Vector3(5.29f,-5.19f,10.0f), 1.0f).SetEase(Ease.InElastic, 0.2f, 0.2f).OnComplete(()=> {

            // Random.Range with int arguments excludes its upper bound, so these calls pick from
            // TaskP1 to TaskP14, Front1 to Front7 and TaskBack1 to TaskBack3.
            GameObject.Find("TaskP" + Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
            GameObject.Find("TaskBack" + Random.Range(1, 4)).GetComponent<AudioSource>().Play();

            NextBtnShow.SetActive(true);

        });
    }

    public void NextScene()
    {
        SceneManager.LoadScene(6);
    }

}
