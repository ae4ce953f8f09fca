/*
 * Draws editor gizmos for this object's children: a green sphere at each one and a yellow line
 * back to the previous child's position.
 */
using System;
using UnityEngine;

[Serializable]
public class WayPointManager : MonoBehaviour
{
	public Vector3 lastPos;
	
	// Use this for initialization
	virtual public void Start ()
	{
		
	}
	
	// Update is called once per frame
	virtual public void Update ()
	{
		
	}
	
	virtual public void OnDrawGizmos()
	{
		Transform points = (Transform)gameObject.GetComponentInChildren(typeof(Transform));
		foreach (Transform point in points)
		{
			Gizmos.color = Color.green;
			Gizmos.DrawSphere(point.position, 1);
			
			Gizmos.color = Color.yellow;
			Gizmos.DrawLine(point.position, lastPos);
			
			// Kept between calls, so the first child's line starts where the previous draw ended.
			lastPos = point.position;
		}
	}
}
