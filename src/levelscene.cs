/*
 * Builds the level-select screen. It wires the rate, share, settings and app-list buttons and
 * restores the music and sound mute state from PlayerPrefs. It then unlocks and labels the level
 * buttons up to the "passedlevel" value and scrolls the list to the current level. Choosing a
 * level stores its number in the "level" string, which collison reads, and loads playscene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelscene : MonoBehaviour {
	private int levelcount;
	/// <summary>
	/// Static text of the level count, 25, so other scenes can read it.
	/// </summary>
	public static string levelcounttext;
	private GameObject[] levelgameobj;
	public GameObject settingview;
	public GameObject ourappview;
	public Sprite[] star;
	public Sprite soundon;
	public Sprite soundoff;
	public Button ratebtn;
	public Button ourappbtn;
	public Button sharebtn;
	public Button settingbtn;
	public Button svclosebtn;
	public Button svmusicbtn;
	public Button svsoundbtn;
	public Button ovclosebtn;
	public Button moreappbtn;
	public static GameObject bgsound;
	public static GameObject btnsound;
	public RectTransform contentrect;
	public  void ourapplink(string url){
		Application.OpenURL (url);
	}
	void ratebtnaction() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.brainiton");
	}
	void ourappbtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
		ourappview.SetActive (true);
	}
	void sharebtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
		string subject = "Invite Brain it on";
		// Sends this subject and body through an Android ACTION_SEND intent started from Unity's
		// current activity. It depends on the Android Java bridge classes.
		string body = "You have invited to play game Brain it on.You can download at following link:https://play.google.com/store/apps/details?id=com.example.brainiton";
		
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		
		// Assign the data to be sent
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);
		
		// Call the share option
		AndroidJavaClass unityClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityClass.GetStatic<AndroidJavaObject> ("currentActivity");
		
		currentActivity.Call ("startActivity", intentObject);
	}
	void settingbtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
		settingview.SetActive (true);
	}
	void svclosebtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
		settingview.SetActive (false);
	}
	void svmusicbtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
		// A "music" value of 1 means muted and 0 means on. A missing key reads as 0, so music
		// starts unmuted.
		if(PlayerPrefs.GetInt("music")==0){
			PlayerPrefs.SetInt("music",1);
			svmusicbtn.GetComponent<Image>().sprite=soundoff;
			bgsound.GetComponent<AudioSource>().mute=true;
		}else{
			PlayerPrefs.SetInt("music",0);
			svmusicbtn.GetComponent<Image>().sprite=soundon;
			bgsound.GetComponent<AudioSource>().mute=false;
		}
	}
	void svsoundbtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
		// Uses the same encoding as music, but it mutes btnsound, the source every button handler
		// plays.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			PlayerPrefs.SetInt("sound",1);
			svsoundbtn.GetComponent<Image>().sprite=soundoff;
			btnsound.GetComponent<AudioSource>().mute=true;
		} else {
			PlayerPrefs.SetInt("sound",0);
			svsoundbtn.GetComponent<Image>().sprite=soundon;
			btnsound.GetComponent<AudioSource>().mute=false;
		}
	}
	void ovclosebtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
		ourappview.SetActive (false);
	}
	void moreappbtnaction() {
		btnsound.GetComponent<AudioSource> ().Play ();
	}
	void Start () {
		bgsound = GameObject.Find ("bgsound");
		btnsound = GameObject.Find ("btnsound");
		ratebtn.onClick.AddListener (() => {
			ratebtnaction();
		});
		ourappbtn.onClick.AddListener (() => {
			ourappbtnaction();
		});
		sharebtn.onClick.AddListener (() => {
			sharebtnaction();
		});
		settingbtn.onClick.AddListener (() => {
			settingbtnaction();
		});
		svclosebtn.onClick.AddListener (() => {
			svclosebtnaction();
		});
		svmusicbtn.onClick.AddListener (() => {
			svmusicbtnaction();
		});
		svsoundbtn.onClick.AddListener (() => {
			svsoundbtnaction();
		});
		ovclosebtn.onClick.AddListener (() => {
			ovclosebtnaction();
		});
		moreappbtn.onClick.AddListener (() => {
			moreappbtnaction();
		});

		if (PlayerPrefs.GetInt ("music") == 1) {
			svmusicbtn.GetComponent<Image>().sprite=soundoff;
			bgsound.GetComponent<AudioSource>().mute=true;
		} else {
			svmusicbtn.GetComponent<Image>().sprite=soundon;
			bgsound.GetComponent<AudioSource>().mute=false;
		}
		if (PlayerPrefs.GetInt ("sound") == 1) {
			svsoundbtn.GetComponent<Image>().sprite=soundoff;
			btnsound.GetComponent<AudioSource>().mute=true;
		} else {
			svsoundbtn.GetComponent<Image>().sprite=soundon;
			btnsound.GetComponent<AudioSource>().mute=false;
		}
		// passedlevel is capped at 24, the last valid index, so the indexing into levelgameobj
		// below stays in range.
		levelcount = 25;
		levelcounttext = levelcount.ToString ();
		if (PlayerPrefs.GetInt ("passedlevel") >= levelcount) {
			PlayerPrefs.SetInt("passedlevel",levelcount-1);			
		}
		levelgameobj = new GameObject[levelcount];

		for (int i = 0; i < levelcount; i++) {
			// Each button is found by its name, "1" to "25", and its first Text child gets that
			// number.
			levelgameobj [i] = GameObject.Find ((i + 1).ToString());
			levelgameobj[i].GetComponentsInChildren<Text>()[0].text=(i+1).ToString();
		}
		if (PlayerPrefs.GetInt ("passedlevel") == 0) {
				// At passedlevel 0, only the first button's Image 2 is hidden; no star sprite is
				// set and interactable is not changed here.
				levelgameobj [0].GetComponentsInChildren<Image> () [2].gameObject.SetActive (false);
		} else {
			// Indices 0 to passedlevel are unlocked. For example, passedlevel 3 unlocks levels 1
			// to 4. For each of them, child Image 2 is hidden, Image 1 shows the star sprite
			// indexed by "levelscore" plus the level number, and the button becomes interactable.
			for (int inn = 0; inn < levelcount; inn++) {
				if (PlayerPrefs.GetInt ("passedlevel") >= inn) {
					levelgameobj [inn].GetComponentsInChildren<Image> () [2].gameObject.SetActive (false);
					levelgameobj [inn].GetComponentsInChildren<Image> () [1].sprite = star [PlayerPrefs.GetInt ("levelscore" + (inn + 1))];
					levelgameobj [inn].GetComponent<Button> ().interactable = true;
				}
			}
		}
		if (PlayerPrefs.GetInt ("passedlevel") == 0) {
			// The "aa" animator integer is set on the text of the button at index passedlevel.
			levelgameobj[0].GetComponentsInChildren<Text>()[0].GetComponent<Animator>().SetInteger("aa",1);
		}else{
			levelgameobj[PlayerPrefs.GetInt("passedlevel")].GetComponentsInChildren<Text>()[0].GetComponent<Animator>().SetInteger("aa",1);
		}
		// Below index 21, the content is shifted left by the current button's offsetMin.x, less
		// 370. For example, if that x is 1000, offsetMin.x becomes -630 and offsetMax.x drops by
		// 630. Otherwise the content goes to fixed end offsets.
		if (PlayerPrefs.GetInt ("passedlevel") < (levelcount - 4)) {
			contentrect.offsetMin=new Vector2(-levelgameobj[PlayerPrefs.GetInt("passedlevel")].GetComponent<RectTransform>().offsetMin.x+370,contentrect.offsetMin.y);
			contentrect.offsetMax=new Vector2(contentrect.offsetMax.x-levelgameobj[PlayerPrefs.GetInt("passedlevel")].GetComponent<RectTransform>().offsetMin.x+370,contentrect.offsetMax.y);
		}else{
			contentrect.offsetMin=new Vector2(-3294,contentrect.offsetMin.y);
			contentrect.offsetMax=new Vector2(0,contentrect.offsetMax.y);
		}
	}

	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown(KeyCode.Escape)){
				SceneManager.LoadScene("StartScene");
			}
		}
	}
	/// <summary>
	/// Returns the point raised by 0.8 on y.
	/// </summary>
	Vector3 makevector(Vector3 point){
		Vector3 result=new Vector3(point.x,point.y+0.8f,point.z);
		return result;
	}

	/// <summary>
	/// The level number is stored as a string, and collison compares it against "1", "2" and so on.
	/// </summary>
	public void levelbutton(string levelnumber) {
		PlayerPrefs.SetString ("level", levelnumber);
		SceneManager.LoadScene ("playscene");
	}
}
