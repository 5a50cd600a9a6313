/*
 * Runs a food-machine scene in which five bowls are dragged in turn onto a trigger. Each bowl tips
 * its food into place and then unlocks the next bowl. After the fifth bowl, the on button starts
 * the machine, which runs blades, sound and particles on timers and then shows a pulsing
 * next-scene button. Control passes from OnTriggerEnter to the RotateBowl coroutine, then to
 * OnClickONBtn, StartMachine, StartParticle, StopParticle and ShowNextSceneBtn. Every object is
 * looked up by its exact scene name, so renaming any of them breaks the chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene4 : MonoBehaviour
{
    public GameObject nextScene;


    private IEnumerator Start()
    {
        // Fixes the camera at a 3:2 width-to-height ratio whatever the screen shape.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Down);

        // Start is a coroutine, so the callout stays visible for two seconds and is then hidden.
        yield return new WaitForSeconds(2f);
        GameObject.Find("callout_text").GetComponent<SpriteRenderer>().enabled = false;
    }

    private void OnTriggerEnter(Collider col)
    {
        // The name of the object carrying this script picks the branch, so each bowl's instance
        // handles only itself. GameObject.Find returns one match per name, so bowl names must be
        // unique.
        string bowlName = gameObject.transform.name;
        GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = false;
        // Disabling the collider first stops a second contact from restarting the pour sequence
        // for the same bowl.
        GameObject.Find(bowlName).GetComponent<BoxCollider>().enabled = false;
        // Sends the bowl to the fixed pour position at x -2.76, y 1.74 and leaves z as it is.
        iTween.MoveTo(GameObject.Find(bowlName), iTween.Hash("x", -2.76, "y", 1.74));
        if (bowlName == "bowl (1)")
        {
            print("this is bowl 1 ");
            // The y argument is where the food settles: 0.06, 0.16, 0.32, 0.5 and 0.70 for bowls
            // one to five, so each later food lands higher. An empty next name marks the last
            // bowl.
            StartCoroutine(RotateBowl("bowl (1)", "bread", 0.06f, "bowl (2)"));
        }
        if (bowlName == "bowl (2)")
        {
            print("this is bowl 2 ");
            StartCoroutine(RotateBowl("bowl (2)", "grains", 0.16f, "bowl (3)"));
        }
        if (bowlName == "bowl (3)")
        {
            print("this is bowl 3 ");
            StartCoroutine(RotateBowl("bowl (3)", "vegitables", 0.32f, "bowl (4)"));
        }
        if (bowlName == "bowl (4)")
        {
            print("this is bowl 4 ");
            StartCoroutine(RotateBowl("bowl (4)", "warms", 0.5f, "bowl (5)"));
        }
        if (bowlName == "bowl (5)")
        {
            print("this is bowl 5 ");
            StartCoroutine(RotateBowl("bowl (5)", "dough", 0.70f, string.Empty));
        }

    }




    /// <summary>
    /// The timeline removes dragging, waits 0.5 s and tilts the bowl to -37 degrees. After 0.8 s
    /// the food slides to x -1.917, and after another 0.6 s it drops to y over 1 s. One more second
    /// later the bowl slides off to x -6, so about 2.9 s pass before the next step.
    /// </summary>
    IEnumerator RotateBowl(string bowlName, string foodName, float y, string nextBowlName)
    {
        Destroy(GameObject.Find(bowlName).GetComponent<Drag4>());
        yield return new WaitForSeconds(.5f);
        iTween.RotateTo(GameObject.Find(bowlName), iTween.Hash("z", -37, "speed", 50, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.8f);
        iTween.MoveTo(GameObject.Find(foodName), iTween.Hash("x", -1.917, "time", 0.5f));

        yield return new WaitForSeconds(.6f);
        // Raising the sorting order to 4 draws the falling food above other sprites during the
        // drop.
        GameObject.Find(foodName).GetComponent<SpriteRenderer>().sortingOrder = 4;
        iTween.MoveTo(GameObject.Find(foodName), iTween.Hash("y", y, "easetype", iTween.EaseType.linear, "time", 1f));
        // Reparents the food under Main, so from here on its transform follows Main's.
        GameObject.Find(foodName).transform.parent = GameObject.Find("Main").transform;
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find(bowlName), iTween.Hash("x", -6, "speed", 7f));


        if (bowlName == "bowl (1)")
        {
            GameObject.Find("bread_drop").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (bowlName == "bowl (2)")
        {
            GameObject.Find("grains drop (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (bowlName == "bowl (3)")
        {
            GameObject.Find("vegitable_drop").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (bowlName == "bowl (4)")
        {
            GameObject.Find("warms_drop").GetComponent<AudioSource>().Play();
            GameObject.Find("hand (5)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (bowlName == "bowl (5)")
        {
            GameObject.Find("dough_drop").GetComponent<AudioSource>().Play();
        }
        // string.Empty is the sentinel for the fifth bowl. The on button is enabled only here,
        // after every pour has finished.
        if (nextBowlName == string.Empty)
        {
            print("this is last bowls ");
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("OnBtn").GetComponent<Button>().enabled = true;
        }
        else
        {
            // Enabling the next bowl's collider is the only unlock step, which keeps the bowls
            // strictly in order.
            GameObject.Find(nextBowlName).GetComponent<BoxCollider>().enabled = true;
        }

    }



    public void OnClickONBtn()
    {

        // Disabling the button before starting means further clicks cannot start the machine
        // again.
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("OnBtn").GetComponent<Button>().enabled = false;
        StartMachine();
    }

    private void StartMachine()
    {
        GameObject.Find("machine_sound").GetComponent<AudioSource>().Play();
        GameObject.Find("smoke_particle").GetComponent<ParticleSystem>().Play();
        // Blades are named "blade (1)" to "blade (5)" and each spins 180 degrees per loop. The
        // loop body also re-issues the same sort-order change and the same move to y -0.869 for
        // all five foods on every pass.
        for (int i = 1; i <= 5; i++)
        {
            iTween.RotateBy(GameObject.Find("blade (" + i + ")"),
                iTween.Hash("z", 180, "speed", 100f, "looptype", "loop", "easetype", iTween.EaseType.linear));
            GameObject.Find("bread").GetComponent<SpriteRenderer>().sortingOrder = 2;
            iTween.MoveTo(GameObject.Find("bread"), iTween.Hash("y", -.869, "easetype", "linear", "speed", 1f));

            GameObject.Find("warms").GetComponent<SpriteRenderer>().sortingOrder = 2;
            iTween.MoveTo(GameObject.Find("warms"), iTween.Hash("y", -.869, "easetype", "linear", "speed", 1f));

            GameObject.Find("vegitables").GetComponent<SpriteRenderer>().sortingOrder = 2;
            iTween.MoveTo(GameObject.Find("vegitables"), iTween.Hash("y", -.869, "easetype", "linear", "speed", 1f));

            GameObject.Find("dough").GetComponent<SpriteRenderer>().sortingOrder = 2;
            iTween.MoveTo(GameObject.Find("dough"), iTween.Hash("y", -.869, "easetype", "linear", "speed", 1f));

            GameObject.Find("grains").GetComponent<SpriteRenderer>().sortingOrder = 2;
            iTween.MoveTo(GameObject.Find("grains"), iTween.Hash("y", -.869, "easetype", "linear", "speed", 1f));
        }

        // The food particles start 2 s after the machine, and StartParticle stops everything 4 s
        // after that, so the machine runs for about 6 s.
        Invoke("StartParticle", 2f);
    }

    private void StartParticle()
    {
        GameObject.Find("foodParticle").GetComponent<ParticleSystem>().Play();
        Invoke("StopParticle", 4f);
    }
    private void StopParticle()
    {
        GameObject.Find("foodParticle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("machine_sound").GetComponent<AudioSource>().Stop();
        GameObject.Find("smoke_particle").GetComponent<ParticleSystem>().Stop();
        for (int i = 1; i <= 5; i++)
        {
            iTween.Stop(GameObject.Find("blade (" + i + ")"));
        }
        ShowNextSceneBtn();
    }

    private void ShowNextSceneBtn()
    {
        // Sets GameManager.Instance.countBowls back to zero before the next-scene button appears.
        GameManager.Instance.countBowls = 0;
        GameObject.Find("star4").GetComponent<ParticleSystem>().Play();
        nextScene.SetActive(true);
        // The pingPong loop makes the button bounce between its current scale and 1.3 until the
        // scene changes.
        iTween.ScaleTo(GameObject.Find("nextscene"),
            iTween.Hash("x", 1.3, "y", 1.3, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
    }


    public void OnClickNextSceneBtn()
    {

        // SceneNumber is a static value, so setting it before loading keeps it in place once
        // LoadingScene starts.
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");
    }
}
