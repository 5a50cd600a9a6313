/*
 * Runs one Unity scene as a chain of stages driven by taps, drags and trigger contacts. Start sets
 * up looping hint animations and a banner. OnClickDuck walks three ducks one at a time, and each
 * walk arms the next. OnTriggerEnter counts grass and food hits and moves fence pieces in a fixed
 * order, where each placed piece enables the next piece's collider and hint. Stages share count,
 * the duck flags and GameManager.Instance.particlecount, and they find objects by exact scene
 * names, so renaming a scene object breaks the chain. Reaching the food threshold starts Ducking,
 * and 12 seconds later a button appears that loads LoadingScene with scene number 5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class scene2 : MonoBehaviour
{
    /// <summary>
    /// Counts grass blades hit by the dragged object; reaching 67 calls MoveBowl, matching the 67
    /// blades "grass (0)" to "grass (66)" that ShwoBalcha gives colliders.
    /// </summary>
    int count;
    /// <summary>
    /// Set in the Inspector; the three duck*A objects are the animated replacements switched on in
    /// Ducking, and nextScene is activated by ShowNextSceneBtn.
    /// </summary>
    public GameObject nextScene, duck1A, duck2A, duck3A;
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the wait below delays only hiding the
    /// callout, not the rest of setup.
    /// </summary>
    IEnumerator Start()
    {
        // An aspect of 1.5 fixes the view at 3:2 whatever the window shape, so the hard-coded
        // camera x positions used later frame the same content on every screen.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);
        // The hint hand pulses between its start scale and 1.2 forever (pingPong), and the fan
        // keeps turning in -90 degree steps until something stops its tweens.
        iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash("x", 1.2, "y", 1.2, "easetype", "linear", "looptype", "pingPong"));
        iTween.RotateBy(GameObject.Find("fan"), iTween.Hash("z", -90, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        yield return new WaitForSeconds(2f);
        // The callout sprite stays visible for two seconds after the scene starts, then is hidden;
        // the object stays active.
        GameObject.Find("callout_text").GetComponent < SpriteRenderer>().enabled = false;

    }
    /// <summary>
    /// Only duck1 starts armed. duck2 and duck3 are set by StopFoot1 and StopFoot2, and each flag
    /// is cleared when used, so taps during a walk start nothing new.
    /// </summary>
    bool duck1 = true,
    duck2,
    duck3;
    /// <summary>
    /// The flags are checked in order, but at most one is true at a time because each is armed only
    /// by the previous walk's stop. Example: a tap at t=0 walks duck 1, at t=6 StopFoot1 slides
    /// duck 2 in and arms it, and the next tap walks duck 2. Every call hides the hint hand, even
    /// when no duck is armed.
    /// </summary>
    public void OnClickDuck()
    {
        print("Duck is Clicks");
        GameObject.Find("hand").GetComponent < SpriteRenderer>().enabled = false;
        if (duck1)
        {
            // The coroutine is started by name because StopFoot1 stops it with StopCoroutine by
            // the same name; stopping by string only matches coroutines started by string.
            StartCoroutine("MoveFoot1");
            GameObject.Find("duck 1").GetComponent < Animator>().enabled = true;
            // Six seconds is the walk length; StopFoot1 ends the foot loop and arms the next duck.
            Invoke("StopFoot1", 6);
            duck1 = false;
        }
        if (duck2)
        {
            GameObject.Find("duck 2").GetComponent < Animator>().enabled = true;
            StartCoroutine("MoveFoot2");
            Invoke("StopFoot2", 6);
            duck2 = false;
        }
        if (duck3)
        {
            GameObject.Find("duck 3").GetComponent < Animator>().enabled = true;
            StartCoroutine("MoveFoot3");
            Invoke("StopFoot3", 6);
            duck3 = false;
        }

    }
    /// <summary>
    /// Swings the two feet to opposite angles of +15 and -15 degrees, waits, then swaps them. At
    /// speed 100, a 30 degree swing takes about 0.3 s, which matches each wait.
    /// </summary>
    IEnumerator MoveFoot1()
    {
        iTween.RotateTo(GameObject.Find("right-foot 1"), iTween.Hash("z", 15, "speed", 100, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("left-foot d 1"), iTween.Hash("z", -15, "speed", 100, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        iTween.RotateTo(GameObject.Find("right-foot 1"), iTween.Hash("z", -15, "speed", 100, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("left-foot d 1"), iTween.Hash("z", 15, "speed", 100, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        // Instead of looping, the coroutine starts a fresh copy of itself by name each cycle, so
        // StopCoroutine("MoveFoot1") halts whichever copy is current. The feet keep the angle they
        // had reached.
        StartCoroutine("MoveFoot1");
    }
    /// <summary>
    /// Invoked six seconds after duck 1 starts walking: it stops the foot loop, slides duck 2 to
    /// x=-2.62, shows the hand again and arms duck2 for the next tap.
    /// </summary>
    void StopFoot1()
    {
        StopCoroutine("MoveFoot1");
        iTween.MoveTo(GameObject.Find("duck 2"), iTween.Hash("x", -2.62));
        GameObject.Find("hand").GetComponent < SpriteRenderer>().enabled = true;
        duck2 = true;
    }
    IEnumerator MoveFoot2()
    {
        iTween.RotateTo(GameObject.Find("right-foot d 2"), iTween.Hash("z", 15, "speed", 100, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("left-foot d 2"), iTween.Hash("z", -15, "speed", 100, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        iTween.RotateTo(GameObject.Find("right-foot d 2"), iTween.Hash("z", -15, "speed", 100, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("left-foot d 2"), iTween.Hash("z", 15, "speed", 100, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        StartCoroutine("MoveFoot2");
    }
    /// <summary>
    /// Same role for duck 2: stops its feet, slides duck 3 to x=-8.27, reshows the hand and arms
    /// duck3.
    /// </summary>
    void StopFoot2()
    {
        StopCoroutine("MoveFoot2");
        iTween.MoveTo(GameObject.Find("duck 3"), iTween.Hash("x", -8.27));
        GameObject.Find("hand").GetComponent < SpriteRenderer>().enabled = true;
        duck3 = true;
    }
    IEnumerator MoveFoot3()
    {
        iTween.RotateTo(GameObject.Find("right-foot d 3"), iTween.Hash("z", 15, "speed", 100, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("left-foot d 3"), iTween.Hash("z", -15, "speed", 100, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        iTween.RotateTo(GameObject.Find("right-foot d 3"), iTween.Hash("z", -15, "speed", 100, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("left-foot d 3"), iTween.Hash("z", 15, "speed", 100, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        StartCoroutine("MoveFoot3");
    }
    /// <summary>
    /// Ends the duck stage by panning the camera to x=10.28. It neither reshows the hand nor arms a
    /// flag, so later duck taps only hide the hand.
    /// </summary>
    void StopFoot3()
    {
        StopCoroutine("MoveFoot3");
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x",   10.28, "easetype", "linear", "speed", 2f));
    }
    /// <summary>
    /// The star3 burst plays on every trigger entry, before any branch. The grass branch tests the
    /// other collider's tag, but every later branch tests this component's own object, so each one
    /// runs only on the object whose tag or name it checks. The branches are independent ifs, not
    /// else-ifs.
    /// </summary>
    void OnTriggerEnter(Collider co)
    {
        GameObject.Find("star3").GetComponent < ParticleSystem>().Play();
        if (co.gameObject.transform.tag == "grass")
        {
            String s = co.gameObject.transform.name;
            print("grass is " + s);
            // Deactivating the blade by its name stops it from entering the trigger again, so each
            // blade adds to count once.
            GameObject.Find(s).SetActive(false);
            count++;
            // Example: after 66 blades count is 66 and nothing happens; the 67th blade calls
            // MoveBowl. Later hits would call it again, but every blade is deactivated by then.
            if (count >= 67)
            {
                print("Safaya oshwa ");
                MoveBowl();
            }
        }

        // Shows this particle's sprite and turns off its collider so it cannot be counted twice.
        // The counter lives on GameManager so hits from all particle objects carrying this script
        // add up.
        if (gameObject.transform.tag == "particles")
        {
            print("particles " + gameObject.transform.name);
            GameObject.Find(gameObject.transform.name).GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find(gameObject.transform.name).GetComponent < BoxCollider>().enabled = false;
            GameObject.Find(gameObject.transform.name).GetComponent < BoxCollider>().isTrigger = false;
            GameManager.Instance.particlecount++;
            // The threshold is 29 while the loop below reveals 31 particles (indices 0 to 30).
            // Once the 29th particle is hit, every particle is shown at once, including ones never
            // touched.
            if (GameManager.Instance.particlecount >= 29)
            {
                GameObject.Find("duck 1").GetComponent < Animator>().enabled = false;
                GameObject.Find("duck 2").GetComponent < Animator>().enabled = false;
                GameObject.Find("duck 3").GetComponent < Animator>().enabled = false;
                // The bowl's collider is turned off before it slides to x=-6, so it stops
                // producing trigger contacts on the way out.
                GameObject.Find("bowl-back").GetComponent < BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("bowl-back"), iTween.Hash("x",   -6, "speed", 1));
                for (int i = 0; i < 31; i++)
                {
                    GameObject.Find("partical (" + i + ")").GetComponent < SpriteRenderer>().enabled = true;
                }
                GameObject.Find("left-fence (0)").GetComponent < SpriteRenderer>().enabled = false;
                GameObject.Find("left-fence (1)").GetComponent < SpriteRenderer>().enabled = false;
                print("duck is Moving");
                // Ducking takes about nine seconds before its final moves, so the button invoked
                // 12 seconds from now appears after the ducks head off.
                StartCoroutine("Ducking");
                Invoke("ShowNextSceneBtn", 12);
            }

        }
        // Each fence block repeats one pattern. It hides its two hint sprites, destroys drag2 and
        // the colliders so the piece can no longer be dragged or retriggered, tweens it to a fixed
        // spot, then enables the next piece's collider and hint. The order runs left 0, left 1,
        // front 0 to 3, front 4 and 5, then right 0 to 2.
        if (gameObject.transform.name == "left-fence (0)")
        {
            print("LEFT FENCE IS COLLIDE");
            GameObject.Find("left hand (0)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("left hand (01)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("left-fence (0)").GetComponent < drag2>());
            Destroy(GameObject.Find("left hand (01)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("left-fence (0)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("left-fence (0)"), iTween.Hash("x", 8.43, "y", 0.17, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("left hand (1)").GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find("left-fence (1)").GetComponent < BoxCollider>().enabled = true;
        }
        if (gameObject.transform.name == "left-fence (1)")
        {
            GameObject.Find("left hand (1)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("left hand (11)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("left-fence (1)").GetComponent < drag2>());
            Destroy(GameObject.Find("left hand (11)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("left-fence (1)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("left-fence (1)"), iTween.Hash("x", 6.91, "y", -2.1741, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("front hand (0)").GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find("front-fence (0)").GetComponent < BoxCollider>().enabled = true;
        }
        if (gameObject.transform.name == "front-fence (0)")
        {
            GameObject.Find("front hand (0)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (01)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("front-fence (0)").GetComponent < drag2>());
            Destroy(GameObject.Find("front hand (01)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("front-fence (0)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("front-fence (0)"), iTween.Hash("x", 7.59, "y", -2.731, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("front hand (1)").GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find("front-fence (1)").GetComponent < BoxCollider>().enabled = true;
        }
        if (gameObject.transform.name == "front-fence (1)")
        {
            GameObject.Find("front hand (1)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (11)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("front-fence (1)").GetComponent < drag2>());
            Destroy(GameObject.Find("front hand (11)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("front-fence (1)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("front-fence (1)"), iTween.Hash("x", 9.7, "y", -2.731, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("front-fence (2)").GetComponent < BoxCollider>().enabled = true;
            GameObject.Find("front hand (2)").GetComponent < SpriteRenderer>().enabled = true;
        }
        if (gameObject.transform.name == "front-fence (2)")
        {
            GameObject.Find("front hand (2)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (21)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("front-fence (2)").GetComponent < drag2>());
            Destroy(GameObject.Find("front hand (21)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("front-fence (2)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("front-fence (2)"), iTween.Hash("x", 11.8, "y", -2.73, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("front hand (3)").GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find("front-fence (3)").GetComponent < BoxCollider>().enabled = true;
        }
        if (gameObject.transform.name == "front-fence (3)")
        {
            GameObject.Find("front hand (3)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (31)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("front-fence (3)").GetComponent < drag2>());
            Destroy(GameObject.Find("front hand (31)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("front-fence (3)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("front-fence (3)"), iTween.Hash("x", 13.913, "y", -2.73, "easetype", iTween.EaseType.linear, "speed", 2f));
            // front-fence (3) does not arm front-fence (4) itself. Moveground does that one second
            // later, after starting the camera pan, so the next piece becomes active as the view
            // shifts.
            Invoke("Moveground", 1f);
        }
        if (gameObject.transform.name == "front-fence (4)")
        {
            GameObject.Find("front hand (4)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (41)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("front-fence (4)").GetComponent < drag2>());
            Destroy(GameObject.Find("front hand (41)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("front-fence (4)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("front-fence (4)"), iTween.Hash("x", 16, "y", -2.73, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("front-fence (5)").GetComponent < BoxCollider>().enabled = true;
            GameObject.Find("front hand (5)").GetComponent < SpriteRenderer>().enabled = true;
        }
        if (gameObject.transform.name == "front-fence (5)")
        {
            GameObject.Find("front hand (5)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("front hand (51)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("front-fence (5)").GetComponent < drag2>());
            Destroy(GameObject.Find("front hand (51)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("front-fence (5)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("front-fence (5)"), iTween.Hash("x", 18.1, "y", -2.73, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("right hand (0)").GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find("right-fence (0)").GetComponent < BoxCollider>().enabled = true;
        }
        if (gameObject.transform.name == "right-fence (0)")
        {
            GameObject.Find("right hand (0)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("right hand (01)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("right-fence (0)").GetComponent < drag2>());
            Destroy(GameObject.Find("right hand (01)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("right-fence (0)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("right-fence (0)"), iTween.Hash("x", 18.761, "y", -1.73, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("right hand (1)").GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find("right-fence (1)").GetComponent < BoxCollider>().enabled = true;
        }
        if (gameObject.transform.name == "right-fence (1)")
        {
            GameObject.Find("right hand (1)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("right hand (11)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("right-fence (1)").GetComponent < drag2>());
            Destroy(GameObject.Find("right hand (11)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("right-fence (1)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("right-fence (1)"), iTween.Hash("x", 17.96, "y", -0.51, "easetype", iTween.EaseType.linear, "speed", 2f));
            GameObject.Find("right hand (2)").GetComponent < SpriteRenderer>().enabled = true;
            GameObject.Find("right-fence (2)").GetComponent < BoxCollider>().enabled = true;
        }
        if (gameObject.transform.name == "right-fence (2)")
        {
            GameObject.Find("right hand (2)").GetComponent < SpriteRenderer>().enabled = false;
            GameObject.Find("right hand (21)").GetComponent < SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("right-fence (2)").GetComponent < drag2>());
            Destroy(GameObject.Find("right hand (21)").GetComponent < BoxCollider>());
            Destroy(GameObject.Find("right-fence (2)").GetComponent < BoxCollider>());
            iTween.MoveTo(GameObject.Find("right-fence (2)"), iTween.Hash("x", 17.57, "y", 0.1, "easetype", iTween.EaseType.linear, "speed", 2f));
            // The last right fence piece ends the fence chain; ShwoBalcha starts the grass stage
            // one second later.
            Invoke("ShwoBalcha", 1f);
        }

    }
    /// <summary>
    /// Swaps the static ducks for the animated duck*A objects and walks them in two legs. The first
    /// leg starts at once, food starts disappearing at 6 s and the second leg starts at 9 s.
    /// </summary>
    IEnumerator Ducking()
    {
        // GameObject.Find only returns active objects, so the static ducks are found and hidden
        // here while still active, and the duck*A objects must be activated before the "Anima"
        // lookups below can find anything.
        GameObject.Find("duck 1").SetActive(false);
        GameObject.Find("duck 2").SetActive(false);
        GameObject.Find("duck 3").SetActive(false);
        duck1A.SetActive(true);
        duck2A.SetActive(true);
        duck3A.SetActive(true);
        duck1A.GetComponent < Animator>().enabled = true;
        duck2A.GetComponent < Animator>().enabled = true;
        duck3A.GetComponent < Animator>().enabled = true;
        iTween.MoveTo(GameObject.Find("Duck 2 Anima"), iTween.Hash("x",   12.34, "easetype", "linear", "speed", 1.5f));
        iTween.MoveTo(GameObject.Find("Duck 3 Anima"), iTween.Hash("x",   10f, "easetype", "linear", "speed", 1.5f));
        iTween.MoveTo(GameObject.Find("Duck 1 Anima"), iTween.Hash("x",   12f, "easetype", "linear", "speed", 1.5f));
        yield return new WaitForSeconds(6f);
        // DisappearFood is started, not yielded, so it runs beside this coroutine; its three
        // batches end at about 8 s, before the second leg begins.
        StartCoroutine(DisappearFood());
        yield return new WaitForSeconds(3f);
        iTween.MoveTo(GameObject.Find("Duck 1 Anima"), iTween.Hash("x", 16.78, "easetype", "linear", "speed", 1f));
        iTween.MoveTo(GameObject.Find("Duck 2 Anima"), iTween.Hash("x",   16.86f, "easetype", "linear", "speed", 1f));
        iTween.MoveTo(GameObject.Find("Duck 3 Anima"), iTween.Hash("x", 13f, "easetype", "linear", "speed", 1f));

    }
    /// <summary>
    /// Hides 16 of the 31 particles in three batches one second apart (6, 6, then 4); the other 15
    /// stay visible.
    /// </summary>
    IEnumerator DisappearFood()
    {
        GameObject.Find("partical (22)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (21)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (0)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (1)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (10)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (11)").GetComponent < SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("partical (2)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (3)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (23)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (24)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (12)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (13)").GetComponent < SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("partical (4)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (25)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (14)").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("partical (15)").GetComponent < SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// Runs one second after front-fence (3) is placed: it pans the camera to x=14.94 and only then
    /// arms front-fence (4) and its hint.
    /// </summary>
    void Moveground()
    {
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x",   14.94, "easetype", iTween.EaseType.linear, "speed", 2f));
        GameObject.Find("front hand (4)").GetComponent < SpriteRenderer>().enabled = true;
        GameObject.Find("front-fence (4)").GetComponent < BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Starts the grass stage. It pans the camera to x=12.94, shows the balcha sprite and adds Drag
    /// so it can be moved. It makes the balcha collider a trigger and adds a BoxCollider to grass 0
    /// through 66 inclusive, the 67 blades counted against count.
    /// </summary>
    void ShwoBalcha()
    {
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x",   12.94, "easetype", iTween.EaseType.linear, "speed", 2f));
        GameObject.Find("balcha").GetComponent < SpriteRenderer>().enabled = true;
        // AddComponent runs once per call, so this method is meant to run once; a second call
        // would add a second Drag.
        GameObject.Find("balcha").AddComponent < Drag>();
        GameObject.Find("balcha").GetComponent < BoxCollider>().isTrigger = true;
        for (int a = 0; a <= 66; a++)
        {
            GameObject.Find("grass (" + a + ")").AddComponent < BoxCollider>();
        }
    }
    /// <summary>
    /// Runs when the 67th blade is hit. It hides and disables the balcha so no more grass counts,
    /// and slides the bowl to x=9.73. It starts a looping hand hint toward x=15.7 and turns on
    /// trigger colliders for particles 0 to 30, which feed the particle branch.
    /// </summary>
    void MoveBowl()
    {
        GameObject.Find("balcha").GetComponent < SpriteRenderer>().enabled = false;
        GameObject.Find("balcha").GetComponent < BoxCollider>().enabled = false;
        iTween.MoveTo(GameObject.Find("bowl-back"), iTween.Hash("x", 9.73, "easetype", iTween.EaseType.linear, "speed", 5f));
        GameObject.Find("hand (1)").GetComponent < SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("hand (1)"), iTween.Hash("x", 15.7, "looptype", "loop", "easetype", "linear"));
        for (int i = 0; i < 31; i++)
        {
            GameObject.Find("partical (" + i + ")").GetComponent < BoxCollider>().enabled = true;
            GameObject.Find("partical (" + i + ")").GetComponent < BoxCollider>().isTrigger = true;
        }
    }

    /// <summary>
    /// Invoked 12 seconds after the food threshold. particlecount is reset to 0 so the shared
    /// GameManager counter does not carry 29 or more into later use. The next-scene control then
    /// pulses with a bounce, and the ground1 tweens are stopped.
    /// </summary>
    void ShowNextSceneBtn()
    {
        GameObject.Find("star4").GetComponent < ParticleSystem>().Play();
        GameManager.Instance.particlecount = 0;
        nextScene.SetActive(true);
        iTween.ScaleTo(GameObject.Find("nextscene"), iTween.Hash("x", 1.3, "y", 1.3, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
        iTween.Stop(GameObject.Find("ground1"));

    }
    /// <summary>
    /// LoadingScene.SceneNumber is assigned before the load call, so it already holds 5 when the
    /// loading scene starts.
    /// </summary>
    public void OnClickNextSceneBtn()
    {
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }
}
