/*
 * Runs a small on-screen menu for a 480x320 layout. A sound toggle stops or plays every
 * AudioSource found at load, and a restart button reloads the current scene. Escape quits the
 * application.
 */
using System;
using UnityEngine;

[Serializable]
public class restart : MonoBehaviour
{
	
	public GUIStyle soundStyle;
	public GUIStyle restartStyle;
	
	public bool ses = true;

	public AudioSource[] allAudioSources;
 
 
	virtual public void Awake () {
		// Collected once, so AudioSources created later are not affected by the toggle.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}
	// Use this for initialization
	virtual public void Start ()
	{
			if(ses)
		{
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();
		}
		
	}
	
	// Update is called once per frame
	virtual public void Update ()
	{
	
	if(Input.GetKey(KeyCode.Escape))
	Application.Quit();
	}

	
	virtual public void OnGUI()
	{
	    // On a 960x640 screen each layout unit becomes 2 pixels, placing the sound button's left
	    // edge at 860.
	    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 480.0f, Screen.height / 320.0f, 1)); 
		
	
	// The button flips ses and stops or replays all of the collected sources to match.
	if (GUI.Button(new Rect(430,50,32,32),"", soundStyle)) 
	{
	if(ses)
	{
	ses = false;
	foreach (AudioSource soundSource in allAudioSources)
	{
		soundSource.Stop();
	}
	}
	
	
	else 
	{
	foreach (AudioSource soundSource in allAudioSources)
	{
		soundSource.Play();
	}
	ses=true;
	}
	}


	// Reloads the scene that is currently loaded, by its name.
	if (GUI.Button(new Rect(380,50,32,32),"", restartStyle)) 
	Application.LoadLevel(Application.loadedLevelName);
	
	}
}
