/*
 * Moves this object along a loop of waypoints under spawnPoints. Each frame it faces the current
 * target, steps forward, and switches to the next target within 1 unit, wrapping to the first
 * after the last.
 */
using System;
using UnityEngine;

[Serializable]
public class followWayPoint : MonoBehaviour
{

	public Transform spawnPoints;
	private UnityScript.Lang.Array waypoint;
	private float mesafe;
	private int sayac;
	public int hiz = 10;
	public Vector3 hi = Vector3.forward;

	// Use this for initialization
	virtual public void Start ()
	{
	
		int sayi = 0;
		foreach (Transform spawnPoint in spawnPoints)
		{
        	sayi = sayi + 1;
        }
        
        
	}
	
	// Update is called once per frame
	virtual public void Update ()
	{
        // Index 0 is spawnPoints itself, followed by its descendants.
        Transform[] waypoint = spawnPoints.GetComponentsInChildren<Transform>();
       mesafe = Vector3.Distance(transform.position, waypoint[sayac].position);
       
         transform.LookAt(waypoint[sayac].position);
        
        // After LookAt, local forward points at the target, so with the defaults each frame moves
        // 1/10 = 0.1 units toward it.
        transform.Translate(hi / hiz);
        
       if (mesafe <= 1)
       sayac = sayac + 1;
       
       if (sayac >= waypoint.Length)
       sayac = 0;
       
	}
}
