/*
 * Handles dragging for the Scene6 mixing step and is shared by a Cement1 object and a Tool object.
 * The drag keeps the pointer's grab offset, and a release returns the object to the local position
 * and sorting order captured in Start. Each object has fixed rectangles in world space; entering
 * one snaps or marks the piece and calls back into Scene6. The Tool works in two stages gated by
 * GameManager.Instance.Tool1 and Tool2, and this script clears each flag as its stage completes,
 * so the same object reacts differently on later drags.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(BoxCollider))]
public class DragMixing : MonoBehaviour 
{
	/// <summary>
	/// Never assigned, so its z stays 0 in every ScreenToWorldPoint call.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int Sort;
	public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

	// Use this for initialization
	void Start () 
	{
		// Start position and draw order, restored on release.
		Pos = this.transform.localPosition;
		Sort = GetComponent<SpriteRenderer>().sortingOrder;
	}
	

	void  OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // Moves the arrow hint and raises the held cement to sorting order 50 so it draws above
        // the scene.
        if (gameObject.transform.name == "Cement1")
        {
            GameObject.Find("Scene6").GetComponent<Scene6>().downArrow(2.41f, 1.74f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // First Tool stage; the child sprite goes to 51 so it stays one step above the tool body.
        if (gameObject.transform.name == "Tool" && GameManager.Instance.Tool1)
        {
            GameObject.Find("Scene6").GetComponent<Scene6>().downArrow(-2.59f, -1.37f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }
        if (gameObject.transform.name == "Tool" && GameManager.Instance.Tool2)
        {
            GameObject.Find("Scene6").GetComponent<Scene6>().downArrow(2.47f, 1.7f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }
        if(ActionDownEvent != null)
        {
            ActionDownEvent.Invoke();
        }
	}
	void  OnMouseDrag()
	{
		Vector3 mouseScreenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 mouseWorldPos = Camera.main.ScreenToWorldPoint(mouseScreenPos) + offset;
		gameObject.transform.position = new Vector3(mouseWorldPos.x, mouseWorldPos.y, 0);
        if (gameObject.transform.name == "Cement1")
        {
            // Cement1 counts as dropped when its world position is strictly inside x 0.93 to 3.8
            // and y -0.32 to 2.13. For example, (2.0, 1.0) passes, while (0.93, 1.0) fails because
            // the bounds are exclusive.
            if(gameObject.transform.position.x > 0.93f)
            {
                if (gameObject.transform.position.y > -0.32f)
                {
                    if (gameObject.transform.position.x < 3.8f)
                    {
                        if (gameObject.transform.position.y < 2.13f)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<DragMixing>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Snaps to a fixed local spot and shrinks to 0.8 before Scene6
                            // continues with CementRot.
                            gameObject.transform.localPosition = new Vector3(3.04f,1.86f, 0);
                            gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0);
                            GameObject.Find("Scene6").GetComponent<Scene6>().CementRot();
                        }
                    }
                }
            }
 
        }
        if (gameObject.transform.name == "Tool")
        {
            // First Tool stage: a strict rectangle of x -3.75 to -1.37 and y -2.36 to -1.74,
            // checked only while Tool1 is set. For example, (-2.5, -2.0) qualifies.
            if (gameObject.transform.position.x > -3.75f)
            {
                if (gameObject.transform.position.y > -2.36f)
                {
                    if (gameObject.transform.position.x < -1.37f)
                    {
                        if (gameObject.transform.position.y < -1.74f && GameManager.Instance.Tool1)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            // Unlike the other drops, this one keeps the drag script and collider,
                            // so the Tool stays draggable for the second stage. Clearing Tool1
                            // makes this block fire once and turns off the Tool1 branches on press
                            // and release.
                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("Scene6").GetComponent<Scene6>().ToolOtherAl();
                            GameManager.Instance.Tool1 = false;
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "Tool")
        {
            // Second Tool stage: a strict rectangle of x 1.77 to 3.31 and y 0.71 to 2.14, checked
            // while Tool2 is set. The two rectangles don't overlap, so at most one stage can
            // complete in a single frame.
            if (gameObject.transform.position.x > 1.77f)
            {
                if (gameObject.transform.position.y > 0.71f)
                {
                    if (gameObject.transform.position.x < 3.31f)
                    {
                        if (gameObject.transform.position.y < 2.14f && GameManager.Instance.Tool2)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            // Final drop: removing the script and collider leaves the Tool fixed
                            // at this local position.
                            Destroy(gameObject.GetComponent<DragMixing>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(2.724f,1.443f, 0);
                            GameObject.Find("Scene6").GetComponent<Scene6>().ToolRot();
                            GameManager.Instance.Tool2 = false;
                        }
                    }
                }
            }
        }
        if(ActionMoveEvent != null)
        {
            ActionMoveEvent.Invoke();
        }

	}
	void  OnMouseUp()
	{
		Cursor.visible = true;
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "Cement1")
        {
            GameObject.Find("Scene6").GetComponent<Scene6>().downArrow(3.27f, -1.58f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        // The flags are read at release time. Once the first stage has cleared Tool1 during the
        // drag, only the Tool2 block below can reset the Tool on that release.
        if (gameObject.transform.name == "Tool" && GameManager.Instance.Tool1)
        {
            GameObject.Find("Scene6").GetComponent<Scene6>().downArrow(0.8f,-1.27f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            // Keeps the child one sorting step above the body, matching the 50/51 pair used while
            // the Tool is held.
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = Sort + 1;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "Tool" && GameManager.Instance.Tool2)
        {
            GameObject.Find("Scene6").GetComponent<Scene6>().downArrow(0.8f, -1.27f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = Sort + 1;
            gameObject.transform.localPosition = Pos;
        }
        if(ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }
	}
}
