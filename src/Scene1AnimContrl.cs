/*
 * Plays or stops the DrillingP particle system. DrillerBtnStp hides and disables RightBtn, then
 * calls Scene2.NextScene on the object named "Scene2", which loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public class Scene1AnimContrl : MonoBehaviour
{
    void Start()
    {
    }
    public void ParitcleP()
    {
        GameObject.Find("DrillingP").GetComponent<ParticleSystem>().Play();
    }
    public void ParitcleStp()
    {
        GameObject.Find("DrillingP").GetComponent<ParticleSystem>().Stop();
    }
    public void DrillerBtnStp()
    {
        // All three settings are cleared together, matching how Scene2 hides the button in Start.
        GameObject.Find("RightBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("RightBtn").GetComponent<EventTrigger>().enabled = false;
        GameObject.Find("RightBtn").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
        GameObject.Find("Scene2").GetComponent<Scene2>().NextScene();
    }
    // Update is called once per frame
    void Update()
    {
    }
}
