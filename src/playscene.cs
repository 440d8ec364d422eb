/*
 * Awake resets the shared static game state, then fits four wall colliders to the edges of the
 * orthographic camera view and stretches the "Bg" sprite to fill the screen. It then builds a
 * hidden black panel from copies of that background and passes the counter Text to collison.
 * Resize and ResizeNarrow work out the visible world size from the camera's orthographic size and
 * screen aspect, then scale a sprite to it. Bg must be resized before it is cloned, so the copies
 * share its full-screen scale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
using System.Linq;

public partial class playscene : MonoBehaviour {
	public GameObject bottomwall, topwall, leftwall, rightwall,settingview,helpview,canv,gameoverview,gamecompleteview;
	GameObject clone,tempobj;
	public Image[] star;
	public UnityEngine.Object dolak,ball,triangleglass,triangleglass1,simpleglass,box,notline,magnetpositive,magnetnegative,
	chichavo,halfcircle2,cross,dot,halfcircle,triangle,circle;
	public static string gamestatus;
	public static string collisioncheck;
	public static string popupstate,savedgamestatus;
	public Text time,levelno,maintitle,counter;
	public Button restartbtn,menubtn,helpbtn,settingbtn,svclosebtn,svmusicbtn,svsoundbtn,hvclosebtn,govmainmenuview,
	govplayagainview,gcvmainmenubtn,gcvplayagainbtn,gcvnextlevelbtn;
	float timer;
	public Sprite soundon,soundoff;
	public static GameObject bgsound,btnsound;
	public Material whitemat;
	public Sprite emptystar,fillstar;
	string score;
	string zoneIdKey = "videozone1";
	public static List<Vector3> getvertices=new List<Vector3>();
	void Resize(GameObject background)
	{
		SpriteRenderer sr = background.GetComponent<SpriteRenderer>();
		if (sr == null) return;//just in case the object is not a sprite
		
		background.transform.localScale = new Vector3(1, 1, 1);
		
		
		
		float width = sr.sprite.bounds.size.x;
		float height = sr.sprite.bounds.size.y;
		
		 
		
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		// With orthographicSize 5 on a 1920x1080 screen, height is 10 units and width is
		// 10/1080*1920, about 17.78 units.
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		
		
		//if image overflow from canvas
		Vector3 wt=background.transform.localScale;
		// A sprite 4 units wide gets an x scale of 17.78/4, about 4.44, so it spans the whole
		// view.
		wt.x = worldScreenWidth / width;
		background.transform.localScale =wt;
		Vector3 ht=background.transform.localScale;
		ht.y = worldScreenHeight / height;
		background.transform.localScale=ht;
		Vector3 pos=background.transform.position;
		// A z of 0.01 keeps the background just behind objects placed at z 0.
		pos.z=0.01f;
		background.transform.position=pos;
	}
	void ResizeNarrow(GameObject background)
	{
		SpriteRenderer sr = background.GetComponent<SpriteRenderer>();
		if (sr == null) return;//just in case the object is not a sprite
		
		background.transform.localScale = new Vector3(1, 1, 1);
		
		
		
		float width = sr.sprite.bounds.size.x;
		float height = sr.sprite.bounds.size.y;
		
		
		
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		
		
		//if image overflow from canvas
		Vector3 wt=background.transform.localScale;
		wt.x = (worldScreenWidth / width);
		// Dividing by 2.2 makes the sprite cover about 45% of the screen width, while its height
		// still fills the view.
		wt.x = wt.x / 2.2f;
		background.transform.localScale =wt;
		Vector3 ht=background.transform.localScale;
		ht.y = worldScreenHeight / height;
		background.transform.localScale=ht;
		Vector3 pos=background.transform.position;
		pos.z=0.01f;
		background.transform.position=pos;
	}
	void Awake(){
		// Static fields keep their values across scene loads, so they are reset here for each new
		// play.
		gamestatus="0";
		collisioncheck=string.Empty;
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		Vector3 v;
		Vector3 tmp = bottomwall.transform.localScale;
		// Scales the wall so its collider width matches the visible width.
		tmp.x = worldScreenWidth / bottomwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.x;
		bottomwall.transform.localScale = tmp;
		v = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0f, 0));
		// Moving the wall down by half its height puts its top edge on the bottom screen edge,
		// just out of view.
		v.y = v.y - bottomwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.y / 2;
		v.z = 0;
		bottomwall.transform.position = v;
		
		tmp = topwall.transform.localScale;
		tmp.x = worldScreenWidth / topwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.x;
		topwall.transform.localScale = tmp;
		v = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 1f,0f));
		v.y = v.y + topwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.y / 2;
		v.z = 0;
		topwall.transform.position = v;
		
		tmp = leftwall.transform.localScale;
		tmp.y = worldScreenHeight / leftwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.y;
		leftwall.transform.localScale = tmp;
		v = Camera.main.ViewportToWorldPoint (new Vector3 (0f,0.5f,0f));
		// The left wall is placed 3.5 collider widths right of the screen edge, while the right
		// wall sits half a width beyond its edge.
		v.x = v.x + leftwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.x *3.5f;
		v.z = 0;
		leftwall.transform.position = v;
		
		tmp = rightwall.transform.localScale;
		tmp.y = worldScreenHeight / rightwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.y;
		rightwall.transform.localScale = tmp;
		v = Camera.main.ViewportToWorldPoint (new Vector3(1f, 0.5f, 0f));
		v.x = v.x + rightwall.gameObject.GetComponent<BoxCollider2D>().bounds.size.x / 2;
		v.z =0;
		rightwall.transform.position = v;
		Resize (GameObject.Find ("Bg"));
		// The copy at z -0.5, tinted black, is drawn in front of the original background.
		helpview=(GameObject)Instantiate(GameObject.Find ("Bg"), new Vector3(0, 0, -0.5f), Quaternion.identity);
		helpview.name="helpview";
		helpview.GetComponent<SpriteRenderer> ().color = Color.black;
		// The untinted copy at z -0.6 is scaled by 0.99, so a thin black frame of helpview shows
		// around it. Parenting makes it hide and show together with helpview.
		clone = (GameObject)Instantiate(GameObject.Find ("Bg"), new Vector3(0, 0, -0.6f), Quaternion.identity);
		clone.transform.localScale=clone.transform.localScale*0.99f;
		clone.transform.parent = helpview.transform;
		// The panel stays hidden until it is activated.
		helpview.SetActive(false);
		// This hands the on-screen counter Text to collison through a static field.
		collison.counter = counter;
	}
}
