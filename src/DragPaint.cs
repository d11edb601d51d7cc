/*
 * Handles dragging for the Scene5 painting roller. While the roller moves inside a fixed
 * rectangle, each drag frame first fades CementWall1 and CementRoof1 out. It then swaps their
 * sprites for the paint variant chosen by GameManager.Instance.Paint and fades them back in. When
 * the fade-in completes, it copies the painted sprites to CementWallS1 and CementRoofS1, plays a
 * random particle effect and sounds, removes its own dragging and calls Scene5.RollerB.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(BoxCollider))]
public class DragPaint : MonoBehaviour 
{
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public int Sort;
    /// <summary>
    /// Set to false once the fade-out ends; from then on the else branch below runs on every drag
    /// frame inside the rectangle.
    /// </summary>
    private bool first = true;
    /// <summary>
    /// Set to false only when the fade-in finishes, in the same step that removes this script.
    /// </summary>
    private bool sec = true;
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
        if (gameObject.transform.name == "Roller")
        {
            GameObject.Find("Scene5").GetComponent<Scene5>().downArrow(-3.52f, 1.14f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            // The roller's child sprite is drawn one step above the roller while it is held.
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
        if (gameObject.transform.name == "Roller")
        {
            // Painting advances only while the roller's world position is strictly inside x -7.28
            // to 0.37 and y -1.07 to 2.17; outside that area the roller just follows the pointer.
            if (gameObject.transform.position.x > -7.28f)
            {
                if (gameObject.transform.position.y > -1.07f)
                {
                    if (gameObject.transform.position.x < 0.37f)
                    {
                        if (gameObject.transform.position.y < 2.17f)
                        {
                            // Only the wall's alpha is tested, and the roof changes by the same
                            // step. At 0.008 per frame, an alpha of 1 reaches 0 after roughly 125
                            // drag frames inside the rectangle. Building the Color as (1,1,1,a)
                            // also resets the tint to white.
                            if (GameObject.Find("CementWall1").GetComponent<SpriteRenderer>().color.a > 0 && first)
                            {
                                GameObject.Find("CementWall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("CementWall1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                                GameObject.Find("CementRoof1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("CementRoof1").GetComponent<SpriteRenderer>().color.a - 0.008f);
                            }
                            else
                            {
                                Debug.Log("1");
                                first = false;
                                // Sprites are loaded again on every frame of this branch. The path
                                // is the folder plus the Paint value, so Paint 3 gives
                                // Scene5/wall/WallPaint3.
                                GameObject.Find("CementWall1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/wall/WallPaint" + GameManager.Instance.Paint);
                                GameObject.Find("CementRoof1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/roof/RoofPaint" + GameManager.Instance.Paint);
                                // Fades back in at 0.01 per frame, which takes about 100 drag
                                // frames inside the rectangle to go from 0 to 1.
                                if (GameObject.Find("CementWall1").GetComponent<SpriteRenderer>().color.a < 1 && sec)
                                {
                                    Debug.Log("yes2");
                                    GameObject.Find("CementWall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("CementWall1").GetComponent<SpriteRenderer>().color.a + 0.01f);
                                    GameObject.Find("CementRoof1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("CementRoof1").GetComponent<SpriteRenderer>().color.a + 0.01f);
                                }
                                else
                                {
                                    // Painting is finished: hides the arrow and applies the
                                    // painted sprites to the S1 copies. The random picks are
                                    // TaskP1 to TaskP14, Front1 to Front7 and TaskBack1 to
                                    // TaskBack3, since the upper bounds are excluded.
                                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                                    GameObject.Find("CementWallS1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/wall/WallPaint" + GameManager.Instance.Paint);
                                    GameObject.Find("CementRoofS1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Scene5/roof/RoofPaint" + GameManager.Instance.Paint);
                                    sec = false;
                                    GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                                    GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                                    // Removing the script and the collider ends dragging for the
                                    // roller before Scene5.RollerB runs.
                                    Destroy(gameObject.GetComponent<DragPaint>());
                                    Destroy(gameObject.GetComponent<BoxCollider>());
                                    GameObject.Find("Scene5").GetComponent<Scene5>().RollerB();
                                }
                            }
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
		// Only the position and draw order are reset. first, sec and the wall and roof alpha carry
		// over, so a later drag picks up the painting where it stopped.
		Cursor.visible = true;
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "Roller")
        {
            GameObject.Find("Scene5").GetComponent<Scene5>().downArrow(-0.73f,-0.46f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            // Keeps the child one sorting step above the roller.
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = Sort + 1;
            gameObject.transform.localPosition = Pos;
        }
        if(ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }
	}
}
