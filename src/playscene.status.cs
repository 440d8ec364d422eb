/*
 * Runs a level's flow on the string gamestatus, which Update checks each frame: "1" ticks the
 * clock down, "2" starts a countdown that ends in "5", "4" shows game over, and "5" awards stars,
 * shows the completion view, saves the score and sets "7" so it runs once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class playscene : MonoBehaviour {
	/// <summary>
	/// Deletes every object tagged "helps" and sets Time.timeScale back to 1 so the game clock runs
	/// again.
	/// </summary>
	void hvclosebtnaction(){
		btnsound.GetComponent<AudioSource> ().Play ();
		helpview.SetActive (false);
		hvclosebtn.gameObject.SetActive (false);
		canv.SetActive (true);
		popupstate = "c";
		gamestatus = "0";
		GameObject[] dele=GameObject.FindGameObjectsWithTag ("helps");
		for (int i = 0; i < dele.Length; i++) {
			Destroy (dele [i]);
		}
		Time.timeScale = 1;
	}

	IEnumerator counteraction(){
		yield return new WaitForSeconds (1);
		// Restarts itself each second, so "3" shows 2, then 1, then hides.
		int tempint = int.Parse (counter.text);
		if (tempint > 1) {
			tempint--;
			counter.text = tempint.ToString ();
			StartCoroutine (counteraction ());
		} else {
			counter.gameObject.SetActive (false);
			if (gamestatus == "3") {
				gamestatus = "5";
			}
		}
	}
	// Update is called once per frame
	void Update () {

		if (Application.platform == RuntimePlatform.Android){
			if(Input.GetKeyDown(KeyCode.Escape)){ 
				SceneManager.LoadScene ("levelscene");
			}
		}
		// Below zero, the status is forced to "4" on every frame.
		if (timer < 0) {
			gamestatus = "4";
			time.text = "0:0";
		}

		if (gamestatus == "1") {
				timer -= Time.deltaTime;
				// For example, 75.4 seconds shows "1:15", and seconds are not zero-padded.
				float minutes = Mathf.Floor(timer / 60); 
				float seconds = timer % 60;

				time.text=minutes +":"+ Mathf.RoundToInt(seconds);
		} else if (gamestatus == "2") {
			gamestatus = "3";
			counter.text = "3";
			counter.gameObject.SetActive (true);
			StartCoroutine (counteraction ());
		} else if (gamestatus == "4") {
			gameoverview.SetActive (true);
		}
		else if (gamestatus == "5") {
			score = "1";
			// Up to 5 seconds left earns one star, up to 10 earns two, and more earns three.
			if (timer <= 5) {
				star[0].sprite=fillstar;
				star[1].sprite=emptystar;
				star[2].sprite=emptystar;
				score = "1";
			}else if(timer <= 10 && timer>5){
				star[0].sprite=fillstar;
				star[1].sprite=fillstar;
				star[2].sprite=emptystar;
				score = "2";
			}else if(timer >10){
				star[0].sprite=fillstar;
				star[1].sprite=fillstar;
				star[2].sprite=fillstar;
				score="3";
			}
			gamecompleteview.SetActive(true);
			StartCoroutine (addscore ());
			gamestatus = "7";

		}

	}
	IEnumerator addscore(){
		// Keeps the highest level passed and the best score, which is replaced on ties.
		PlayerPrefs.SetInt ("passedlevel",Mathf.Max(PlayerPrefs.GetInt ("passedlevel"),int.Parse(PlayerPrefs.GetString ("level"))));
		if (int.Parse (score) >= PlayerPrefs.GetInt ("levelscore" + PlayerPrefs.GetString ("level"))) {
			PlayerPrefs.SetInt ("levelscore" + PlayerPrefs.GetString ("level"), int.Parse (score));
		}
		string url="http://www.scores.example/brain_it/webservice/add-score.php?user_id="+PlayerPrefs.GetString("userid")+"&user_level="+PlayerPrefs.GetString("level")+"&score="+score;
		WWW www=new WWW(url);
		yield return www;
		Debug.Log(www.text);

	}
}
