/*
 * Builds the starting layout of a puzzle level from the string stored under the PlayerPrefs key
 * "level". For the matching value it sets the on-screen instruction text and the timer value, then
 * spawns prefabs and sizes and places them relative to the main camera's view. Each spawn follows
 * the same steps: instantiate at the origin, name the instance, scale it, measure its sprite or
 * collider bounds, then convert a viewport fraction to a world point and shift it by half the
 * measured size so that an edge, not the centre, lands on the chosen screen line. The method
 * shares the clone, tempobj, maintitle and timer fields and the prefab fields with the rest of the
 * class. Order matters in two ways: scale is set before the size is read, and shelves are created
 * and named before the items that look them up with GameObject.Find.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class playscene : MonoBehaviour {

	/// <summary>
	/// Each level is a separate if, not an else-if chain, and the "level" key is read again for
	/// every test, so the method walks all the comparisons on each call. Values are compared as
	/// text, so a stored "01" or " 1" matches no block. When the stored string matches none of the
	/// literals, nothing is spawned and maintitle and timer keep whatever they held before. With
	/// the key unchanged during the call, at most one block runs.
	/// </summary>
	void setlevel()
	{
		// One local reused by every spawn. Each block normally reassigns it from
		// ViewportToWorldPoint before use, so nothing carries over between objects, except in
		// level 24, where the ball keeps the x left by the box placed before it.
		Vector3 position;
		// Level 1 is two balls standing on the bottom edge of the view, at 42% and 71% of its
		// width.
		if (PlayerPrefs.GetString ("level") == "1") {
			maintitle.text="Make the ball hit the each side wall";
			timer=30;
			// The prefab is created at the origin and only moved once its size is known, because
			// the size is read from the live instance. The clone field is overwritten by every
			// spawn, so after setlevel returns it refers to the last object created. Earlier
			// objects stay in the scene; only this reference moves on.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			// Viewport coordinates run from (0,0) at the bottom-left of the camera view to (1,1)
			// at the top-right, so (0.42, 0) is the point 42% across the bottom edge, whatever the
			// screen resolution.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0f));
			// Bounds are the world-space box around the sprite, so their size already includes the
			// instance's scale. With a centred pivot, half the height is the distance from the
			// centre down to the bottom edge.
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			// Raising the centre by half the height puts the bottom of the sprite on the line.
			// Example: if the bottom of the view is at y = -5 and the ball is 1 unit tall, the
			// centre goes to -4.5 and the ball just touches y = -5.
			position.y = position.y + ballheight / 2;
			// A viewport point with z 0 converts to a world point in the camera's own plane, so it
			// carries the camera's depth. Forcing z to 0 puts the object at the same depth as the
			// rest of this method's objects; only the notline sprites use 0.01.
			position.z=0;
			clone.transform.position = position;
			// The second ball follows the same steps. Its height is measured again from the new
			// instance rather than reused, which keeps the placement right if the instances ever
			// differ in size.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.71f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 2 has two glasses on the floor, two shelves high on the left and right, and two
		// balls resting on each shelf. The shelves must exist and be named before the balls,
		// because the balls find them by name.
		if (PlayerPrefs.GetString ("level") == "2") {
			maintitle.text="Place each side balls in each side glass";
			timer=30;
			// A glass sits on the floor at 42% across. Its height comes from the SpriteRenderer,
			// not a collider, so the offset follows the drawn image.
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// Kinematic bodies are not moved by gravity or collisions, so the glass stays where it
			// was placed even when other objects land on it.
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.71f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			// The shelf is created before it is placed, and its scale is set before the width is
			// read. Placement uses whatever size the collider reports after that scale change.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			// Scale (4, 0.33) stretches the box prefab into a wide, thin slab; the z scale of 1 is
			// left alone.
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			// The y of 0.66 is used as the shelf's centre line with no vertical offset; only x is
			// adjusted.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.11f, 0.66f));
			float ballwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			// Adding half the width moves the left edge onto 11% across. Example: if the view
			// spans x from -8 to 8, 0.11 maps to -6.24, and a width of 4 puts the centre at -4.24.
			position.x = position.x + ballwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// The second shelf mirrors the first but is anchored to the right edge of the view.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box2";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 0.66f));
			ballwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x = position.x - ballwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// The balls on each shelf are placed against the shelf they stand on, not against the
			// floor.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.25f, 0.66f));
			// GameObject.Find matches by name alone and returns null when nothing active has that
			// name, in which case the next line throws. The lookup relies on box1 having been
			// created above, and on no other object in the scene carrying the same name.
			tempobj = GameObject.Find("box1");
			// The offset here is half of box1's collider height, not the ball's. Because the
			// ball's viewport y of 0.66 equals the shelf's centre line, the ball's centre lands on
			// the line of the shelf's top face; the ball's own height is not added.
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The second ball on the left shelf is 2% of the view width to the right of the first,
			// so the two start side by side.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.27f, 0.66f));
			tempobj = GameObject.Find("box1");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// Balls 3 and 4 repeat the pattern on box2 at 86% and 88% across, using box2's height
			// for the offset.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball3";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.86f, 0.66f));
			tempobj = GameObject.Find("box2");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball4";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.88f, 0.66f));
			tempobj = GameObject.Find("box2");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 3 is a single chichavo object scaled up on the floor, left free to fall and tip.
		if (PlayerPrefs.GetString ("level") == "3") {
			maintitle.text="Tilt the shape to right side";
			timer=30;
			clone = Instantiate(chichavo, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "chichavo1";
			// The scale is set before the bounds are read at the next step, so the doubled height
			// is what the offset uses. Example: a 1-unit sprite becomes 2 units tall and its
			// centre goes 1 unit above the bottom edge.
			clone.transform.localScale = new Vector3(2f, 2f, 1f); 
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			float boxheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// Setting isKinematic to false makes the body dynamic, so gravity and collisions act
			// on it whatever the prefab's own setting is.
			clone.GetComponent<Rigidbody2D>().isKinematic =false;
		}
		// Level 4 spawns four balls on the floor in a tight row, 2% of the view width apart.
		if (PlayerPrefs.GetString ("level") == "4") {
			maintitle.text="Make a space between each balls";
			timer=30;
			// The spawn order is not left to right: ball1 is at 0.56, ball2 at 0.54, ball3 at 0.52
			// and ball4 at 0.58. The names, not the order, give each ball its identity.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// Each ball's height is measured again from its own instance before placement, as for
			// the first.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.54f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball3";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.52f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball4";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.58f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 5 has a notline sprite in the top-right corner of the view and a fixed glass on
		// the floor near the right side.
		if (PlayerPrefs.GetString ("level") == "5") {
			maintitle.text="Place any objects inside the right side glass";
			timer=30;
			clone = Instantiate(notline, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "notline";
			// The sprite's size is read after ResizeNarrow, so the placement follows whatever size that
			// call leaves.
			ResizeNarrow(clone);
			// The notline sprite is anchored at the top-right corner, (1, 1) in viewport terms,
			// and then pulled left and down by half its size.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 1f));
			float objwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			position.x = position.x - objwidth/2;
			float objheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y	=	position.y - objheight / 2;
			// A z of 0.01 instead of 0 separates this sprite in depth from the other spawned
			// objects, all of which sit at z 0.
			position.z	=	0.01f;
			clone.transform.position = position;
			// The glass is placed on the floor at 80% across and made kinematic after it is
			// positioned, so physics does not move it.
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.8f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
		}
		// Level 6 has a tall notline strip in the top-right corner, a small fixed glass in the
		// bottom-right corner and a large fixed glass on the left.
		if (PlayerPrefs.GetString ("level") == "6") {
			maintitle.text="Draw object in left side that should place inside the right side glass";
			timer=30;
			clone = Instantiate(notline, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "notline";
			// The y scale is the camera's orthographicSize, which is half the view height in world
			// units, so the strip's height follows the camera zoom. Example: with orthographicSize
			// 5 the sprite is drawn 5 times its unscaled height, and x is fixed at 2 times.
			clone.transform.localScale = new Vector3(2f, Camera.main.orthographicSize, 1f);
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 1f));
			float objwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			position.x = position.x - objwidth/2;
			float objheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y	=	position.y - objheight / 2;
			position.z	=	0.01f;
			clone.transform.position = position;
			// Scale (1, 0.5) halves the glass's height before the bounds are read, so both offsets
			// below use the flattened size.
			clone = Instantiate(simpleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "simpleglass1";
			// The glass is anchored at viewport (1, 0), the bottom-right corner, and moved left by
			// half its width and up by half its height so that its corner meets the view's corner.
			clone.transform.localScale = new Vector3(1f,0.5f,1f);
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 0f));
			float ballwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			position.x = position.x - ballwidth / 2;
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			// The second glass is larger, at (2.3, 1.5), with its left edge at 13% across and its
			// bottom on the floor; like the first, it is kinematic.
			clone = Instantiate(simpleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "simpleglass2";
			clone.transform.localScale = new Vector3(2.3f,1.5f,1f);
			// Here the x offset is added rather than subtracted, because the anchor line is the
			// glass's left edge, not its right.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.13f, 0f));
			ballwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			position.x = position.x + ballwidth / 2;
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
		}
		// Levels 7 and 23 share the same title and differ only in x: one unscaled box on the
		// floor.
		if(PlayerPrefs.GetString("level") == "7"){
			maintitle.text="Lift the black box from the ground";
			timer=30;
			// The box is not rescaled and its Rigidbody2D is not touched, so its physics mode is
			// whatever the box prefab has.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			// The height comes from the BoxCollider2D, not a SpriteRenderer, so the bottom of the
			// collider, rather than the image, rests on the floor.
			float boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 8 has a glass on the floor and a ball placed above it at the same x.
		if (PlayerPrefs.GetString ("level") == "8") {
			maintitle.text="Take out green ball outside the glass";
			// This is the only level here that gives timer 60; all the others use 30.
			timer=60;
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.46f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The glass is left dynamic here, unlike most glasses in this method, so gravity and
			// collisions can move or tip it.
			clone.GetComponent<Rigidbody2D> ().isKinematic = false;
			// The ball uses the same x as the glass, 0.46, and its bottom is set 10% of the view
			// height above the floor, so it starts above the glass's base.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			// Only the ball's own height is used for the offset; nothing here checks the glass's
			// size, so whether the ball starts inside the glass depends on the two prefabs' sizes.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.46f, 0.1f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 9 is a half-size upside-down glass on the floor, built from the triangleglass1
		// prefab field, which is a different prefab from triangleglass.
		if(PlayerPrefs.GetString("level") == "9"){
			maintitle.text="Lift the glass from the ground";
			timer=30;
			clone = Instantiate(triangleglass1, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			// The scale is halved before measuring, so the offset uses the reduced height.
			clone.transform.localScale = new Vector3(0.5f, 0.5f, 1f); 
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			float boxheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The half turn is applied after positioning. Rotating 180° about z leaves the width
			// and height of the bounds unchanged, so with a centred pivot the earlier offset still
			// keeps the bottom on the floor.
			clone.transform.rotation = Quaternion.Euler(0, 0, 180);
		}
		// Level 10 has a fixed shelf in mid-screen with a positive and a negative magnet on top of
		// it, one at each end.
		if(PlayerPrefs.GetString("level") == "10"){
			maintitle.text="Join the magnet ball with each other";
			timer=30;
			// The shelf keeps the 4 × 0.33 slab scale and is centred exactly at (0.56, 0.5) with
			// no offset.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.5f));
			position.z=0;
			clone.transform.position = position;
			// magnet.magnetdistance is set to the string "2" before either magnet is spawned, so
			// the value is already in place when the magnet objects come into being.
			magnet.magnetdistance = "2";
			// The magnet's position is worked out from the viewport point where the shelf was
			// centred, not read back from the shelf's transform, so both must use the same (0.56,
			// 0.5) for the magnet to line up.
			clone = Instantiate(magnetpositive, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "magnetpositive1";
			// GameObject.Find is used to reach the shelf by name, although it was created just
			// above; the lookup relies on box1 being the only object with that name.
			tempobj = GameObject.Find("box1");
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.5f));
			// Half the magnet's height plus half the shelf's height puts the magnet's bottom on
			// the shelf's top face. Example: a 1-unit magnet on a 0.33-unit shelf goes 0.665 above
			// the shelf's centre.
			float posobjheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;
			float boxheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + posobjheight + (boxheight/2);
			float posobjwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x / 2;
			float boxwidth = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			// This aligns the magnet's left edge with the shelf's left end. Example: a shelf 4
			// wide and a magnet 1 wide give x = centre + 0.5 − 2 = centre − 1.5, so the magnet
			// spans from centre − 2 to centre − 1.
			position.x =  position.x + (posobjwidth - boxwidth/2);
			position.z=0;
			clone.transform.position = position;
			// The negative magnet uses the same height steps as the positive one, at the opposite
			// end of the shelf.
			clone = Instantiate(magnetnegative, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "magnetnegative1";
			tempobj = GameObject.Find("box1");
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.5f));
			posobjheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;
			boxheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + posobjheight + (boxheight/2);
			posobjwidth = -clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x / 2;
			boxwidth = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x =  position.x + (posobjwidth + boxwidth/2);
			position.z=0;
			clone.transform.position = position;
		}

		// Level 11 places the two magnets along a scene object named bottomwall instead of a
		// spawned shelf.
		if(PlayerPrefs.GetString("level") == "11"){
			maintitle.text="Join the magnet ball with each other and both should be touch to the left side wall";
			timer=30;
			// The same magnetdistance value as in level 10 is set before the magnets are spawned.
			magnet.magnetdistance = "2";
			clone = Instantiate(magnetpositive, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "magnetpositive1";
			// This needs an active object named bottomwall that this method does not create;
			// GameObject.Find returns null without one, and reading its collider on the next line
			// then throws.
			tempobj = GameObject.Find("bottomwall");
			// Unlike level 10, each magnet uses its own anchor, 62% across here and 50% for the
			// negative one, and y starts at the bottom edge of the view instead of a shelf centre.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.62f, 0f));
			float posobjheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;
			float boxheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + posobjheight + (boxheight/2);
			float posobjwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x / 2;
			float boxwidth = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			// The x shift is half the magnet's width minus half the wall's width. A wall wider
			// than the view shifts the magnet a long way left. Example: a wall 20 wide and a
			// magnet 1 wide move it 9.5 units left of the 62% point.
			position.x =  position.x + (posobjwidth - boxwidth/2);
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(magnetnegative, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "magnetnegative1";
			tempobj = GameObject.Find("bottomwall");
			// The negative magnet is anchored at 50% across and shifted by half the wall's width
			// minus half its own width, moving it right by the mirror of the positive magnet's
			// shift.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 0f));
			posobjheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;
			boxheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + posobjheight + (boxheight/2);
			posobjwidth = -clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x / 2;
			boxwidth = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x =  position.x + (posobjwidth + boxwidth/2);
			position.z=0;
			clone.transform.position = position;
		}
		// Level 12 has two dynamic glasses on the floor close together, the left one upside down.
		if (PlayerPrefs.GetString ("level") == "12") {
			maintitle.text="Make more distance between two glass";
			timer=30;
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			// The first glass is at 41% across; its height is measured before the half turn, which
			// leaves the size of the bounds unchanged.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.41f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// Only the first glass is turned upside down; the second at 63.6% stays upright, and
			// both are left dynamic so the player can push them apart.
			clone.transform.rotation = Quaternion.Euler(0, 0, 180);
			clone.GetComponent<Rigidbody2D> ().isKinematic = false;
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass2";
			// The anchor 0.636 is finer than most anchors here; with the first glass at 0.41, the
			// two centres start 22.6% of the view width apart.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.636f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = false;
		}
		// Level 13 reuses the level 2 shelf layout, lower at 56% height, with three balls on the
		// floor and six red balls on the shelves.
		if(PlayerPrefs.GetString("level") == "13"){
			maintitle.text="each side red balls place betweeen each side green balls";
			timer=30;
			// The shelves are built exactly as in level 2: the left one's left edge at 11% across,
			// the right one flush with the right edge, both kinematic.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.11f, 0.56f));
			float ballwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x = position.x + ballwidth / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box2";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 0.56f));
			ballwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x = position.x - ballwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// The three floor balls at 32%, 56% and 81% across keep the prefab's colour; only the
			// shelf balls are recoloured.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.32f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball3";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.81f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// Red balls 1 to 3 sit on box1 at 25%, 27% and 29% across and red balls 4 to 6 on box2
			// at 84%, 86% and 88%, each offset by its shelf's half height as in level 2.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "redball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.25f, 0.56f));
			tempobj = GameObject.Find("box1");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The colour is set on the SpriteRenderer after placement and changes only how the
			// ball is drawn; its physics are the same as the floor balls'.
			clone.GetComponent<SpriteRenderer> ().color=Color.red;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "redball2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.27f, 0.56f));
			tempobj = GameObject.Find("box1");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color=Color.red;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "redball3";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.29f, 0.56f));
			tempobj = GameObject.Find("box1");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color=Color.red;
			// The lookup switches from box1 to box2 here, so the remaining red balls take their
			// height offset from the right shelf.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "redball4";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.84f, 0.56f));
			tempobj = GameObject.Find("box2");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color=Color.red;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "redball5";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.86f, 0.56f));
			tempobj = GameObject.Find("box2");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color=Color.red;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "redball6";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.88f, 0.56f));
			tempobj = GameObject.Find("box2");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color=Color.red;
		}
		// Level 14 puts the two magnets side by side on the floor, touching at 56% across.
		if (PlayerPrefs.GetString ("level") == "14") {
			maintitle.text="Make a distance between two magnet";
			timer=30;
			magnet.magnetdistance = "2";
			// magnetdistance is set before the spawns, and there is no shelf or wall lookup here;
			// both magnets stand directly on the bottom edge of the view.
			clone = Instantiate(magnetpositive, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "magnetpositive1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			float posobjheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;;
			// Only the magnet's own half height is added, so its bottom sits on the bottom edge of
			// the view.
			position.y =  position.y + posobjheight;
			float posobjwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x / 2;
			// Subtracting half the width puts the positive magnet's right edge exactly on the 56%
			// line.
			position.x =  position.x - posobjwidth;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(magnetnegative, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "magnetnegative1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			posobjheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;;
			position.y =  position.y + posobjheight;
			posobjwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x / 2;
			// With both edges on the 0.56 line the two magnets start in contact. Example: with
			// that line at x = 1 and magnets 1 wide, their centres are at 0.5 and 1.5.
			position.x =  position.x + posobjwidth;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 15 is a cross on the floor with a ball placed above it on the same vertical line.
		if (PlayerPrefs.GetString ("level") == "15") {
			maintitle.text="Get the green ball off the stand";
			timer=30;
			// The cross's Rigidbody2D, if it has one, is not touched, so it keeps the prefab's
			// physics mode.
			clone = Instantiate(cross, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "cross";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			float crossheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + crossheight/2;
			position.z = 0f;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			// The ball's bottom is set at 30% of the view height above the floor at the cross's x.
			// Whether it lands on the cross depends on the cross prefab's height.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.3f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 16 is a single notline strip in the top-left corner of the view.
		if (PlayerPrefs.GetString ("level") == "16") {
			maintitle.text="Make an object that touch to left side wall";
			timer=30;
			clone = Instantiate(notline, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "notline";
			// As in level 6, the height scale comes from orthographicSize, but the width scale
			// here is 4 rather than 2.
			clone.transform.localScale = new Vector3(4f, Camera.main.orthographicSize, 1f);
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0f, 1f));
			float objwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			position.x = position.x + objwidth/2;
			float objheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y	=	position.y - objheight / 2;
			position.z	=	0.01f;
			clone.transform.position = position;
		}
		// Level 17 is a stepped pyramid of six fixed slabs centred at 55.5% across, a thin post on
		// top and a ball high above it.
		if(PlayerPrefs.GetString("level") == "17"){
			maintitle.text="Get the green ball off from the pyramid";
			timer=30;
			// The slabs narrow upward: widths 11, 9.5, 8, 6.5, 5 and 3.5, each 1.5 less than the
			// one below. Their bottoms are at 10%, 20%, 30%, 40%, 50% and 60% of the view height.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box3";
			// The 11-wide bottom slab may be wider than the view on narrow screens; nothing here
			// checks or clamps that.
			clone.transform.localScale = new Vector3(11f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			// Each slab's collider half height is added, so its bottom face, not its centre, sits
			// on the row line.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.1f));
			float boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box4";
			clone.transform.localScale = new Vector3(9.5f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.2f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box5";
			clone.transform.localScale = new Vector3(8f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.3f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box6";
			clone.transform.localScale = new Vector3(6.5f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.4f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box7";
			clone.transform.localScale = new Vector3(5f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.5f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box8";
			clone.transform.localScale = new Vector3(3.5f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.6f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// box9 is a vertical post, scale (0.33, 1), whose bottom is on the same 60% line as
			// box8. It stands on the top of the pyramid rather than beside it.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box9";
			// Swapping the x and y scales relative to the slabs turns the same box prefab from a
			// horizontal slab into an upright post.
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.6f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The ball's bottom starts at 88% of the view height above the post, so it falls onto
			// it once physics runs.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.555f, 0.88f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 18 builds a stack of dynamic thin boxes, columns 7% of the view width apart from
		// 21% to 91%, with two balls near the top.
		if (PlayerPrefs.GetString ("level") == "18") {
			maintitle.text="Get the green balls touch to the floor";
			timer=30;
			// Every box in this level is set non-kinematic, so after spawning they settle under
			// physics; the code fixes only their starting spots, not where they come to rest.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			// The "v" names are upright pieces, scale (0.33, 1), and the "h" names are flat
			// pieces, scale (1, 0.33). Names run in spawn order and are unique within the level.
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			// The first row of uprights, box1v to box11v, has its bottoms on the floor at 21%,
			// 28%, 35%, 42%, 49%, 56%, 63%, 70%, 77%, 84% and 91% across: 11 columns.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.21f, 0f));
			float boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box2v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.28f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box3v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.35f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box4v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box5v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box6v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box7v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box8v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box9v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.77f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box10v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.84f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box11v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.91f, 0f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box12v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			// The second row, box12v to box22v, repeats the same 11 columns with bottoms at 13% of
			// the view height.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.21f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box13v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.28f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box14v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.35f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box15v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box16v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box17v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box18v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box19v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box20v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.77f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box21v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.84f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box22v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.91f, 0.13f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box23v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			// The third row, box23v to box29v, narrows to the 7 columns from 35% to 77%, with
			// bottoms at 23% height.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.35f, 0.23f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box24v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0.23f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box25v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0.23f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box26v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.23f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box27v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0.23f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box28v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0.23f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box29v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.77f, 0.23f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box30v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			// The fourth row, box30v to box34v, is 5 columns from 42% to 70% at 36% height.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0.36f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box31v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0.36f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box32v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.36f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box33v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0.36f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box34v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0.36f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box35v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			// The fifth row, box35v to box37v, is 3 columns at 49%, 56% and 63%, with bottoms at
			// 47% height.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0.47f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box36v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.47f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box37v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0.47f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box38v";
			clone.transform.localScale = new Vector3(0.33f,1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			// A single upright, box38v, at 56% across with its bottom at 58% height, tops the
			// stack.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.58f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The flat pieces start here: box1h to box11h lie across the same 11 columns with
			// bottoms at 10% height, between the first and second rows of uprights.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1h";
			// The flat scale is the upright scale with x and y swapped, so the collider height
			// read below is the thin 0.33 side.
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			// Because they are spawned after the uprights, these flat pieces can overlap uprights
			// already placed; the physics engine, not this code, separates anything that overlaps.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.21f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box2h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.28f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box3h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.35f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box4h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box5h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box6h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box7h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box8h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box9h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.77f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box10h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.84f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box11h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.91f, 0.1f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// box12h to box18h form a second flat layer across the 7 columns from 35% to 77%, with
			// bottoms at 33% height.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box12h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.35f, 0.33f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box13h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0.33f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box14h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0.33f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box15h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.33f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box16h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0.33f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box17h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0.33f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box18h";
			clone.transform.localScale = new Vector3(1f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = false;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.77f, 0.33f));
			boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// Two balls start at 49% and 63% across with their bottoms at 55% height, above the
			// upper rows of the stack.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.49f, 0.55f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.63f, 0.55f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		} 
		// Level 19 builds a fixed path of two shelves and two walls, with a ball starting at the
		// top left.
		if (PlayerPrefs.GetString ("level") == "19") {
			maintitle.text="Get the green ball touch to the right wall";
			timer=30;
			// box1 is a 4-wide shelf whose left edge is at 12.5% across, centred at 56% height.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.125f, 0.56f));
			float boxwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x =  position.x + boxwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// box2 is a 10-wide shelf flush with the right edge of the view at 26% height. It is
			// the only shelf here anchored to the right.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box2";
			// On narrow screens a 10-unit shelf anchored to the right edge can reach past the left
			// edge; nothing clamps it.
			clone.transform.localScale = new Vector3(10f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 0.26f));
			boxwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x =  position.x - boxwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// box3 is an upright wall, scale (0.33, 4.5), with its left edge at 11% across and its
			// centre at 78% height. Only x is offset; the y anchor is the wall's centre.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box3";
			clone.transform.localScale = new Vector3(0.33f,4.5f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.11f, 0.78f));
			boxwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x =  position.x + boxwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// box4 is a taller upright wall, 8.1 high, flush with the right edge and centred at
			// 68% height.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box4";
			clone.transform.localScale = new Vector3(0.33f,8.1f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 0.68f));
			boxwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x =  position.x - boxwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// The ball's bottom starts at (15%, 75%), just right of box3 and above box1.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.15f, 0.75f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 20 is a half circle in mid-air and a wide notline base along the bottom of the
		// view.
		if (PlayerPrefs.GetString ("level") == "20") {
			maintitle.text="Balance the platform equally";
			timer=30;
			// The half circle is scaled 1.5 on all three axes and centred at (56.5%, 50%) with no
			// size offset. Its Rigidbody2D, if any, keeps the prefab's settings.
			clone = Instantiate(halfcircle, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			clone.name = "halfcircle";
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0.5f));
			position.z=0;
			clone.transform.position = position;
			// The notline base, scale (9, 2), is centred horizontally at 50% with its bottom on
			// the bottom edge of the view.
			clone = Instantiate(notline, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "notline";
			// The size is taken from the SpriteRenderer after scaling, and half of it is already
			// divided out at the next line.
			clone.transform.localScale = new Vector3(9, 2f, 1f); 
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 0f));
			float objheight1 = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;
			position.y =  position.y + objheight1;
			position.z=0.01f;
			clone.transform.position = position;
		}
		// Level 21 places one dolak object at (56%, 60%) by its centre, with unit scale and no
		// physics change.
		if (PlayerPrefs.GetString ("level") == "21") {
			maintitle.text="Make two objects that should touch the I";
			timer=30;
			// No bounds are read, so the object's size plays no part in where it appears.
			clone = Instantiate(dolak, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "dolak1";
			clone.transform.localScale = new Vector3(1, 1f, 1f); 
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.56f, 0.6f));
			position.z=0;
			clone.transform.position = position;
		}
		// Level 22 sets up a fixed half circle, four fixed black balls, a small fixed glass and a
		// notline base.
		if (PlayerPrefs.GetString ("level") == "22") {
			maintitle.text="Make the object and move to inside the glass";
			timer=30;
			// This uses the halfcircle2 prefab field, a different one from level 20's halfcircle,
			// scaled 1.5 and centred at (56.5%, 63%).
			clone = Instantiate(halfcircle2, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			clone.name = "halfcircle1";
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0.63f));
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			// Each ball is scaled 1.5 and centred on its viewport point with no size offset. The
			// pairs sit left and right of the half circle: 26% and 85% at half height, then 36%
			// and 75% at 40% height.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			clone.name = "ball1";
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.26f, 0.5f));
			position.z=0;
			clone.transform.position = position;
			// The balls are drawn black and made kinematic, so they stay fixed in place unlike the
			// dynamic balls of other levels.
			clone.GetComponent<SpriteRenderer> ().color = Color.black;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			clone.name = "ball2";
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.85f, 0.5f));
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color = Color.black;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			clone.name = "ball3";
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.36f, 0.4f));
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color = Color.black;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			clone.name = "ball4";
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.75f, 0.4f));
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<SpriteRenderer> ().color = Color.black;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			// The glass is halved in size before measuring and placed on the floor under the half
			// circle at the same x, 56.5%.
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0f));
			float objheight1 = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y =  position.y + objheight1 / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			clone = Instantiate(notline, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "notline1";
			clone.transform.localScale = new Vector3(9, 3f, 1f); 
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 0f));
			objheight1 = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y / 2;
			position.y =  position.y + objheight1;
			position.z=0.01f;
			clone.transform.position = position;
		}
		// Level 23 repeats level 7 with the box at 56.5% across instead of 56%.
		if(PlayerPrefs.GetString("level") == "23"){
			maintitle.text="Lift the black box from the ground";
			timer=30;
			// The box is neither scaled nor given a physics mode, so both come from the prefab as
			// in level 7.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0f));
			float boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 24 has a glass in the bottom-right corner, a thin wall one glass width to its
		// left, a ball dropped above the wall, and a notline sprite in the top-right corner.
		if (PlayerPrefs.GetString ("level") == "24") {
			maintitle.text="Move the green ball inside the right side glass";
			timer=30;
			// The glass is placed as in level 6's right glass, but unscaled and without the
			// kinematic change.
			clone = Instantiate(simpleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "simpleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			float ballwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			position.x = position.x - ballwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// pos1 holds the glass's centre x, and the next line moves position one full glass
			// width further left. Example: with the right edge at x = 8 and a glass 2 wide, the
			// glass centre is 7 and the wall will be centred at 5, one unit left of the glass's
			// left edge at 6.
			float pos1 = position.x;
			// This width is read from clone while it still refers to the glass, so the step must
			// stay before the next Instantiate.
			position.x = pos1 - clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			// The wall, scale (0.2, 4), keeps the x computed above; only its y is rebuilt, from
			// the bottom edge plus half the collider height.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			clone.transform.localScale = new Vector3(0.2f,4f,1);
			// pos1 is reused to hold the world y of the bottom of the view, which replaces the
			// glass's height offset still left in position.
			pos1 = Camera.main.ViewportToWorldPoint (new Vector3 (0f, 0f)).y;
			position.y = pos1;
			float boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			// The ball is created without reading its size; it takes the wall's x and only its y
			// is changed.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			// Only y is replaced, with the vertical middle of the view, so the ball's centre
			// starts straight above the wall at half height.
			position.y = Camera.main.ViewportToWorldPoint (new Vector3 (0f, 0.5f)).y;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(notline, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "notline";
			// The size is read after ResizeNarrow, so the placement follows whatever size that call
			// leaves.
			ResizeNarrow(clone);
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 1f));
			float objwidth = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.x;
			position.x = position.x - objwidth/2;
			float objheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y	=	position.y - objheight / 2;
			position.z	=	0.01f;
			clone.transform.position = position;
		}
		// Level 25 turns a glass upside down over a ball on the floor at 56.5% across.
		if (PlayerPrefs.GetString ("level") == "25") {
			maintitle.text="Move the green ball and touch the right or left side wall";
			timer=30;
			// The glass's height is measured upright; the half turn that follows keeps the same
			// bounds size, so its top-turned-bottom stays on the floor.
			clone = Instantiate(simpleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "simpleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The glass is left dynamic, so it can be knocked or lifted off the ball by physics.
			clone.transform.rotation = Quaternion.Euler(0, 0, 180);
			clone.GetComponent<Rigidbody2D> ().isKinematic = false;
			// The ball uses the same x and floor line as the glass, so it starts inside the
			// glass's outline, both bottoms on the floor.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 27 is a fixed mid-height shelf at 56.5% across with a box, a small triangle and a
		// ball placed around it.
		if (PlayerPrefs.GetString ("level") == "27") {
			maintitle.text="dsfjhudshgfuy ugsgdvafuh sadiuf dsagufgvudsy agfudsag  fuyhg dfsuuhyg";
			timer=30;
			// The shelf uses the 4 × 0.33 slab scale and is kinematic; its bottom, not its centre,
			// is on the 50% line.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0.5f));
			float boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// This second box is named just "box", is unscaled and is centred at (47%, 58%) with
			// no offset and no physics change.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.47f, 0.58f));
			position.z=0;
			clone.transform.position = position;
			// The triangle is halved in size before measuring and its bottom sits on the 53% line
			// at 57% across.
			clone = Instantiate(triangle, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangle";
			clone.transform.localScale = new Vector3(0.5f,0.5f,1);
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.57f, 0.53f));
			float triheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + triheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The ball's bottom is on the same 53% line as the triangle, further right at 68%.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.68f, 0.53f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 28 has a glass on the floor at 72.7% across and a fixed chichavo on the floor at
		// 46.5%.
		if (PlayerPrefs.GetString ("level") == "28") {
			maintitle.text="dsfjhudshgfuy ugsgdvafuh sadiuf dsagufgvudsy agfudsag  fuyhg dfsuuhyg";
			timer=30;
			// The glass's physics mode is not changed here, so it keeps the prefab's setting.
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.727f, 0f));
			float objheight1 = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y =  position.y + objheight1 / 2;
			position.z=0;
			clone.transform.position = position;
			// chichavo is unscaled here, unlike level 3. Its height is halved at the next line
			// before being added, which gives the same result as the halving inside the addition
			// elsewhere.
			clone = Instantiate(chichavo, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "chichavo";
			position=Camera.main.ViewportToWorldPoint (new Vector3 (0.465f, 0f));
			objheight1 = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y/2;
			position.y =  position.y + objheight1;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
		}
		// Level 29 stacks a fixed shelf above a glass on the floor, with a ball on the shelf, all
		// at 56.5% across.
		if (PlayerPrefs.GetString ("level") == "29") {
			maintitle.text="dsfjhudshgfuy ugsgdvafuh sadiuf dsagufgvudsy agfudsag  fuyhg dfsuuhyg";
			timer=30;
			// The shelf's bottom is on the 66% line and it is kinematic, so it holds the ball
			// above the glass.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0.66f));
			float boxheight = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y =  position.y + boxheight / 2;
			position.z=0;
			clone.transform.position = position;
			// The glass is on the floor directly under the shelf, and its physics mode is left as
			// the prefab's.
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0f));
			float objheight1 = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y =  position.y + objheight1 / 2;
			position.z=0;
			clone.transform.position = position;
			// The ball's bottom is at 68% height, 2% above the shelf's bottom line, so the shelf's
			// own thickness decides whether the ball starts resting on it or slightly inside it.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0.68f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 30 repeats the level 2 layout with the shelves higher: box1's left edge at 13%
		// across and centred at 76% height, box2 flush right at 78%.
		if (PlayerPrefs.GetString ("level") == "30") {
			maintitle.text="dsfjhudshgfuy ugsgdvafuh sadiuf dsagufgvudsy agfudsag  fuyhg dfsuuhyg";
			timer=30;
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.42f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.71f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			// The shelves are kinematic slabs as in level 2; only their anchor points differ.
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box1";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			// box1's centre line is at 0.76, while the balls on it below use 0.78, so the balls
			// start 2% of the view height higher relative to this shelf than in level 2.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.13f, 0.76f));
			float ballwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x = position.x + ballwidth / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(box, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "box2";
			clone.transform.localScale = new Vector3(4f,0.33f,1);
			clone.GetComponent<Rigidbody2D>().isKinematic = true;
			position = Camera.main.ViewportToWorldPoint (new Vector3 (1f, 0.78f));
			ballwidth = clone.gameObject.GetComponent<BoxCollider2D> ().bounds.size.x;
			position.x = position.x - ballwidth / 2;
			position.z=0;
			clone.transform.position = position;
			// The balls take their offset from the half height of their shelf's collider, as in
			// level 2, and are found by name in the same way.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.25f, 0.78f));
			tempobj = GameObject.Find("box1");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball2";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.27f, 0.78f));
			tempobj = GameObject.Find("box1");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball3";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.86f, 0.78f));
			tempobj = GameObject.Find("box2");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball4";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.88f, 0.78f));
			tempobj = GameObject.Find("box2");
			ballheight = tempobj.gameObject.GetComponent<BoxCollider2D> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 31 puts a fixed glass and a ball at the same floor spot at 56.5% across.
		if (PlayerPrefs.GetString ("level") == "31") {
			maintitle.text="dsfjhudshgfuy ugsgdvafuh sadiuf dsagufgvudsy agfudsag  fuyhg dfsuuhyg";
			timer=30;
			// The glass is kinematic, so it does not move when the ball overlaps it.
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0f));
			float objheight1 = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y =  position.y + objheight1 / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			// Both objects use the bottom edge of the view plus their own half heights, so they
			// share a bottom line and the ball starts inside the glass's outline.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.565f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 33 puts a fixed circle and a ball at the same floor spot at 70% across.
		if (PlayerPrefs.GetString ("level") == "33") {
			maintitle.text="dsfjhudshgfuy ugsgdvafuh sadiuf dsagufgvudsy agfudsag  fuyhg dfsuuhyg";
			timer=30;
			// The circle is kinematic, so any overlap with the ball is resolved by moving the
			// ball, not the circle.
			clone = Instantiate(circle, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "circle";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			// The ball is placed exactly as the circle was, on the same x and floor line, using
			// its own height.
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.7f, 0f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
		// Level 35 has a fixed glass on the floor at 82% across and a ball starting high on the
		// left.
		if (PlayerPrefs.GetString ("level") == "35") {
			maintitle.text="dsfjhudshgfuy ugsgdvafuh sadiuf dsagufgvudsy agfudsag  fuyhg dfsuuhyg";
			timer=30;
			// The glass is kinematic, so it stays put as the target.
			clone = Instantiate(triangleglass, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "triangleglass1";
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.82f, 0f));
			float ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
			clone.GetComponent<Rigidbody2D> ().isKinematic = true;
			clone = Instantiate(ball, Vector3.zero, Quaternion.identity) as GameObject;
			clone.name = "ball1";
			// The ball's bottom starts at (12%, 80%), far from the glass, with nothing placed
			// between them.
			position = Camera.main.ViewportToWorldPoint (new Vector3 (0.12f, 0.8f));
			ballheight = clone.gameObject.GetComponent<SpriteRenderer> ().bounds.size.y;
			position.y = position.y + ballheight / 2;
			position.z=0;
			clone.transform.position = position;
		}
	}
}
