/*
 * Animates the title menu and routes its three buttons. Start runs as a coroutine: it fixes the
 * camera aspect, requests the bottom banner and starts the looping button, cloud and feather
 * tweens. After two seconds it hides the callout, sets three ducks walking and starts MoveFoot to
 * swing their feet. When the play button's arrival tween finishes, it calls RotatePalyBtn by name,
 * which reveals the title and spins the button. Every object is looked up by its scene name
 * through GameObject.Find, so renaming a scene object makes its lookup return null.
 */
using UnityEngine. SceneManagement;
using UnityEngine;
using System.Collections;

public class  MainScene : MonoBehaviour {

	// Use this for initialization


	IEnumerator Start () {


		// Forces a 3:2 width-to-height ratio on the camera's projection, whatever the screen's own
		// shape.
		Camera.main.aspect = 1.5f;

		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Bottom);
		// iTween invokes the OnComplete method by name on the OnCompleteTarget object, so
		// RotatePalyBtn must keep that exact spelling and stay on this object.
		iTween.MoveTo(GameObject.Find ("playBtn"),iTween.Hash("y",-0.26f, "easetype",iTween.EaseType.easeInOutBounce, "speed",1f, "OnComplete","RotatePalyBtn", "OnCompleteTarget", gameObject));
		// The ping-pong loop swings each sign between its start rotation and z -12, taking one
		// second each way.
		iTween.RotateTo (GameObject.Find ("More-Fun"),iTween.Hash("z",-12f,"time",1f,"easetype",iTween.EaseType.easeInExpo,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("Rate-us"),iTween.Hash("z",-12f,"time",1f,"easetype",iTween.EaseType.easeInExpo,"looptype",iTween.LoopType.pingPong));
		MoveFeathers ();
		// Each time the clouds reach x 9.53, the loop type restarts them from their start
		// position, giving a continuous drift.
		iTween.MoveTo(GameObject.Find ("clouds"),iTween.Hash("x",9.53, "speed",1f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		// The callout stays visible for these two seconds, then it is hidden and the ducks start.
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("callout_text").GetComponent <SpriteRenderer>().enabled = false;
		// The ducks use loop tweens, so each jumps back to its start after reaching its target x
		// and walks again.
		iTween.MoveTo (GameObject.Find ("duck 1"),iTween.Hash("x",8f,"easetype",iTween.EaseType.linear,"speed",2f,"looptype","loop"));
		iTween.MoveTo (GameObject.Find ("duck 3"),iTween.Hash("x",1.75,"easetype",iTween.EaseType.linear,"speed",2f,"looptype","loop"));
		iTween.MoveTo (GameObject.Find ("duck 2"),iTween.Hash("x",-6.5,"easetype",iTween.EaseType.linear,"speed",2f,"looptype","loop"));
		// Started by reference here; MoveFoot then restarts itself by name on each pass.
		StartCoroutine (MoveFoot());

	}
	void RotatePalyBtn(){
		print ("Play btn is Rotating");
		GameObject.Find ("title").GetComponent <SpriteRenderer>().enabled = true;

		// RotateBy with a loop turns the button by 45 degrees per pass and repeats, so it keeps
		// spinning.
		iTween.RotateBy(GameObject.Find ("playBtn"),iTween.Hash("z",45f, "speed",50f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
	}

	void MoveFeathers (){
		// The ping-pong tilts each feather 90 degrees about x and back again, repeating.
		iTween.RotateBy (GameObject.Find ("feather d 3"),iTween.Hash("x",90f,"looptype",iTween.LoopType.pingPong,"speed",50f));
		iTween.RotateBy (GameObject.Find("feather-duck 2"),iTween.Hash("x",90f,"looptype",iTween.LoopType.pingPong,"speed",50f));
		iTween.RotateBy (GameObject.Find ("feather duck 1"),iTween.Hash("x",90f,"looptype",iTween.LoopType.pingPong,"speed",50f));
		iTween.RotateBy (GameObject.Find ("fan"), iTween.Hash("z",-45f,"speed",50f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		// These feathers take ten seconds to fall to y -3.8, then restart from their start height.
		iTween.MoveTo (GameObject.Find ("feather 2"),iTween.Hash("y",-3.8f,"time",10f,"looptype",iTween.LoopType.loop));
		iTween.MoveTo (GameObject.Find ("feather 4"),iTween.Hash("y",-3.8f,"time",10f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Swings each duck's right foot to z 15 and its left foot to z -15, waits half a second,
	/// reverses both, waits again, then starts a fresh copy of itself: one step per second with no
	/// end.
	/// </summary>
	IEnumerator MoveFoot (){
		iTween.RotateTo (GameObject.Find ("right-foot 1"),iTween.Hash("z",15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("left-foot d 1"),iTween.Hash("z",-15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("right-foot d 3"),iTween.Hash("z",15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("left-foot d 3"),iTween.Hash("z",-15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("right-foot d 2"),iTween.Hash("z",15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("left-foot d 2"),iTween.Hash("z",-15f,"speed",100f,"easetype",iTween.EaseType.linear ));



		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo (GameObject.Find ("right-foot 1"),iTween.Hash("z",-15f,"speed", 100f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("left-foot d 1"),iTween.Hash("z",15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("right-foot d 3"),iTween.Hash("z",-15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("left-foot d 3"),iTween.Hash("z",15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("right-foot d 2"),iTween.Hash("z",-15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		iTween.RotateTo (GameObject.Find ("left-foot d 2"),iTween.Hash("z",15f,"speed",100f,"easetype",iTween.EaseType.linear ));
		yield return new WaitForSeconds(0.5f);
		// Each pass starts a new coroutine under the name "MoveFoot", so StopCoroutine("MoveFoot")
		// can stop the chain.
		StartCoroutine ("MoveFoot");
	}



	public void OnClickPlayBtn(){
		GameObject.Find ("click_sound").GetComponent <AudioSource>().Play();
		// SceneNumber is static, so the value set here survives the load of LoadingScene.
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene("LoadingScene");

	}
	public void OnClickMoreGames(){
		GameObject.Find ("click_sound").GetComponent <AudioSource>().Play();
		Application.OpenURL ("http://itunes.com/apps/SolmeZa");
	}
	public void OnClickRateUs(){
		Application.OpenURL ("http://itunes.com/apps/SolmeZa");
		GameObject.Find ("click_sound").GetComponent <AudioSource>().Play();
	}

}
