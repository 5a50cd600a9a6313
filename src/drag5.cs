/*
 * Handles press and release on the duck bodies, which have no drag handler here, so the mouse does
 * not move them. A release on "body duck n" while GameManager's matching bodyDuckn flag is set
 * enables the collider of egg (n), disables the body's own collider, starts the animator of "duck
 * n" and clears the flag, so each duck runs this once. The press saves the position in the
 * GameManager slot shared with the other drag scripts, and the release writes it back.
 */
using UnityEngine;

/// <summary>
/// 拖拽物体
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class drag5 : MonoBehaviour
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

        // Nothing in this script moves the object, so the release writes back the position it
        // already had unless other code moved it in the meantime.
        GameManager.Instance.is_old_position = gameObject.transform.position;



    }



    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        transform.position = GameManager.Instance.is_old_position;


        // Both the flag and the name must match. The flag is cleared at the end of the block, so a
        // second release on the same body does nothing here.
        if ((GameManager.Instance.bodyDuck1) && (gameObject.transform.name == "body duck 1"))
        {
            print("flying to Ground ");
            // Enabling the egg's collider lets it receive mouse events from now on.
            GameObject.Find("egg (1)").GetComponent<BoxCollider>().enabled = true;
            // Disabling the body's own collider stops further mouse events on it, so this duck
            // cannot be pressed again.
            GameObject.Find("body duck 1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("duck 1").GetComponent<Animator>().enabled = true;
            GameManager.Instance.bodyDuck1 = false;
        }

        if ((GameManager.Instance.bodyDuck2) && (gameObject.transform.name == "body duck 2"))
        {
            print("flying to Ground ");
            GameObject.Find("egg (2)").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("body duck 2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("duck 2").GetComponent<Animator>().enabled = true;
            GameManager.Instance.bodyDuck2 = false;
        }

        if ((GameManager.Instance.bodyDuck3) && (gameObject.transform.name == "body duck 3"))
        {
            print("flying to Ground ");
            GameObject.Find("egg (3)").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("body duck 3").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("duck 3").GetComponent<Animator>().enabled = true;
            GameManager.Instance.bodyDuck3 = false;
        }
        if ((GameManager.Instance.bodyDuck4) && (gameObject.transform.name == "body duck 4"))
        {
            print("flying to Ground ");
            GameObject.Find("egg (4)").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("body duck 4").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("duck 4").GetComponent<Animator>().enabled = true;
            GameManager.Instance.bodyDuck4 = false;
        }
        if ((GameManager.Instance.bodyDuck5) && (gameObject.transform.name == "body duck 5"))
        {
            print("flying to Ground ");
            GameObject.Find("egg (5)").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("body duck 5").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("duck 5").GetComponent<Animator>().enabled = true;
            GameManager.Instance.bodyDuck5 = false;
        }




        // Duck 6 follows the same steps; ducks 1 to 6 each have their own flag, egg, body and
        // animator names.
        if ((GameManager.Instance.bodyDuck6) && (gameObject.transform.name == "body duck 6"))
        {
            print("flying to Ground ");
            GameObject.Find("egg (6)").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("body duck 6").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("duck 6").GetComponent<Animator>().enabled = true;
            GameManager.Instance.bodyDuck6 = false;
        }



    }
}
