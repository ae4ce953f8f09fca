/*
 * Turns this object to face a chain of waypoints under spawnPoints in turn. Each frame it looks at
 * the current target and moves on to the next one once it is within 10 units, wrapping back to the
 * first.
 */
using System;
using UnityEngine;

[Serializable]
public class arrowWayPoint : MonoBehaviour
{

	public Transform spawnPoints;
	private UnityScript.Lang.Array waypoint;
	private float mesafe;
	private int sayac;


	// Use this for initialization
	virtual public void Start ()
	{
	
		int sayi = 0;
		waypoint = new UnityScript.Lang.Array();
		foreach (Transform spawnPoint in spawnPoints)
		{
 			
 			waypoint.Add(spawnPoint);
        		
        	sayi = sayi + 1;
        }
        
        
	}
	
	// Update is called once per frame
	virtual public void Update ()
	{
        // The result includes spawnPoints itself at index 0 before its descendants, so the parent
        // is also a target.
        Transform[] waypoint = spawnPoints.GetComponentsInChildren<Transform>();
       mesafe = Vector3.Distance(transform.position, waypoint[sayac].position);
       
         transform.LookAt(waypoint[sayac].position);
        
       // With a parent and 3 children, sayac runs 0, 1, 2, 3, then reaches 4 and wraps to 0 below.
       if (mesafe <= 10)
       sayac = sayac + 1;
       
       // Wrapping after the increment keeps the index valid for the next frame's lookup.
       if (sayac >= waypoint.Length)
       sayac = 0;
	}
}
