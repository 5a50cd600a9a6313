/*
 * Drags fences and the back bowl with the same press, drag and snap-back flow as the other drag
 * scripts. Pressing a fence swaps its hand sprite for a second one, whose name carries an extra 1
 * after the index, and gives that second object a trigger BoxCollider. The release destroys that
 * collider, so it exists only while the fence is held. Pressing bowl-back tips it to z -24 over
 * two seconds and starts the feed particles, and the release tips it back to 0 and stops them. The
 * start position goes through the GameManager slot shared with the other drag scripts.
 */
using UnityEngine;

/// <summary>
/// 拖拽物体
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class drag2 : MonoBehaviour
{
    private bool isDrag; //是否拖拽状态

    private Vector3 screenPoint; //屏幕坐标
    private Vector3 offset; //偏移量

    public event System.Action ActionDownEvent; //点击事件
    public event System.Action ActionMoveEvent; //拖拽事件
    public event System.Action ActionUpEvent; //松手事件

    private void OnMouseDown()
    {

        // This uses the same offset as the other draggers, which keeps the grab point under the
        // cursor while the object moves.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();

        }

        isDrag = true;

        GameManager.Instance.is_old_position = gameObject.transform.position;
        GameObject.Find("click_sound").GetComponent<AudioSource>().Play();

        // Each fence block follows one pattern: "left-fence (0)" hides "left hand (0)", then adds
        // a trigger collider to "left hand (01)" and shows it. AddComponent runs on every press,
        // so the matching Destroy in OnMouseUp has to run on each release, or colliders would pile
        // up on that object.
        if (gameObject.transform.name == "left-fence (0)")
        {
            GameObject.Find("left hand (0)").GetComponent<SpriteRenderer>().enabled = false;
            // As a trigger, the collider reports overlaps through trigger callbacks without
            // pushing other colliders.
            GameObject.Find("left hand (01)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("left hand (01)").GetComponent<SpriteRenderer>().enabled = true;

        }



        if (gameObject.transform.name == "left-fence (1)")
        {
            GameObject.Find("left hand (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("left hand (11)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("left hand (11)").GetComponent<SpriteRenderer>().enabled = true;

        }

        // Front fences 0 to 5 follow the same naming: index k maps to front hand (k) and front
        // hand (k1).
        if (gameObject.transform.name == "front-fence (0)")
        {
            GameObject.Find("front hand (0)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (01)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("front hand (01)").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (gameObject.transform.name == "front-fence (1)")
        {
            GameObject.Find("front hand (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (11)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("front hand (11)").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (gameObject.transform.name == "front-fence (2)")
        {
            GameObject.Find("front hand (2)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (21)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("front hand (21)").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (gameObject.transform.name == "front-fence (3)")
        {
            GameObject.Find("front hand (3)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (31)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("front hand (31)").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (gameObject.transform.name == "front-fence (4)")
        {
            GameObject.Find("front hand (4)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (41)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("front hand (41)").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (gameObject.transform.name == "front-fence (5)")
        {
            GameObject.Find("front hand (5)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (51)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("front hand (51)").GetComponent<SpriteRenderer>().enabled = true;

        }


        // Right fences 0 to 2 use the same mapping with the right hand prefix.
        if (gameObject.transform.name == "right-fence (0)")
        {
            GameObject.Find("right hand (0)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("right hand (01)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("right hand (01)").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (gameObject.transform.name == "right-fence (1)")
        {
            GameObject.Find("right hand (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("right hand (11)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("right hand (11)").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (gameObject.transform.name == "right-fence (2)")
        {
            GameObject.Find("right hand (2)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("right hand (21)").AddComponent<BoxCollider>().isTrigger = true;
            GameObject.Find("right hand (21)").GetComponent<SpriteRenderer>().enabled = true;

        }

        // bowl-back is handled here even though it is not a fence. It hides hand (1), the same
        // name that the bowl and egg scripts hide.
        if (gameObject.transform.name == "bowl-back")
        {
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;


            // The tilt target is an absolute z of -24, reached linearly over 2 seconds; the
            // release targets 0 the same way.
            iTween.RotateTo(GameObject.Find("bowl-back"), iTween.Hash("z", -24, "easetype", "linear", "time", 2f));

            // The particles run only while the bowl is held, because OnMouseUp stops them.
            GameObject.Find("feed-particle").GetComponent<ParticleSystem>().Play();

        }

    }

    /// <summary>
    /// The drag sound starts only when it is idle, so holding the drag keeps one play running
    /// instead of restarting it each frame.
    /// </summary>
    private void OnMouseDrag()
    {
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


    }

    private void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        // The snap back to the press position happens before the per-object cleanup below.
        transform.position = GameManager.Instance.is_old_position;

        if (gameObject.transform.name == "bowl-back")
        {

            // Returns the tilt to z 0 over the same 2 seconds and stops the particle stream that
            // the press started.
            iTween.RotateTo(GameObject.Find("bowl-back"), iTween.Hash("z", 0, "easetype", "linear", "time", 2f));

            GameObject.Find("feed-particle").GetComponent<ParticleSystem>().Stop();
        }

        // Removes the trigger collider added on press. The second hand sprite stays visible, since
        // nothing here disables it. Destroy takes effect at the end of the frame, not at once.
        if (gameObject.transform.name == "left-fence (0)")
        {
            Destroy(GameObject.Find("left hand (01)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "left-fence (1)")
        {
            Destroy(GameObject.Find("left hand (11)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "front-fence (0)")
        {
            Destroy(GameObject.Find("front hand (01)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "front-fence (1)")
        {
            Destroy(GameObject.Find("front hand (11)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "front-fence (2)")
        {
            Destroy(GameObject.Find("front hand (21)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "front-fence (3)")
        {
            Destroy(GameObject.Find("front hand (31)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "front-fence (4)")
        {
            Destroy(GameObject.Find("front hand (41)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "front-fence (5)")
        {
            Destroy(GameObject.Find("front hand (51)").GetComponent<BoxCollider>());

        }


        // Right fences remove their colliders the same way as the left and front ones.
        if (gameObject.transform.name == "right-fence (0)")
        {
            Destroy(GameObject.Find("right hand (01)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "right-fence (1)")
        {
            Destroy(GameObject.Find("right hand (11)").GetComponent<BoxCollider>());

        }

        if (gameObject.transform.name == "right-fence (2)")
        {
            Destroy(GameObject.Find("right hand (21)").GetComponent<BoxCollider>());

        }


    }
}
