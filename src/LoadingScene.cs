using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen. Every scene sets SceneNumber before loading it; it shows for a moment and then
/// loads the scene of that build index.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	IEnumerator Start () {
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene(SceneNumber);
	}

}
