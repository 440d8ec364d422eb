using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class DrawingManager : MonoBehaviour {

	public Text maintitle;

	LineRenderer pathLineRenderer;					/// The line renderer of the prefab.
	EdgeCollider2D pathEdgeCollider;				/// The edge collider of the prefab.
	PolygonCollider2D pathPolygonCollider;			/// The polygon collider of the prefab.
	Rigidbody2D pathRigidbody;						/// The rigidbody of the prefab.

	Color c1;							///line start color
	Color c2;							///line end color
	int posCount;						///position count
	float destroyCounter;				///destroy counter
	public static int cloneNumber = 0;					///number of clones
	float colliderAngle;				///angle of the collider
	bool checkingstart;

	public GameObject path;				///line renderer containing prefab
	public GameObject path1;				///line renderer containing prefab
	public GameObject massCenter;		///mass center ball
	private GameObject massCenterClone;	///mass center ball clone
	private GameObject clone;				///line renderer prefab clone

	[HideInInspector]
	public List<Vector2> newVerticies = new List<Vector2>();		///a list of line verticies
	List<Vector2> newVerticies2 = new List<Vector2>();		///another list used for polygon collider calculations
	[HideInInspector]
	public Vector2 centerOfMass = Vector2.zero;						///line center of mass
	int centerOfMassCount;								///number of mass centers in the line

	private RaycastHit2D hit;				///raycast

	[Header("Line Settings")]
	public Color colorStart;			///line first color
	public Color colorEnd;				///line second color
	public PhysicsMaterial2D material;				///drawn physics material
	[Range(0f,10f)]
	public float widthStart;							///start width
	[Range(0f,10f)]
	public float widthEnd;							///end width
	[Range(0f,5f)]
	public float verticesDistance;					///vertices distance
	public bool fixedPosition;					///check if line should have a fixed position
	public bool isPermanent;						///limit or unlimit the line life time
	public float lifeTime;							///life time of the line
	public ColliderTypeChoices colliderType;		///choose collider type
	public bool showMassCenter;					///show or hide mass center ball
	public int massCenterPrecision;					///quality of calculating mass center precision
	public bool dynamicMass;						///is mass inscreased or not by line thickness
	[Range(0f,10f)]
	public float massScale;						///line mass	
	[Range(-10f,10f)]
	public float gravityScale;						/// line rigidbody gravity

	void Start () {
		// The static counter would otherwise carry over between scene loads.
		cloneNumber = 0;
		//reset the line settings
		colorStart = Color.black;
		colorEnd = Color.black;
		widthStart = 0.3f;
		widthEnd = 0.3f;
		verticesDistance = 0.1f;
		lifeTime = 2f;
		colliderType = ColliderTypeChoices.Polygon_Collider;
		isPermanent = true;
		fixedPosition = false;
		showMassCenter = false;
		massCenterPrecision = 6;
		dynamicMass = true;
		massScale = 1;
		gravityScale = 1;
		//get the line renderer component
		pathLineRenderer = path.GetComponent<LineRenderer> ();

		//set line renderer settings relatively to the world space
		pathLineRenderer.useWorldSpace = false;

		//assign line colors
		pathLineRenderer.SetColors (colorStart,colorEnd);

		//assign line widths
		pathLineRenderer.SetWidth (widthStart, widthEnd);

		posCount = 0;
	}

	void endline(){
		//enable the polygon collider of cloned object
		clone.GetComponent<PolygonCollider2D> ().enabled = true;
		centerOfMassCount = 0;
		centerOfMass = Vector2.zero;
		//if edge collider is chosen
		if (colliderType == ColliderTypeChoices.Edge_Collider) {
			//start ccalculating vertex positions
			for (int i = 0; i < newVerticies.Count-1; i++) {
				//find the width at this point
				float width = Mathf.Lerp (widthStart, widthEnd, (float)i / (float)(newVerticies.Count - 2));

				CalculatesPrevCenterOfMassAndMass (i, width);
			}
			//assign points to collider
			if (newVerticies.Count > 2) {
				pathEdgeCollider.points = newVerticies.ToArray ();
			}
			//assign drawn material
			pathEdgeCollider.sharedMaterial = material;
		} 
		//if polygon collider is chosen
		else {
			// Only the polygon path adds the release point as a final vertex before the outline is
			// built.
			newVerticies.Add(Camera.main.ScreenToWorldPoint(Input.mousePosition)-clone.transform.position);
			//srart createing a new list of vertex points
			for (int i = 0; i < newVerticies.Count-1; i++) {
				//calculates the middle of vertex points and creates a new collider
				if (i < newVerticies.Count - 2) {
					// The segment angle plus a quarter turn (π/2 radians) gives the
					// perpendicular along which the stroke's width is spread. On the last vertex
					// this branch is skipped, so it reuses the previous segment's angle.
					colliderAngle = Mathf.Atan2 (newVerticies [i].y - newVerticies [i + 1].y, newVerticies [i].x - newVerticies [i + 1].x);
					colliderAngle = colliderAngle + Mathf.PI / 2;
				}
				float xOffset = Mathf.Cos (colliderAngle);
				float yOffset = Mathf.Sin (colliderAngle);

				// find the width at this point
				float width = Mathf.Lerp (widthStart, widthEnd, (float)i / (float)(newVerticies.Count - 2));
				//adding an offset wrt the point location
				newVerticies2.Add (new Vector2 (newVerticies [i].x + width / 2 * xOffset, newVerticies [i].y + width / 2 * yOffset));
				// placing the offset recurly to midle of the vertex of line renderer
				newVerticies2.Insert (0, new Vector2 (newVerticies [i].x - width / 2 * xOffset, newVerticies [i].y - width / 2 * yOffset));
				CalculatesPrevCenterOfMassAndMass (i, width);
			}
			//assigne the list to the collider vertices 
			pathPolygonCollider.points = newVerticies2.ToArray ();
			// assign drwned material
			pathPolygonCollider.sharedMaterial = material;
		}

		//check if dynamic mass is on
		if (dynamicMass) {
			//assign a fixed mass to the rigidbody
			pathRigidbody.mass = 10;
		} else {
			pathRigidbody.mass = 10;
		}
		//change the center of mass of action poing of drawn line
		//calculate the average of the recorded mass centers
		centerOfMass /= centerOfMassCount;

		if (newVerticies.Count > 2) {
			if (widthStart != 0 || widthEnd != 0) {
				pathRigidbody.centerOfMass = centerOfMass;
			} 
		} 
		//chck if mass center is on
		if (showMassCenter) {
			//instantiate 'mass center ball' prefab
			massCenterClone = (GameObject)Instantiate (massCenter, this.transform.position, Quaternion.identity);
			massCenterClone.transform.parent = pathRigidbody.transform;
			//placethe mass center ball to calculated center of mass
			massCenterClone.transform.position = centerOfMass;
		}

		//check if drawn line has a fixed position
		pathRigidbody.isKinematic = fixedPosition;

		posCount = 0;
		//if drawn line is not long enough or does not have width
		if (newVerticies.Count <= 2||((widthStart ==0)&&(widthEnd==0))) {
			// Undoes the increment from StartLine. If a dot replaces the stroke, it takes this
			// number and increments it again.
			cloneNumber--;
			//destroy the line
			Destroy (clone);
			//if raycast hits the border collider
			if(hit.collider != null && hit.collider.gameObject.name== "Bg"  )
			{
				//if drawing is not near the button 
				if (Input.mousePosition.x > Camera.main.ViewportToScreenPoint(new Vector3(0.11f,1,0)).x) 
				{
					//instantiate 'visible line renderer' prefab on the mouse position
					GameObject newObject = (GameObject)Instantiate (path1, new Vector3(Camera.main.ScreenToWorldPoint (Input.mousePosition).x, 
						Camera.main.ScreenToWorldPoint (Input.mousePosition).y,0), Quaternion.identity);
					newObject.name = "Drawing" + cloneNumber;
					// Some stages give the replacement dot their own mass.
					if (PlayerPrefs.GetString ("level") == "13") {
						newObject.GetComponent<Rigidbody2D> ().mass = 2;
					}
					if (PlayerPrefs.GetString ("level") == "14") {
						newObject.GetComponent<Rigidbody2D> ().mass = 1;
					}
					if (PlayerPrefs.GetString ("level") == "20") {
						newObject.GetComponent<Rigidbody2D> ().mass = 0.2f;
					}
					cloneNumber++;
				}
			}
		} 
		string coordinates = string.Empty;
		for (int i = 0; i < newVerticies.Count; i++) {

			// Logs every vertex as a line of C# source with z fixed at -6.
			coordinates += "getvertices.Add (new Vector3("+newVerticies[i].x+"f,"+newVerticies[i].y+"f,-6f));\n";
		}
		Debug.Log (coordinates);
	}

	// Update is called once per frame
	void Update () {

			//start dranwing
						if (Input.GetMouseButtonDown (0) && playscene.gamestatus == "1") {
			if (PlayerPrefs.GetString ("level") == "5") {
				Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (0.56f, 1, 0));

				// Positions are in screen pixels, so the 0.3 margin is under one pixel.
				if (Input.mousePosition.x < pos1.x - 0.3f) {
					StartLine ();
					// checkingstart records that the press began inside this stage's allowed area.
					// For the stages listed below, drag adds points and release ends a line only when it is set.
					checkingstart = true;
				}
			} else if (PlayerPrefs.GetString ("level") == "6") {
				Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (.751f, 1, 0));

				if (Input.mousePosition.x < pos1.x - 0.3f) {
					StartLine ();
					checkingstart = true;
				}
			} else if (PlayerPrefs.GetString ("level") == "16") {
				Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (.45f, 1, 0));

				if (Input.mousePosition.x > pos1.x - 0.3f) {
					StartLine ();
					checkingstart = true;
				}
			} else if (PlayerPrefs.GetString ("level") == "20") {
				Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (1f, .4f, 0));

				if (Input.mousePosition.y > pos1.y - 0.3f) {
					StartLine ();
					checkingstart = true;
				}
			} else if (PlayerPrefs.GetString ("level") == "22") {
				Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (1f, .6f, 0));

				if (Input.mousePosition.y > pos1.y - 0.3f) {
					StartLine ();
					checkingstart = true;
				}
			} else if (PlayerPrefs.GetString ("level") == "24") {
				Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (.55f, .6f, 0));

				if (Input.mousePosition.x < pos1.x ) {
					StartLine ();
					checkingstart = true;
				}
			} else {
				// Other stages never set checkingstart and always end the line on release.
				StartLine ();
			}
		}

			//if drawing is started
			if (Input.GetMouseButton (0) && playscene.gamestatus == "1") { 
			// Drags over the left 11% strip add no points.
			if (Input.mousePosition.x > Camera.main.ViewportToScreenPoint (new Vector3 (0.11f, 1, 0)).x) {
				if (PlayerPrefs.GetString ("level") == "5") {
					Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (0.56f, 1, 0));

					if (Input.mousePosition.x < pos1.x - 0.3f) {
						if (checkingstart) {

							DrawVisibleLine ();
						}
					}
				} else if (PlayerPrefs.GetString ("level") == "6") {
					Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (.751f, 1, 0));

					if (Input.mousePosition.x < pos1.x - 0.3f && checkingstart) {
						DrawVisibleLine ();
					}
				} else if (PlayerPrefs.GetString ("level") == "16") {
					Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (.45f, 1, 0));

					if (Input.mousePosition.x > pos1.x - 0.3f && checkingstart) {
						
						DrawVisibleLine ();
					}
				} else if (PlayerPrefs.GetString ("level") == "20") {
					Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (1f, .4f, 0));

					if (Input.mousePosition.y > pos1.y - 0.3f && checkingstart) {
						
						DrawVisibleLine ();
					}
				} else if (PlayerPrefs.GetString ("level") == "22") {
					Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (1f, .6f, 0));

					if (Input.mousePosition.y > pos1.y - 0.3f && checkingstart) {
						DrawVisibleLine ();
					}
				} else if (PlayerPrefs.GetString ("level") == "24") {
					Vector3 pos1 = Camera.main.ViewportToScreenPoint (new Vector3 (.55f, .6f, 0));

					if (Input.mousePosition.x < pos1.x && checkingstart) {
						DrawVisibleLine ();
					}
				} else {
					DrawVisibleLine ();
				}
			}
		}

			//finish drawing
		if (Input.GetMouseButtonUp (0)) { 
			// A "c" value swallows exactly one release and is then cleared.
			if (playscene.popupstate == string.Empty) {
				// The first release outside the left strip starts the game. That release hides the
				// title and does not end a line.
				if (playscene.gamestatus == "0") {
					if (Input.mousePosition.x > Camera.main.ViewportToScreenPoint (new Vector3 (0.11f, 1, 0)).x) {
						maintitle.gameObject.SetActive (false);
						playscene.gamestatus  = "1";
					}

				} else if (playscene.gamestatus == "1") {
					if (PlayerPrefs.GetString ("level") == "5") {
						if (checkingstart) {
							endline ();
							checkingstart = false;
						}
					} else if 
						(PlayerPrefs.GetString ("level") == "6" || PlayerPrefs.GetString ("level") == "16" ||
						PlayerPrefs.GetString ("level") == "20" || PlayerPrefs.GetString ("level") == "22"||
						PlayerPrefs.GetString ("level") == "24" ) {
						if (checkingstart) {
							endline ();
							checkingstart = false;
						}
					} else {
						endline ();
					}
				}
			}
			else if(playscene.popupstate=="c")
			{
				playscene.popupstate = string.Empty;
			}
		}
	}

	void StartLine()
	{
		//instantiate a new 'line render' prefab
		clone = (GameObject)Instantiate (path, Camera.main.ScreenToWorldPoint (Input.mousePosition), Quaternion.identity);
		clone.name = "Drawing" + cloneNumber;
		cloneNumber++;
		//get the 'line renderer'component from clone
		pathLineRenderer = clone.GetComponent<LineRenderer> ();
		//get the 'rigidbody' component from clone
		pathRigidbody = clone.GetComponent<Rigidbody2D> ();
		//set a temporary fixed positon
		pathRigidbody.isKinematic = true;
		//set gravity scale
		pathRigidbody.gravityScale = gravityScale;

		//clone position
		clone.transform.position = Vector3.zero;
		//clone rotation
		clone.transform.rotation = Quaternion.identity;
		//reset center of mass 
		pathRigidbody.centerOfMass = Vector2.zero;

		//assign line colors
		pathLineRenderer.SetColors (colorStart,colorEnd);

		//assign line widths
		pathLineRenderer.SetWidth (widthStart, widthEnd);

		newVerticies.Clear ();
		newVerticies2.Clear ();
		posCount = 0;

		pathLineRenderer.SetVertexCount (1);
		// With the mouse z at 0, ScreenToWorldPoint returns the camera's z, and subtracting the
		// camera position puts the renderer point back at z 0.
		pathLineRenderer.SetPosition (0, Camera.main.ScreenToWorldPoint (Input.mousePosition) - Camera.main.transform.position);
		newVerticies.Add (Camera.main.ScreenToWorldPoint (Input.mousePosition)-clone.transform.position);

		//if edge selide is chosen
		if (colliderType == ColliderTypeChoices.Edge_Collider) {
			//destroy polygon collider component
			Destroy (clone.GetComponent<PolygonCollider2D> ());
			//get edge collider companent
			pathEdgeCollider = clone.GetComponent<EdgeCollider2D> ();

		}
		//if polygon collider  is selected
		else {
			//destroy edge collider
			Destroy (clone.GetComponent<EdgeCollider2D> ());
			//get polygon collider component
			pathPolygonCollider = clone.GetComponent<PolygonCollider2D> ();
		}
		//disable polygon collider component
		clone.GetComponent<PolygonCollider2D> ().enabled = false;
	}

	/// <summary>
	/// Draws the visible line.
	/// </summary>
	//drawing the visible line
	void DrawVisibleLine()
	{
		Vector2 raydirectrion =new Vector2(Camera.main.ScreenToWorldPoint (Input.mousePosition).x,Camera.main.ScreenToWorldPoint (Input.mousePosition).y ) - newVerticies [posCount];
		// The ray runs from the last stored vertex toward the mouse, exactly as far as the mouse
		// is. A nonzero distance means something lies in between, so no point is added.
		hit = Physics2D.Raycast (newVerticies [posCount], raydirectrion,Vector2.Distance (Camera.main.ScreenToWorldPoint (Input.mousePosition), newVerticies [posCount]));
		//when raycast hits an obstacle
		if (hit.distance != 0) {
			
		}
		//change the position of line end as the mouse moves
		else if(hit.collider.gameObject.name== "Bg"  && Vector2.Distance(Camera.main.ScreenToWorldPoint (Input.mousePosition), newVerticies [posCount]) > verticesDistance )
		{
			posCount++;
			pathLineRenderer.SetVertexCount (posCount + 1);
			pathLineRenderer.SetPosition (posCount, Camera.main.ScreenToWorldPoint (Input.mousePosition) - Camera.main.transform.position);
			newVerticies.Add (Camera.main.ScreenToWorldPoint (Input.mousePosition)-clone.transform.position);
		}
	}

	/// <summary>
	/// Calculates the width * massCenterPrecision  mass.
	/// </summary>
	//find the reference poins and calculates center of mass equal the to line lentgh
	void CalculatesPrevCenterOfMassAndMass(int i,float width)
	{

		// Each vertex is added ceil(width*massCenterPrecision) times, so wider parts pull the
		// average harder. For example, 0.3*6 = 1.8 gives 2 copies, and width 0 gives none.
		for (int k = 0; k < width*massCenterPrecision; k++) {
			centerOfMass +=newVerticies [i];
			centerOfMassCount++;
		}

		//check if dynamic mass is on
		//increase the mass
		if (dynamicMass) {
			if (newVerticies.Count > 2) {
				pathRigidbody.mass +=width;
			}
		}
	}
}
