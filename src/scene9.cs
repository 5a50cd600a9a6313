/*
 * Runs an incubator sequence. The ON button starts staggered spring animations and a day counter
 * that swaps visible digit sprites once per second from 1 to 22, showing cracks at day 15 and
 * enabling the egg animators at day 21. Two seconds after day 22 the OFF button appears, and
 * pressing it replaces the eggs with seven draggable chicks. Each chick's trigger contact locks it
 * into a slot and raises the shared GameManager.Instance.chk count. At 7 the box front becomes
 * draggable, and its contact schedules the next-scene button, which resets the count. The
 * next-scene click loads the loading scene with scene number 10.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene9 : MonoBehaviour
{

    public GameObject nextScene;

    // Start is called before the first frame update
    IEnumerator Start()
    {
		Camera.main.aspect= 1.5f ;

        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.adPostionCenter);

        // The hand bobs between its start and y -2.65 at speed 3 until OnclickOnBtn hides it.
        iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("y", -2.65, "looptype", "pingpong", "easetype", "linear", "speed", 3.0f));
		yield return new WaitForSeconds(2f);
        GameObject.Find("callout_text").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("hand (1)"), iTween.Hash("y", -2.65, "looptype", "pingpong", "easetype", "linear", "speed", 3.0f));
    }

    /// <summary>
    /// Disabling ON immediately keeps a second click from starting duplicate spring and day-counter
    /// coroutines.
    /// </summary>
    public void OnclickOnBtn()
    {
        GameObject.Find("oven timer").GetComponent<AudioSource>().Play();

        print("Machine is Started ");
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("ON").GetComponent<Button>().enabled = false;
        StartCoroutine("SpringMovement");
        StartCoroutine("DaysCounter");
    }

    /// <summary>
    /// Odd-numbered springs start scaling at once and even-numbered ones one second later, so the
    /// two groups ping-pong out of phase.
    /// </summary>
    IEnumerator SpringMovement()
    {
        iTween.ScaleTo(GameObject.Find("spring1"), iTween.Hash("y", 0.8, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
        iTween.ScaleTo(GameObject.Find("spring3"), iTween.Hash("y", 0.8, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
        iTween.ScaleTo(GameObject.Find("spring5"), iTween.Hash("y", 0.8, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
        iTween.ScaleTo(GameObject.Find("spring7"), iTween.Hash("y", 0.8, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(GameObject.Find("spring2"), iTween.Hash("y", 0.8, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
        iTween.ScaleTo(GameObject.Find("spring4"), iTween.Hash("y", 0.8, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
        iTween.ScaleTo(GameObject.Find("spring6"), iTween.Hash("y", 0.8, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));


    }

    /// <summary>
    /// Digit sprites are objects named 1 to 22. Each second the current digit is hidden and the
    /// next is shown. Timeline: 1 appears after one second, 22 after twenty-two seconds, and the
    /// OFF button two seconds after that.
    /// </summary>
    IEnumerator DaysCounter()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("Days (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = true;
        for (int i = 1; i < 23; i++)
        {
            yield return new WaitForSeconds(1f);
            GameObject.Find(i.ToString()).GetComponent<SpriteRenderer>().enabled = false;
            // On the last pass i is 22, so digit 22 is hidden and then re-enabled. This leaves the
            // final day visible instead of looking up an object named 23.
            if (i + 1 == 23)
            {
                print("this is end");
                GameObject.Find("22").GetComponent<SpriteRenderer>().enabled = true;
                Invoke("EnableOFFBtn", 2);
            }
            else
            {
                GameObject.Find((i + 1).ToString()).GetComponent<SpriteRenderer>().enabled = true;
            }
            // i is 14 just after digit 15 is shown, so the cracks appear on day 15.
            if (i == 14)
            {
                ShowCrakes();

            }
            // In the same way, the chick sound and egg animations start when day 21 is shown.
            if (i == 20)
            {
                GameObject.Find("chicks sound").GetComponent<AudioSource>().Play();
                for (int j = 1; j <= 7; j++)
                {
                    GameObject.Find("Egg (" + j + ")").GetComponent<Animator>().enabled = true;
                }
            }

        }

    }

    void EnableOFFBtn()
    {

        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("OFF").GetComponent<Button>().enabled = true;

    }

    public void OnClickOffBtn()
    {
        GameObject.Find("oven timer").GetComponent<AudioSource>().Stop();

        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("OFF").GetComponent<Button>().enabled = false;
        GameObject.Find("hand (11)").GetComponent<SpriteRenderer>().enabled = true;
        ShowChicks();
    }

    void ShowChicks()
    {
        GameObject.Find("door").GetComponent<SpriteRenderer>().enabled = false;

        iTween.MoveTo(GameObject.Find("hand (11)"), iTween.Hash("x", -2.45, "y", -1.62, "easetype", "linear", "speed", 2.0f, "looptype", "loop"));

        // Eggs and springs are numbered 1 to 7, while cracks and chicks use 0 to 6, hence i - 1.
        // GameObject.Find skips inactive objects, so any Egg lookup after this deactivation would
        // return null.
        for (int i = 1; i <= 7; i++)
        {

            GameObject.Find("Egg (" + i + ")").SetActive(false);
            GameObject.Find("crakes (" + (i - 1) + ")").GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("spring" + i));

            GameObject.Find("chk ("+(i-1)+")").GetComponent<SpriteRenderer>().enabled = true;
            // Drag is added here at runtime and removed again in OnTriggerEnter once the chick is
            // placed.
            GameObject.Find("chk (" + (i - 1) + ")").AddComponent<Drag>();
            GameObject.Find("chk (" + (i - 1) + ")").GetComponent<BoxCollider>().enabled = true;

        }
        GameObject.Find("chicken-box-back").GetComponent<BoxCollider>().enabled = true;


    }

    void ShowCrakes()
    {

        for (int i = 0; i < 7; i++)
        {
            print("crakes (" + i + ")");
            GameObject.Find("crakes (" + i + ")").GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    /// <summary>
    /// Handles triggers on the object this component sits on and branches on that object's name.
    /// Each branch therefore applies only when the script is attached to the object with that name.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

        print("collide " + col);

        GameObject.Find("chicks drop").GetComponent<AudioSource>().Play();


        print("counter" + GameManager.Instance.chk);
        // Each chick branch raises the shared count once, removes Drag so the chick can't be moved
        // again, and disables its collider so it stops triggering. It then tweens the chick to its
        // own x slot at y -2.28.
        if (transform.name == "chk (0)")
        {
            GameManager.Instance.chk++;
            Destroy(GameObject.Find("chk (0)").GetComponent<Drag>());
            GameObject.Find("chk (0)").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("chk (0)"), iTween.Hash("x", -3.92, "y", -2.28, "easetype", "linear", "speed", 2.0f));

        }
        else if (transform.name == "chk (1)")
        {
            GameManager.Instance.chk++;
            Destroy(GameObject.Find("chk (1)").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("chk (1)"), iTween.Hash("x", -3.42, "y", -2.28, "easetype", "linear", "speed", 2.0f));
            GameObject.Find("chk (1)").GetComponent<BoxCollider>().enabled = false;

        }
        else if (transform.name == "chk (2)")
        {
            GameManager.Instance.chk++;
            GameObject.Find("chk (2)").GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("chk (2)").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("chk (2)"), iTween.Hash("x", -3.12, "y", -2.28, "easetype", "linear", "speed", 2.0f));

        }
        else if (transform.name == "chk (3)")
        {
            GameManager.Instance.chk++;
            Destroy(GameObject.Find("chk (3)").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("chk (3)"), iTween.Hash("x", -2.82, "y", -2.28, "easetype", "linear", "speed", 2.0f));
            GameObject.Find("chk (3)").GetComponent<BoxCollider>().enabled = false;

        }
        else if (transform.name == "chk (4)")
        {
            GameManager.Instance.chk++;
            Destroy(GameObject.Find("chk (4)").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("chk (4)"), iTween.Hash("x", -3.62, "y", -2.28, "easetype", "linear", "speed", 2.0f));
            GameObject.Find("chk (4)").GetComponent<BoxCollider>().enabled = false;


        }

        else if (transform.name == "chk (5)")
        {
            GameManager.Instance.chk++;
            Destroy(GameObject.Find("chk (5)").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("chk (5)"), iTween.Hash("x", -2.52, "y", -2.28, "easetype", "linear", "speed", 2.0f));
            GameObject.Find("chk (5)").GetComponent<BoxCollider>().enabled = false;

        }

        else if (transform.name == "chk (6)")
        {
            GameManager.Instance.chk++;
            Destroy(GameObject.Find("chk (6)").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("chk (6)"), iTween.Hash("x", -2.22, "y", -2.28, "easetype", "linear", "speed", 2.0f));
            GameObject.Find("chk (6)").GetComponent<BoxCollider>().enabled = false;

        }

        // Placing the box front raises the count past 7 and schedules ShowNextSceneBtn one second
        // later.
        if (transform.name == "chicken-box-front")
        {
            GameManager.Instance.chk++;
            Destroy(GameObject.Find("chicken-box-front").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("chicken-box-front"), iTween.Hash("x", -2.923, "y", -2.578, "easetype", "linear", "speed", 2.0f));
            GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = false;

            Invoke("ShowNextSceneBtn", 1);
        }


        // Checked after every contact, so the contact that brings the count to 7 enables the box
        // front. The box branch then makes the count 8 before this check, so this block doesn't
        // run again in the same round.
        if (GameManager.Instance.chk == 7)
        {
            GameObject.Find("hand (11)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("hand (2)"), iTween.Hash("x", -3.16, "speed", 3.0f, "easetype", "linear", "looptype", "loop"));

            GameObject.Find("chicken-box-front").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("chicken-box-front").AddComponent<Drag>();

        }

    }

    void ShowNextSceneBtn()
    {
        // Both values live on GameManager.Instance, outside this component. chk is reset to 0
        // below so the next round counts from zero.
        GameManager.Instance.nxtSceFlg = false;

        GameObject.Find("star4").GetComponent<ParticleSystem>().Play();

        nextScene.SetActive(true);
        iTween.ScaleTo(GameObject.Find("nextscene"), iTween.Hash("x", 1.3, "y", 1.3, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
        GameManager.Instance.chk = 0;

    }
    public void OnClickNextSceneBtn()
    {
        // Same pattern as scene7: set the static number, then load LoadingScene.
        LoadingScene.SceneNumber = 10;

        SceneManager.LoadScene("LoadingScene");

    }

}
