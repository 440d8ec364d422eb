/*
 * Signs the player in by name. It waits 0.2 seconds after the click sound and alerts on an empty
 * name; otherwise it shows the loading view and sends the device identifier and the escaped name
 * to a web service. On success it stores the returned user_id as "userid" and opens levelscene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using LitJson;

public class loginscene : MonoBehaviour {
	public GameObject alertview;
	public GameObject loadingview;
	public InputField username;
	public Text titletext;
	public Text messagetext;
	public Button alertok;
	public Button signin;
	public static GameObject bgsound;
	public static GameObject btnsound;
	void Start () {
		bgsound = GameObject.Find ("bgsound");
		btnsound = GameObject.Find ("btnsound");
		alertok.onClick.AddListener (alertokaction);
		signin.onClick.AddListener (() => {
			    StartCoroutine(signinaction());
		    });
		if (PlayerPrefs.GetInt ("music") == 1) {
			bgsound.GetComponent<AudioSource>().mute=true;
		} else {
			bgsound.GetComponent<AudioSource>().mute=false;
		}
		if (PlayerPrefs.GetInt ("sound") == 1) {
			btnsound.GetComponent<AudioSource>().mute=true;
		} else {
			btnsound.GetComponent<AudioSource>().mute=false;
		}
	}
	public IEnumerator signinaction(){
		btnsound.GetComponent<AudioSource> ().Play ();
		// The short wait lets the click sound play before any view changes.
		yield return new WaitForSeconds(0.2f);
		if (username.text == string.Empty) {
			alertview.SetActive(true);
			titletext.text="Alert";
			messagetext.text="Please enter the username";
		} else {
			loadingview.SetActive(true);
			StartCoroutine(loginapi());
		}
	}
	public void alertokaction(){
		alertview.SetActive(false);
	}
	IEnumerator loginapi(){
		// Both values pass through EscapeURL, so spaces or symbols in the name can't break the
		// query string.
		string url="http://www.puzzlestudio.example/brain_it/webservice/add-user.php?udid="+WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier)+"&username="+WWW.EscapeURL(username.text);
		WWW www = new WWW(url);
		yield return www;
		loadingview.SetActive(false);
		Debug.Log(www.text);
		// A reply without status.user_id shows the same alert as a transport error.
		JsonData jsonvale = www.error == null ? JsonMapper.ToObject (www.text) : null;
		if (jsonvale != null && jsonvale.ContainsKey ("status") && jsonvale["status"].ContainsKey ("user_id")) {
			PlayerPrefs.SetString("userid",jsonvale["status"]["user_id"].ToString());
			SceneManager.LoadScene ("levelscene");
		} else {
			alertview.SetActive(true);
			titletext.text="Alert";
			messagetext.text="Check the internet connection";
		}
	}
	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown(KeyCode.Escape)){
				SceneManager.LoadScene("StartScene");
			}
		}
	}
}
