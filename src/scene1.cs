/*
 * Plays a three-step tap sequence in which each tap on the forward button sends the next duck into
 * a trap. The flags duck1, duck2 and duck3 form the sequence: only the first is set at start, and
 * each MoveDuck method clears its own flag. The next flag is set only when the background starts
 * scrolling on, so taps made while a duck walks start nothing new. Each walk ends in an iTween
 * OnComplete callback that stops the foot coroutine, shows the trapped state and schedules the
 * next step with Invoke, ending with the next-scene button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene1 : MonoBehaviour {
	/// <summary>
	/// Switched on by DisappearDuck. It is held as a field because GameObject.Find only returns
	/// active objects, so an inactive object cannot be looked up by name.
	/// </summary>
	public GameObject duck11;
	/// <summary>
	/// Activated by ShowNextSceneBtn once the third duck is done.
	/// </summary>
	public GameObject nextScene;
	// Use this for initialization
	private bool duck1 = true;
	private bool duck2;
	private bool duck3;
	IEnumerator Start () {
		Camera.main.aspect = 1.5f;

		// The banner is requested at the top position here, where the menu uses the bottom.
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Top);
		yield return new WaitForSeconds(2.0f);

		GameObject.Find ("callout_text").GetComponent <SpriteRenderer>().enabled = false;
		// The hand bobs between its start height and y 1.9 until a tap hides it.
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("y", 1.9, "speed", 4f, "easetype", iTween.EaseType.linear, "looptype", "PingPong"));

	}

	/// <summary>
	/// The sounds play and the hand hides on every tap, even one that finds no flag set and moves
	/// no duck.
	/// </summary>
	public void OnClickFarwawrdButton(){
		GameObject.Find ("click_sound").GetComponent <AudioSource>().Play();
		GameObject.Find ("hand").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("duck_sound").GetComponent <AudioSource>().Play ();
		// Because of the else-if chain, at most one duck starts per tap, and because the flags are
		// set one at a time the order is duck 1, then 2, then 3.
		if (duck1) {
			MoveDuck1 ();
		} else if (duck2) {
			MoveDuck2 ();

		} else if (duck3) {
			MoveDuck3 ();
		}
	}
	void MoveDuck1 (){

		GameObject.Find ("duck 1").GetComponent <Animator>().enabled = true;
		// When duck 1 arrives at x 4.63, DisappearDuck fires on this object.
		iTween.MoveTo (GameObject.Find ("duck 1"), iTween.Hash ("x", 4.63, "easetype", iTween.EaseType.linear, "speed", 1.5f, "OnComplete","DisappearDuck", "OnCompleteTarget", gameObject));
		iTween.RotateBy (GameObject.Find ("feather duck 1"), iTween.Hash ("x", 90f, "looptype", iTween.LoopType.pingPong, "speed", 50f));
		// Cleared at once, so a second tap while the duck walks finds no flag set.
		duck1 = false;
		// Started by name so that DisappearDuck can stop it with StopCoroutine("MoveFoot").
		StartCoroutine ("MoveFoot");
	}
	/// <summary>
	/// Alternates duck 1's feet between +15 and -15 degrees every half second, and restarts itself
	/// by name so that the whole chain stays stoppable under that name.
	/// </summary>
	IEnumerator MoveFoot (){
		iTween.RotateTo (GameObject.Find ("right-foot 1"), iTween.Hash ("z", 15f, "speed", 100f, "easetype", iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("left-foot d 1"), iTween.Hash ("z", -15f, "speed", 100f, "easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("right-foot 1"), iTween.Hash ("z", -15f, "speed", 100f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("left-foot d 1"), iTween.Hash ("z", 15f, "speed", 100f, "easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (0.5f);
		StartCoroutine ("MoveFoot");
	}
	void DisappearDuck (){
		GameObject.Find ("duck_sound").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("DuckNjaal").GetComponent <AudioSource>().Play ();
		StopCoroutine ("MoveFoot");
		// Swaps the walking duck for the duck11 object and shows the closed net pieces in place of
		// the open net.
		GameObject.Find ("duck 1").SetActive (false);
		duck11.SetActive (true);
		GameObject.Find ("net2").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("net1").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("net").GetComponent <SpriteRenderer>().enabled = false;
		GameObject.Find ("rope1").GetComponent <SpriteRenderer>().enabled = true;
		// The rope moves 0.3 seconds after the swap, and the background scroll waits until 2.5
		// seconds.
		Invoke ("MoveRope", 0.3f);
		Invoke ("MoveBackGround", 2.5f);
	}
	void MoveRope (){
		iTween.MoveTo (GameObject.Find ("net2"), iTween.Hash ("y", 0.65, "easetype", iTween.EaseType.linear, "speed", 1f));
	}
	void MoveBackGround (){
		iTween.Stop (GameObject.Find ("feather duck 11"));
		// Scrolls bg1 to x -17.59 at speed 3, and EnableBtn runs when it arrives.
		iTween.MoveTo (GameObject.Find ("bg1"), iTween.Hash ("x", -17.59, "easetype", iTween.EaseType.linear, "speed", 3f, "OnComplete", "EnableBtn", "OnCompleteTarget", gameObject));
		// Set as the scroll starts, not when it ends, so a tap during the scroll can already start
		// duck 2.
		duck2 = true;
	}
	/// <summary>
	/// Turns the forward button's Button component and the hand back on; both background scrolls
	/// end here.
	/// </summary>
	void EnableBtn (){
		GameObject.Find ("farwardBtn").GetComponent <Button> ().enabled = true;
		GameObject.Find ("hand").GetComponent <SpriteRenderer>().enabled = true;
	}
	void MoveDuck2 (){
		GameObject.Find ("duck 2").GetComponent <Animator>().enabled = true;
		// When duck 2 arrives at x 2.42, DisappearDcuk2 runs.
		iTween.MoveTo (GameObject.Find ("duck 2"), iTween.Hash ("x", 2.42, "speed", 2f, "easetype", iTween.EaseType.linear, "Oncomplete", "DisappearDcuk2", "OnCompleteTarget", gameObject));
		iTween.RotateBy(GameObject.Find("feather-duck 2"),iTween.Hash("x",90f,"looptype",iTween.LoopType.pingPong,"speed",50f));
		duck2 = false;
		StartCoroutine ("MoveFoot2");
	}
	IEnumerator MoveFoot2 (){
		iTween.RotateTo (GameObject.Find ("right-foot d 2"), iTween.Hash ("z", 15f, "speed", 100f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("left-foot d 2"), iTween.Hash ("z", -15f, "speed", 100f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("right-foot d 2"), iTween.Hash ("z", -15f, "speed", 100f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("left-foot d 2"), iTween.Hash ("z", 15f, "speed", 100f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		StartCoroutine ("MoveFoot2");
	}

	/// <summary>
	/// Stops duck 2's walk and sound, hides the duck, pulls both ropes up and shows the
	/// trapped-duck sprites, then schedules the next scroll two seconds later.
	/// </summary>
	void DisappearDcuk2 (){
		GameObject.Find ("duck_sound").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("DuckNjaal").GetComponent <AudioSource>().Play ();
		GameObject.Find ("pulli rotate").GetComponent <AudioSource>().Play ();
		StopCoroutine ("MoveFoot2");
		GameObject.Find ("duck 2").SetActive (false);
		iTween.MoveTo (GameObject.Find ("rope"), iTween.Hash ("y", 0.93, "easetype", iTween.EaseType.linear, "speed", 1f));
		iTween.MoveTo (GameObject.Find ("rope (1)"), iTween.Hash ("y", 1.52, "easetype", iTween.EaseType.linear, "speed", 1f));
		GameObject.Find ("duck traped 2").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("r r 2").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("r r 1").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("leg-rope-front").GetComponent <SpriteRenderer>().enabled = true;
		GameObject.Find ("leg-rope-back").GetComponent <SpriteRenderer>().enabled = true;
		Invoke ("MoveBackGround1", 2f);
	}
	void MoveBackGround1 (){
		// The second scroll carries bg1 further, to x -39.54, and again ends in EnableBtn.
		iTween.MoveTo (GameObject.Find ("bg1"), iTween.Hash ("x", -39.54, "easetype", iTween.EaseType.linear, "speed", 3f, "OnComplete", "EnableBtn", "OnCompleteTarget", gameObject));
		// As with duck2, set when the scroll starts rather than when it ends.
		duck3 = true;
	}
	void MoveDuck3 (){
		GameObject.Find ("duck 3").GetComponent <Animator>().enabled = true;
		iTween.MoveTo (GameObject.Find ("duck 3"), iTween.Hash ("x", -2.8, "easetype", iTween.EaseType.linear, "speed", 2f, "OnComplete", "DisapperDcuk3", "OnCompleteTarget", gameObject));
		// The loop type spins the feather continually, 180 degrees per pass, until
		// ShowNextSceneBtn stops it.
		iTween.RotateBy (GameObject.Find ("feather d 3"), iTween.Hash ("x", 180, "looptype", iTween.LoopType.loop, "speed", 50f));
		duck3 = false;
		// Started by name so that DisapperDcuk3 can stop it with StopCoroutine("MoveFoot3").
		StartCoroutine ("MoveFoot3");
	}

	IEnumerator MoveFoot3 (){
		iTween.RotateTo (GameObject.Find ("right-foot d 3"), iTween.Hash ("z", 15f, "speed", 100f, "easetype", iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("left-foot d 3"), iTween.Hash ("z", -15f, "speed", 100f, "easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("right-foot d 3"), iTween.Hash ("z", -15f, "speed", 100f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("left-foot d 3"), iTween.Hash ("z", 15f, "speed", 100f, "easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (0.5f);
		StartCoroutine ("MoveFoot3");
	}
	/// <summary>
	/// Ends duck 3's walk: its animation and feet stop, its feather spins faster, the duck tilts to
	/// z -18.21 over one second and the leaves fall.
	/// </summary>
	void DisapperDcuk3 (){
		GameObject.Find ("duck 3").GetComponent <Animator>().enabled = false;
		GameObject.Find ("DuckNjaal").GetComponent <AudioSource>().Play ();
		GameObject.Find ("duck_sound").GetComponent <AudioSource>().Stop ();
		StopCoroutine ("MoveFoot3");

		iTween.RotateBy(GameObject.Find ("feather d 3"),iTween.Hash("x",190,"looptype",iTween.LoopType.loop,"speed",200f));
		iTween.RotateTo (GameObject.Find ("duck 3"), iTween.Hash("z",-18.21f, "time",1f,"easetype","linear"));
		// With i from 0 to 2, this finds "leaf1 (0)" through "leaf1 (2)" and the matching leaf2
		// objects, six in all.
		for (int i = 0; i < 3; i++) {
			iTween.MoveTo (GameObject.Find ("leaf1 (" + i + ")"), iTween.Hash ("y", -3.31, "speed", 2f, "easetype", "linear"));
			iTween.MoveTo (GameObject.Find ("leaf2 (" + i + ")"), iTween.Hash ("y", -3.31, "speed", 2f, "easetype", "linear"));
		}
		// Two seconds later, the feather spin is stopped and the next-scene button appears.
		Invoke ("ShowNextSceneBtn",2f);

	}
	void ShowNextSceneBtn(){
		iTween.Stop (GameObject.Find ("feather d 3"));
		GameObject.Find ("star4").GetComponent <ParticleSystem>().Play ();
		nextScene.SetActive (true);
		// The button pulses between its own scale and 1.3 in a bouncing ping-pong.
		iTween.ScaleTo (GameObject.Find ("nextscene"), iTween.Hash ("x", 1.3, "y", 1.3, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
	}
	public void OnClickNextSceneBtn(){
		// Sends the loading scene to scene number 3 through the static field.
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene("LoadingScene");
	}
}
