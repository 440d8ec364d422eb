/*
 * Decides when the current level is won. The level comes from the "level" PlayerPrefs string, and
 * progress is held in the static fields playscene.gamestatus and playscene.collisioncheck. Each
 * object carrying this script runs only the checks whose level matches and whose own name, and
 * sometimes the other object's name, match. Depending on the level, the checks run on collision
 * enter, stay or exit, on trigger enter or exit, or on per-frame positions in Update. When a level
 * needs several events, each one appends a token to collisioncheck once, and the level is won only
 * when all its tokens are present. Levels 20 and 21 start a coroutine that confirms after a delay
 * that the condition still holds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class collison : MonoBehaviour {
	private Transform temppos;
	/// <summary>
	/// Static, so one Text is shared by every instance; level 23 hides it when box1 lies on
	/// bottomwall.
	/// </summary>
	public static Text counter;
	/// <summary>
	/// Level 21 count of current contacts on the object named "aa": each enter adds one and each
	/// exit subtracts one, but exits are counted only while gamestatus is "1".
	/// </summary>
	public int abcd;
	/// <summary>
	/// True while a checkingcontacts wait is pending, so reaching a count of 2 again during the
	/// wait does not start a second coroutine.
	/// </summary>
	public bool checkboo;
	/// <summary>
	/// Level 20 holds the recorded z angle here; 0 means no checkingangle wait is pending.
	/// </summary>
	public float checkfoo;
	void Start () {
		checkfoo = 0;
	}
	void OnCollisionEnter2D(Collision2D coll){
		// Each win branch in this method runs only while gamestatus is "1" and moves it to "2".
		if (playscene.gamestatus == "1") {
			if (PlayerPrefs.GetString ("level") == "1") {
				// The Contains guard adds each token only once, so repeated bounces don't grow the
				// string. For example, ball1 hits leftwall and the string gains "ball1"; later
				// ball2 hits rightwall, it gains "ball2", and the check below passes.
				if (gameObject.name == "ball1" && coll.gameObject.name == "leftwall"&&!playscene.collisioncheck.Contains("ball1")) {
					playscene.collisioncheck+="ball1";
				}
				if (gameObject.name == "ball2" && coll.gameObject.name == "rightwall"&&!playscene.collisioncheck.Contains("ball2")) {
					playscene.collisioncheck+="ball2";
				}
				if(playscene.collisioncheck.Contains("ball1")&&playscene.collisioncheck.Contains("ball2")){
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "2") {
				// In level 2, ball1 and ball2 must both touch triangleglass1 and ball3 and ball4
				// must both touch triangleglass2; the order does not matter.
				if (gameObject.name == "ball1" && coll.gameObject.name == "triangleglass1"&&!playscene.collisioncheck.Contains("ball1")) {
					playscene.collisioncheck+="ball1";
				}
				if (gameObject.name == "ball2" && coll.gameObject.name == "triangleglass1"&&!playscene.collisioncheck.Contains("ball2")) {
					playscene.collisioncheck+="ball2";
				}
				if (gameObject.name == "ball3" && coll.gameObject.name == "triangleglass2"&&!playscene.collisioncheck.Contains("ball3")) {
					playscene.collisioncheck+="ball3";
				}
				if (gameObject.name == "ball4" && coll.gameObject.name == "triangleglass2"&&!playscene.collisioncheck.Contains("ball4")) {
					playscene.collisioncheck+="ball4";
				}
				if(playscene.collisioncheck.Contains("ball1")&&playscene.collisioncheck.Contains("ball2")&&playscene.collisioncheck.Contains("ball3")&&playscene.collisioncheck.Contains("ball4")){
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "8") {
				if (gameObject.name == "bottomwall" && coll.gameObject.name == "ball1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "10") {
				if (gameObject.name == "magnetpositive1" && coll.gameObject.name == "magnetnegative1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "11") {
				// OnCollisionExit2D removes these tokens again, so the test below passes only
				// while both contacts exist, at the moment either contact begins.
				if (gameObject.name == "magnetpositive1" && coll.gameObject.name == "magnetnegative1"&&!playscene.collisioncheck.Contains("mn")) {
					playscene.collisioncheck+="mn";
				}
				if (gameObject.name == "magnetpositive1" && coll.gameObject.name == "leftwall"&&!playscene.collisioncheck.Contains("lw")) {
					playscene.collisioncheck+="lw";
				}
				if(playscene.collisioncheck.Contains("mn")&&playscene.collisioncheck.Contains("lw")){
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "15") {
				if (gameObject.name == "bottomwall" && coll.gameObject.name == "ball1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "16") {
				// Any collision involving leftwall wins here, whatever the other object is.
				if (gameObject.name == "leftwall") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "17") {
				if (gameObject.name == "bottomwall" && coll.gameObject.name == "ball1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "18") {
				if (gameObject.name == "bottomwall" && coll.gameObject.name == "ball1"&&!playscene.collisioncheck.Contains("ball1")) {
					playscene.collisioncheck+="ball1";
				}
				if (gameObject.name == "bottomwall" && coll.gameObject.name == "ball2"&&!playscene.collisioncheck.Contains("ball2")) {
					playscene.collisioncheck+="ball2";
				}
				if(playscene.collisioncheck.Contains("ball1")&&playscene.collisioncheck.Contains("ball2")){
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "19") {
				if (gameObject.name == "rightwall" && coll.gameObject.name == "ball1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "21") {
				// Each contact on "aa" raises the count. At exactly 2, one 3-second check starts,
				// unless one is already pending.
				if (gameObject.name == "aa") {
					abcd++;
					if (abcd==2 && !checkboo) {
						checkboo=true;
						StartCoroutine(checkingcontacts());
					}
				}
			}
			if (PlayerPrefs.GetString ("level") == "25") {
				if ((gameObject.name == "rightwall" && coll.gameObject.name == "ball1")||(gameObject.name == "leftwall" && coll.gameObject.name == "ball1")) {
					playscene.gamestatus="2";
				}
			}
		}
	}
	/// <summary>
	/// Wins only if the count is still 2 after 3 seconds; otherwise the flag is cleared so a later
	/// count of 2 can start a new check.
	/// </summary>
	IEnumerator checkingcontacts(){
		yield return new WaitForSeconds (3f);
		if (abcd == 2) {
			playscene.gamestatus="2";
		}else {
			checkboo=false;
		}
	}
	void OnCollisionStay2D(Collision2D coll){
		// Level 23 runs the other way: while gamestatus is "2", box1 resting on bottomwall sets it
		// back to "1" and hides counter. Lifting box1 off again sets "2" in OnCollisionExit2D.
		if (playscene.gamestatus == "2") {
			if (PlayerPrefs.GetString ("level") == "23") {
				if (gameObject.name == "bottomwall" && coll.gameObject.name == "box1") {
					playscene.gamestatus="1";
					counter.gameObject.SetActive(false);
				}
			}
		}
	}
	void OnCollisionExit2D(Collision2D coll){
		if (playscene.gamestatus == "1") {
			if (PlayerPrefs.GetString ("level") == "7") {
				if (gameObject.name == "box1" && coll.gameObject.name == "bottomwall") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "11") {
				// Replace deletes the token so that it has to be earned again by a new contact.
				if (gameObject.name == "magnetpositive1" && coll.gameObject.name == "magnetnegative1"&&playscene.collisioncheck.Contains("mn")) {
					playscene.collisioncheck = playscene.collisioncheck.Replace("mn",string.Empty);
				}
				if (gameObject.name == "magnetpositive1" && coll.gameObject.name == "leftwall"&&playscene.collisioncheck.Contains("lw")) {
					playscene.collisioncheck = playscene.collisioncheck.Replace("lw",string.Empty);
				}
			}
			if (PlayerPrefs.GetString ("level") == "21" && gameObject.name == "aa") {
				abcd--;
			}
			if (PlayerPrefs.GetString ("level") == "23" && gameObject.name == "bottomwall" && coll.gameObject.name == "box1") {
					playscene.gamestatus="2";
			}
		}
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (playscene.gamestatus == "1") {
			if (PlayerPrefs.GetString ("level") == "3") {
				if (gameObject.name == "box1" && coll.gameObject.name == "bottomwall") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "5") {
				// Levels 5, 6 and 22 accept any collider entering the named trigger, whatever
				// object it is.
				if (gameObject.name == "triangleglass1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "6") {
				if (gameObject.name == "simpleglass1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "22") {
				if (gameObject.name == "triangleglass1") {
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "24") {
				if (gameObject.name == "simpleglass1"&&coll.gameObject.name =="ball1") {
					playscene.gamestatus="2";
				}
			}
		}
	}
	void OnTriggerExit2D(Collider2D coll){
		if (playscene.gamestatus == "1") {
			if (PlayerPrefs.GetString ("level") == "9") {
				if (gameObject.name == "triangleglass1"&& coll.gameObject.name == "bottomwall") {
					playscene.gamestatus="2";
				}
			}
			
		}
	}
	void Update () {
		if (playscene.gamestatus == "1") {
			// Level 4 finds all four balls by name every frame. Adjacent pairs that are more than
			// 1 unit apart add tokens, and the tokens stay even if the balls come back together.
			if (PlayerPrefs.GetString ("level") == "4") {
				GameObject ball1=GameObject.Find("ball1");
				GameObject ball2=GameObject.Find("ball2");
				GameObject ball3=GameObject.Find("ball3");
				GameObject ball4=GameObject.Find("ball4");
				float distance=Vector3.Distance(ball1.transform.position,ball2.transform.position);
				if(distance>1f&&!playscene.collisioncheck.Contains("ball1")){
					playscene.collisioncheck+="ball1";
				}
				distance=Vector3.Distance(ball2.transform.position,ball3.transform.position);
				if(distance>1f&&!playscene.collisioncheck.Contains("ball2")){
					playscene.collisioncheck+="ball2";
				}
				distance=Vector3.Distance(ball3.transform.position,ball4.transform.position);
				// One distance, ball3 to ball4, adds both remaining tokens at once, and only when
				// neither of them is present yet.
				if(distance>1f&&!playscene.collisioncheck.Contains("ball3")&&!playscene.collisioncheck.Contains("ball4")){
					playscene.collisioncheck+="ball3";
					playscene.collisioncheck+="ball4";
				}
				if(playscene.collisioncheck.Contains("ball1")&&playscene.collisioncheck.Contains("ball2")&&playscene.collisioncheck.Contains("ball3")&&playscene.collisioncheck.Contains("ball4")){
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "12") {
				GameObject triangle1=GameObject.Find("triangleglass1");
				GameObject triangle2=GameObject.Find("triangleglass2");
				float distance=Vector3.Distance(triangle1.transform.position,triangle2.transform.position);
				if(distance>6f){
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "13") {								
				GameObject ball1=GameObject.Find("ball1");
				GameObject ball2=GameObject.Find("ball2");
				GameObject ball3=GameObject.Find("ball3");
				GameObject redball1=GameObject.Find("redball1");
				GameObject redball2=GameObject.Find("redball2");
				GameObject redball3=GameObject.Find("redball3");
				GameObject redball4=GameObject.Find("redball4");
				GameObject redball5=GameObject.Find("redball5");
				GameObject redball6=GameObject.Find("redball6");
				// The nested tests require redball1 to redball3 to lie strictly between ball1 and
				// ball2 on x, and redball4 to redball6 to lie strictly between ball2 and ball3.
				// All six red balls must also be below y = 0.
				if (redball1.transform.position.x > ball1.transform.position.x) {
					if (redball2.transform.position.x > ball1.transform.position.x) {
						if (redball3.transform.position.x > ball1.transform.position.x) {
							if (redball1.transform.position.x < ball2.transform.position.x) {
								if (redball2.transform.position.x < ball2.transform.position.x) {
									if (redball3.transform.position.x < ball2.transform.position.x) {
										if (redball4.transform.position.x > ball2.transform.position.x) {
											if (redball5.transform.position.x > ball2.transform.position.x) {
												if (redball6.transform.position.x > ball2.transform.position.x) {
													if (redball4.transform.position.x < ball3.transform.position.x) {
														if (redball5.transform.position.x < ball3.transform.position.x) {
															if (redball6.transform.position.x < ball3.transform.position.x) {
																if(redball1.transform.position.y<0f){
																	if(redball2.transform.position.y<0f){
																		if(redball3.transform.position.y<0f){
																			if(redball4.transform.position.y<0f){
																				if(redball5.transform.position.y<0f){
																					if(redball6.transform.position.y<0f){
																						playscene.gamestatus="2";
																					}}}}}}}}}}}}}}}}}}
			}
			if (PlayerPrefs.GetString ("level") == "14") {								
				GameObject magnetpositive1=GameObject.Find("magnetpositive1");
				GameObject magnetnegative1=GameObject.Find("magnetnegative1");
				float dis=Vector3.Distance(magnetpositive1.transform.position,magnetnegative1.transform.position);
				if(dis>3f){
					playscene.gamestatus="2";
				}
			}
			if (PlayerPrefs.GetString ("level") == "20") {								
				GameObject halfcircle11=GameObject.Find("halfcircle11");
				// When the z angle is strictly between 334.34 and 335.36 and no check is pending,
				// the angle is recorded and a 0.5-second check starts.
				if(halfcircle11.transform.rotation.eulerAngles.z>334.34f){
					if(halfcircle11.transform.rotation.eulerAngles.z<335.36f&&checkfoo==0){
						checkfoo=halfcircle11.transform.rotation.eulerAngles.z;
						StartCoroutine(checkingangle());
					}
				}
			}
		}
	}
	/// <summary>
	/// Wins only if the z angle is exactly equal to the recorded value after half a second, for
	/// example 334.8 both times. Any change resets checkfoo to 0 so a new check can start.
	/// </summary>
	IEnumerator checkingangle(){
		yield return new WaitForSeconds (0.5f);
		GameObject halfcircle11=GameObject.Find("halfcircle11");
		if(checkfoo==halfcircle11.transform.rotation.eulerAngles.z){
			playscene.gamestatus="2";
		}else {
			checkfoo=0;
		}
	}
}
