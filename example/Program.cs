// Does the engine's part: builds a level, then runs a frame a line of standard input.
using System;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Makes an empty parent transform at the origin and gives it one child per point, added in the
	/// order given.
	/// </summary>
	public static Transform Route(params Vector3[] points)
	{
		Transform route = new GameObject().transform;
		foreach (Vector3 point in points)
		{
			Transform waypoint = new GameObject().transform;
			waypoint.position = point;
			waypoint.SetParent(route);
		}
		return route;
	}

	public static void Main()
	{
		Transform route = Route(new Vector3(0, 0, 10), new Vector3(10, 0, 10), new Vector3(10, 0, 0));
		WayPointManager manager = route.gameObject.AddComponent<WayPointManager>();
		arrowWP arrowRoute = route.gameObject.AddComponent<arrowWP>();
		followWayPoint car = new GameObject().AddComponent<followWayPoint>();
		arrowWayPoint arrow = new GameObject().AddComponent<arrowWayPoint>();
		car.spawnPoints = arrow.spawnPoints = route;
		car.hiz = 2;
		restart menu = new GameObject().AddComponent<restart>();
		AudioSource music = menu.gameObject.AddComponent<AudioSource>();
		// Nothing runs these for the host, so Awake and each Start are called once by hand before
		// the first frame.
		menu.Awake();
		car.Start();
		arrow.Start();
		menu.Start();
		manager.OnDrawGizmos();
		arrowRoute.OnDrawGizmos();

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			// A line that names a key, such as Escape, holds that key for this frame. Any other
			// line sets it back to None, because TryParse gives the default when it fails. A line
			// of exactly two words, such as "870 110", is a click at that point; float.Parse
			// throws if either word is not a number.
			Enum.TryParse(line, out Input.key);
			Input.click = null;
			if (words.Length == 2)
				Input.click = new Vector3(float.Parse(words[0]), float.Parse(words[1]), 0);
			car.Update();
			// The arrow is moved onto the car before its Update, so it aims from where the car now
			// is.
			arrow.transform.position = car.transform.position;
			arrow.Update();
			menu.Update();
			menu.OnGUI();
			Console.WriteLine("car " + car.transform.position + " arrow " + arrow.transform.forward + " music " + music.isPlaying);
		}
	}
}
