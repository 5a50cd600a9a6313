/*
 * Runs the same press, drag and snap-back flow as the egg dragger, for bowls. The shared
 * hand_indicator sprite shows while a bowl is held and hides on release, and pressing bowl (n)
 * hides hand (n) for n from 1 to 5. Sorting order is not changed here.
 */
using UnityEngine;

/// <summary>
/// 拖拽物体
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag4 : MonoBehaviour
{
    private bool isDrag; //是否拖拽状态

    private Vector3 screenPoint; //屏幕坐标
    private Vector3 offset; //偏移量

    public event System.Action ActionDownEvent; //点击事件
    public event System.Action ActionMoveEvent; //拖拽事件
    public event System.Action ActionUpEvent; //松手事件

    private void OnMouseDown()
    {
        GameObject.Find("click_sound").GetComponent<AudioSource>().Play();

        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();

        }

        isDrag = true;

        // The start position goes to the GameManager slot shared with the other drag scripts; the
        // release returns the bowl there.
        GameManager.Instance.is_old_position = gameObject.transform.position;

        GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;

        // Hands are hidden at press rather than on drag, so a click without any movement is enough
        // to hide one.
        if (gameObject.transform.name == "bowl (1)")
        {
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;

        }

        if (gameObject.transform.name == "bowl (2)")
        {
            GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = false;

        }

        if (gameObject.transform.name == "bowl (3)")
        {
            GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = false;

        }

        if (gameObject.transform.name == "bowl (4)")
        {
            GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = false;

        }

        if (gameObject.transform.name == "bowl (5)")
        {
            GameObject.Find("hand (5)").GetComponent<SpriteRenderer>().enabled = false;

        }

    }

    private void OnMouseDrag()
    {

        AudioSource dragSound = GameObject.Find("drag_sound").GetComponent<AudioSource>();
        // Checked each frame so the drag sound plays through rather than restarting on every mouse
        // movement.
        if (!dragSound.isPlaying)
            dragSound.Play();
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 newPos = Camera.main.ScreenToWorldPoint(mousePos) + offset;
        transform.position = newPos;
        // Shown again on each drag frame, so it stays on until the release hides it.
        GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }



    }

    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        transform.position = GameManager.Instance.is_old_position;



        // Hidden after the snap back, so the indicator stays off until the next press.
        GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = false;



    }
}
