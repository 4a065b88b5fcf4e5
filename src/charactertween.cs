/*
 * Scales this object linearly to a fixed size over one second, then ping-pongs back and forth
 * forever.
 */
using UnityEngine;

public class charactertween : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("scale",new Vector3(1.82f,2.2f,0),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
