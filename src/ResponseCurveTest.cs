/*
 * Traces the curve by moving the object each frame: x is elapsed seconds and y is the curve's
 * value at that time.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class ResponseCurveTest : MonoBehaviour
{
	public AnimationCurve curve = AnimationCurve.Linear(0,0,10,10);

	public virtual void Update()
	{
		Vector3 v3 = transform.position;
		v3.x = Time.time;
		transform.position = v3;
		v3 = transform.position;
		v3.y = curve.Evaluate(Time.time);
		transform.position = v3;
	}
}
