/*
 * Runs a one-tap scene. The duck walks in and a pulsing hand prompts a tap. The first tap sends
 * the duck off to the right and, two seconds later, pans the camera after it. When the camera
 * arrives, the home button appears and routes back to scene number 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene10 : MonoBehaviour {
	private bool duck1 = true;
	private bool duck2;
	private bool duck3;

	// Use this for initialization
	IEnumerator Start () {
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Bottom);
		iTween.MoveTo (GameObject.Find ("duck 1"), iTween.Hash ("x", -2, "speed", 1f));
		// The hand pulses between its scale and 1.3 until a tap or a trigger hides it.
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash ("x", 1.3, "y", 1.3, "easetype", "linear", "speed", 2f, "looptype", "pingPong"));
		yield return new WaitForSeconds(2f);
		GameObject.Find ("callout_text").GetComponent <SpriteRenderer>().enabled = false;
	}

	void ShowHand (){
		GameObject.Find ("hand").GetComponent <SpriteRenderer> ().enabled = true;
	
	}
	/// <summary>
	/// Unity's physics calls this when a collider enters this object's trigger; it hides the hand
	/// and restarts its pulse at scale 1.4.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		print ("collide "+ col);
		GameObject.Find ("hand").GetComponent <SpriteRenderer> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash ("x", 1.4, "y", 1.4, "easetype", "linear", "speed", 2f, "looptype", "pingPong"));

	}
	public void OnClickDucKs(){
		GameObject.Find ("hand").GetComponent <SpriteRenderer> ().enabled = false;
		// Cleared on the first tap, so later taps do not re-send the duck or queue camera moves.
		if (duck1) {
			duck1 = false;
			// The duck goes to x 21.917, and the camera starts following it two seconds later.
			iTween.MoveTo (GameObject.Find ("duck 1"), iTween.Hash ("x", 21.917, "easetype", "linear", "speed", 1.5f));
			Invoke ("CameraMove",2f);
		}
	}
	void CameraMove (){
		// When the camera arrives at x 8.4, ShowNextSceneBtn runs.
		iTween.MoveTo (GameObject.Find ("Main Camera"),iTween.Hash("x",8.4, "easetype","linear", "speed",1f, "OnComplete","ShowNextSceneBtn", "OnCompleteTarget",gameObject ));
	}
	void MoveCameraBack(){
		iTween.MoveTo (GameObject.Find ("Main Camera"),iTween.Hash("x",0f, "easetype","linear", "speed",3f));
		// Pans back to x 0, and shows the button only when GameManager.Instance.nxtSceFlg is set.
		if (GameManager.Instance.nxtSceFlg) {
			ShowNextSceneBtn ();
		}
	}
	void ShowNextSceneBtn (){
		GameObject.Find ("homebtn").GetComponent <Image>().enabled = true;
		iTween.ScaleTo (GameObject.Find ("homebtn"), iTween.Hash ("x", 1.3, "y", 1.3, "easetype", iTween.EaseType.easeInOutBounce, "looptype", "pingPong"));
	}
	public void OnClickNextSceneBtn(){
		// Scene number 0 is passed to the loading scene through the static field.
		LoadingScene.SceneNumber = 0;
		SceneManager.LoadScene("LoadingScene");
	}

}
