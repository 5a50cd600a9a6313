/*
 * Runs a timed conveyor-belt sequence: the belt line and its fifteen bolts animate until a trigger
 * contact stops them, the player switches the machine on, a delayed quality check runs, and
 * switching it off restarts the belt. The counter field records how many checks have run, and only
 * the second check shows cracks and red lasers and drops egg3 and egg4. Each step arms the next by
 * enabling a button or by an Invoke delay, and objects are looked up by name with GameObject.Find
 * every time. When the line's tween completes, the next-scene button appears, and its click loads
 * the loading scene with scene number 9.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene7 : MonoBehaviour
{
    /// <summary>
    /// Activated by ShowNextSceneBtn once the line's tween completes.
    /// </summary>
    public GameObject nextScene;
    /// <summary>
    /// Counts CheckQuality calls and is never reset here, so only the second machine run reaches
    /// the crack branch.
    /// </summary>
    int counter = 0;


    // Start is called before the first frame update
    IEnumerator Start() 
    {
		 Camera.main.aspect= 1.5f ;

        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.adPostionTop);

        // The two-second pause keeps callout_text visible before the belt and hand animations
        // begin.
        yield return new WaitForSeconds(2f);

        GameObject.Find("callout_text").GetComponent<SpriteRenderer>().enabled = false;

        iTween.MoveTo(GameObject.Find("clouds"), iTween.Hash("x", 9.3, "easetype", iTween.EaseType.linear, "speed", 2.0f, "looptype", "loop"));

        StartBelt();

        iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash("x", 1.4, "y", 1.4, "easetype", iTween.EaseType.easeInBounce, "looptype", "pingpong"));

        iTween.ScaleTo(GameObject.Find("hand (1)"), iTween.Hash("x", 1.4, "y", 1.4, "easetype", iTween.EaseType.easeInBounce, "looptype", "pingpong"));
    }

    /// <summary>
    /// Unity calls this on a trigger contact. The belt stops at once, and OnMachine and its hint
    /// hand become available one second later.
    /// </summary>
    IEnumerator OnTriggerEnter()
    {
        print("collide");
        StopBelt();

        yield return new WaitForSeconds(1f);
      
        GameObject.Find("OnMachine").GetComponent<Button>().enabled = true;
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;

    }

    /// <summary>
    /// Button handler. Disabling OnMachine right away keeps repeated clicks from queuing extra
    /// CheckQuality calls, each of which would raise counter.
    /// </summary>
    public void OnClickOnMachine()
    {
        GameObject.Find("click_sound").GetComponent<AudioSource>().Play();
        GameObject.Find("machine_sound").GetComponent<AudioSource>().Play();
        GameObject.Find("laser machine").GetComponent<AudioSource>().Play();

        print("machine is Start ");

        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("OnMachine").GetComponent<Button>().enabled = false;
        GameObject.Find("yellow-laser").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("yellow-laser (1)").GetComponent<SpriteRenderer>().enabled = true;

        Invoke("CheckQuality",2);

    }

    /// <summary>
    /// Hides both laser pairs because either pair may be showing. One second later StartBelt issues
    /// a fresh MoveTo toward x 21.4, so the line resumes from where StopBelt left it.
    /// </summary>
    public void OnClickOffMachine()
    {
        GameObject.Find("click_sound").GetComponent<AudioSource>().Play();
        GameObject.Find("machine_sound").GetComponent<AudioSource>().Stop();
        GameObject.Find("laser machine").GetComponent<AudioSource>().Stop();


        print("off Machine btn is clicked ");

        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("OffMachine").GetComponent<Button>().enabled = false;
        GameObject.Find("yellow-laser").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("yellow-laser (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("red-laser").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("red-laser (1)").GetComponent<SpriteRenderer>().enabled = false;
        Invoke("StartBelt",1);

    }
    

    private void CheckQuality()
    {
        // Example: on the first run counter becomes 1 and the code goes to EnableOffBtn. On the
        // second run it becomes 2 and takes the crack branch. Any later run is not 2, so it is
        // handled like the first.
        counter++;
        print( "counter is " +counter);
        if (counter == 2)
        {
            GameObject.Find("cracks").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cracks (1)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("yellow-laser").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("yellow-laser (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("red-laser").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("red-laser (1)").GetComponent<SpriteRenderer>().enabled = true;

            // RemoveEggs calls EnableOffBtn itself, so both branches end with the off button
            // enabled.
            Invoke("RemoveEggs", 1);
        }
        else
        {
            Invoke("EnableOffBtn",1);
        }


    }

    private void EnableOffBtn()
    {

        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("OffMachine").GetComponent<Button>().enabled = true;


    }
    private void RemoveEggs()
    {
        // Reparenting under Main detaches the eggs from their former parent, so that parent's
        // movement no longer carries them.
        GameObject.Find("egg3").transform.parent = GameObject.Find("Main").transform;
        GameObject.Find("egg4").transform.parent = GameObject.Find("Main").transform;

        iTween.MoveTo(GameObject.Find("egg3"), iTween.Hash("y", -3.9, "easetype", iTween.EaseType.linear, "speed", 2.0f));
        iTween.MoveTo(GameObject.Find("egg4"), iTween.Hash("y", -3.9, "easetype", iTween.EaseType.linear, "speed", 2.0f));
        // Only egg4 gets gravity; egg3 just follows its tween to y -3.9.
        GameObject.Find("egg4").GetComponent<Rigidbody>().useGravity = true;

        GameObject.Find("Egg drop sound").GetComponent<AudioSource>().Play();
        Invoke("EnableOffBtn",1);
    }

    private void StartBelt()
    {
        GameObject.Find("conveyor machine").GetComponent<AudioSource>().Play();

        // The OnComplete callback fires only when the line reaches x 21.4. StopBelt cancels this
        // tween, so the callback depends on StartBelt being called again after every stop.
        iTween.MoveTo(GameObject.Find("line"), iTween.Hash("x", 21.4, "easetype", iTween.EaseType.linear, "speed", 3.0f, "OnComplete", "ShowNextSceneBtn", "OnCompleteTarget", gameObject));
        for (int i = 0; i < 15; i++)
        {
            // Bolts are found by the names bolt (0) through bolt (14), and each spins -180 degrees
            // on a repeating loop.
            iTween.RotateBy(GameObject.Find("bolt (" + i + ")"), iTween.Hash("z", -180, "easetype", iTween.EaseType.linear, "speed", 100.0f, "looptype", iTween.LoopType.loop));
        }

    }

    private void StopBelt()
    {
        GameObject.Find("conveyor machine").GetComponent<AudioSource>().Stop();
        iTween.Stop(GameObject.Find("line"));
        for (int i = 0; i < 15; i++)
        {
            iTween.Stop(GameObject.Find("bolt (" + i + ")"));

        }

    }

    void ShowNextSceneBtn()
    {
        
        GameObject.Find("star4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("conveyor machine").GetComponent<AudioSource>().Stop();
        for (int i = 0; i < 15; i++)
        {
            // The bolt loops would otherwise keep spinning after the line's tween has ended.
            iTween.Stop(GameObject.Find("bolt (" + i + ")"));

        }
        nextScene.SetActive(true);
        iTween.ScaleTo(GameObject.Find("nextscene"), iTween.Hash("x", 1.3, "y", 1.3, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));

    }
    public void OnClickNextSceneBtn()
    {
        // The static number is set before the load, so it is already in place when LoadingScene
        // starts.
        LoadingScene.SceneNumber = 9;

        SceneManager.LoadScene("LoadingScene");
      
    }

}
