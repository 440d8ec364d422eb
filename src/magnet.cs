/*
 * Pulls each positive-tagged body toward every negative-tagged object within 3 units, and each
 * negative body toward positives within magnetdistance. The force is the offset vector times
 * forcefactor times smoothDeltaTime, so it grows with distance up to the cutoff.
 */
using UnityEngine;

public class magnet : MonoBehaviour {
	public float forcefactor=100f;
	public static string magnetdistance="3";
	void Start () {
	}
	void Update () {
		if (gameObject.tag == "positive") {
			GameObject[] negativeobj;
			negativeobj=GameObject.FindGameObjectsWithTag("negative");
			for(int i=0;i<negativeobj.Length;i++){
				float distance = Vector3.Distance (transform.position, negativeobj[i].transform.position);
				if(distance<3f){
					gameObject.GetComponent<Rigidbody2D>().AddForce ((negativeobj[i].transform.position-transform.position) * forcefactor * Time.smoothDeltaTime);
				}
			}
		}
		if (gameObject.tag == "negative") {
			GameObject[] positiveobj;
			positiveobj=GameObject.FindGameObjectsWithTag("positive");
			for(int i=0;i<positiveobj.Length;i++){
				float distance = Vector3.Distance (transform.position, positiveobj[i].transform.position);
				// magnetdistance is parsed every frame. For example, an offset of 2 units with a
				// frame time of 0.016 gives a force of 3.2.
				if(distance<float.Parse(magnetdistance)){
					gameObject.GetComponent<Rigidbody2D>().AddForce ((positiveobj[i].transform.position-transform.position) * forcefactor * Time.smoothDeltaTime);
				}
			}
		}
	}
}
