/*
 * Runs the start screen: it caches the two sound objects in static fields, mutes each when its
 * PlayerPrefs flag is 1, and wires the buttons to coroutines that play the click and wait 0.2
 * seconds before acting. Start goes to the login scene when no user id is stored, and to the level
 * scene otherwise; Escape opens the exit view, which close or continue hides.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class startscene : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares the last objects found by Start.
	/// </summary>
	public static GameObject bgsound,btnsound;
	public GameObject exitview;
	public Button startbtn, closebtn,continuebtn,exitbtn;
	// Use this for initialization
	void Start () {
		bgsound = GameObject.Find ("bgsound");
		btnsound = GameObject.Find ("btnsound");
		startbtn.onClick.AddListener (() => {StartCoroutine(startbtnaction());});
		exitbtn.onClick.AddListener (() => {StartCoroutine(exitbtnaction());});
		closebtn.onClick.AddListener (() => {StartCoroutine(closebtnaction());});
		continuebtn.onClick.AddListener (() => {StartCoroutine(closebtnaction());});
		if(PlayerPrefs.GetInt("music")==1){
			bgsound.GetComponent<AudioSource> ().mute = true;
		}else{
			bgsound.GetComponent<AudioSource> ().mute = false;
		}
		if (PlayerPrefs.GetInt ("sound") == 1) {
			btnsound.GetComponent<AudioSource> ().mute = true;
		} else {
			btnsound.GetComponent<AudioSource> ().mute = false;
		}

	}
	public IEnumerator startbtnaction()
	{
		btnsound.GetComponent<AudioSource> ().Play ();
		// The short wait lets the click start playing before the scene changes.
		yield return new WaitForSeconds (0.2f);
		Debug.Log (PlayerPrefs.GetString ("userid"));
		if (PlayerPrefs.GetString ("userid") == string.Empty) {
			SceneManager.LoadScene ("loginscene");
		}else{
			SceneManager.LoadScene ("levelscene");
		}
	}
	public IEnumerator exitbtnaction(){
		btnsound.GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.2f);
		Application.Quit();
	}
	public IEnumerator closebtnaction(){
		btnsound.GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.2f);
		exitview.SetActive (false);

	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			exitview.SetActive (true);
		}

	
	}
}
