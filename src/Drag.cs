/*
 * Lets the player drag an object with the mouse, then snaps it back to where the press began. The
 * press saves the grab offset and the start position, each drag frame moves the object, and the
 * release restores the position kept in the GameManager slot. Eggs draw at sorting order 9 while
 * held and return to 5 on release, and dragging an egg hides its matching hand sprite.
 */
using UnityEngine;

/// <summary>
/// 拖拽物体
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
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

        // The offset is the gap between the object and the mouse point at the same depth the drag
        // frames use, so adding it back keeps the grab point under the cursor instead of moving
        // the object's centre onto it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();

        }

        isDrag = true;

        // This one slot is shared through GameManager; each press overwrites it, and the release
        // reads it back.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        if (gameObject.transform.tag == "egg")
        {
            // The sprite is found by this object's own name, so egg names must be unique for the
            // raised order to land on this sprite.
            GameObject.Find(gameObject.transform.name).GetComponent<SpriteRenderer>().sortingOrder = 9;


        }
    }

    private void OnMouseDrag()
    {
        // Runs on every drag frame; Play would restart the clip, so it starts only when not playing.
        AudioSource dragSound = GameObject.Find("drag_sound").GetComponent<AudioSource>();
        if (!dragSound.isPlaying)
            dragSound.Play();

        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 newPos = Camera.main.ScreenToWorldPoint(mousePos) + offset;
        transform.position = newPos;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        if (gameObject.transform.tag == "egg")
        {
            GameObject.Find(gameObject.transform.name).GetComponent<SpriteRenderer>().sortingOrder = 9;


            // Egg (n) hides hand (n). This repeats on every drag frame but only keeps the sprite
            // disabled, and nothing here shows it again after release.
            if (gameObject.transform.name == "egg (1)")
            {
                GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
            }

            if (gameObject.transform.name == "egg (2)")
            {
                GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = false;
            }

            if (gameObject.transform.name == "egg (3)")
            {
                GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = false;
            }

            if (gameObject.transform.name == "egg (4)")
            {
                GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = false;
            }

            if (gameObject.transform.name == "egg (5)")
            {
                GameObject.Find("hand (5)").GetComponent<SpriteRenderer>().enabled = false;
            }

            if (gameObject.transform.name == "egg (6)")
            {
                GameObject.Find("hand (6)").GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }

    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            // The up event fires before the snap back, so subscribers still see the position where
            // the button was released.
            ActionUpEvent();
        }

        transform.position = GameManager.Instance.is_old_position;


        if (gameObject.transform.tag == "egg")
        {
            GameObject.Find(gameObject.transform.name).GetComponent<SpriteRenderer>().sortingOrder = 5;


        }
    }
}
