using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: they share the stand-in's state.
public class JobTests
{
	static string Output(Action action)
	{
		StringWriter writer = new StringWriter();
		Console.SetOut(writer);
		action();
		return writer.ToString();
	}

	[Fact]
	public void RouteGizmosLinkEachWaypointToTheOneBefore()
	{
		GameObject route = Program.Route(new Vector3(0, 0, 1), new Vector3(1, 0, 1)).gameObject;
		string draw = "green sphere (0.0, 0.0, 1.0) 1\nyellow line (0.0, 0.0, 1.0) {0}\ngreen sphere (1.0, 0.0, 1.0) 1\nyellow line (1.0, 0.0, 1.0) (0.0, 0.0, 1.0)\n";
		// Each waypoint draws a green sphere of radius 1 and a yellow line to the waypoint before
		// it. The first waypoint's line goes to the origin on the first draw and to the last
		// waypoint, (1, 0, 1), on the second, so each component keeps state between calls.
		draw = string.Format(draw, "(0.0, 0.0, 0.0)") + string.Format(draw, "(1.0, 0.0, 1.0)");
		foreach (Action gizmos in new Action[] { route.AddComponent<WayPointManager>().OnDrawGizmos, route.AddComponent<arrowWP>().OnDrawGizmos })
			Assert.Equal(draw, Output(gizmos + gizmos));
	}

	[Fact]
	public void CarStepsTowardEachWaypointFromTheRouteObjectAndWraps()
	{
		followWayPoint car = new GameObject().AddComponent<followWayPoint>();
		car.spawnPoints = Program.Route(new Vector3(0, 0, 2), new Vector3(2, 0, 2));
		car.hi = new Vector3(0, 0, 10);
		string path = "";
		for (int frame = 0; frame < 5; frame++)
		{
			car.Update();
			path += car.transform.position;
		}
		// After (2, 0, 2) the car heads to the route object's own transform at the origin. One
		// unit along that diagonal gives 2 − 0.71 ≈ 1.3.
		Assert.Equal("(0.0, 0.0, 1.0)(0.0, 0.0, 2.0)(1.0, 0.0, 2.0)(2.0, 0.0, 2.0)(1.3, 0.0, 1.3)", path);
	}

	[Fact]
	public void ArrowTurnsToTheNextWaypointWithinTenAndWraps()
	{
		arrowWayPoint arrow = new GameObject().AddComponent<arrowWayPoint>();
		arrow.spawnPoints = Program.Route(new Vector3(0, 0, 20), new Vector3(0, 0, -20));
		string facing = "";
		foreach (float z in new float[] { 5, 5, 15, 15, -15, -15 })
		{
			arrow.transform.position = new Vector3(0, 0, z);
			arrow.Update();
			facing += arrow.transform.forward.z + " ";
		}
		// The arrow faces its current target, then moves on once it is within ten of it. At 5 it
		// faces the origin (−1), then (0, 0, 20). At 15 it switches to (0, 0, −20). At −15 it
		// wraps back to the origin (+1).
		Assert.Equal("-1 1 1 -1 -1 1 ", facing);
	}

	static string Frame(restart menu, float x, float y)
	{
		Input.click = new Vector3(x, y, 0);
		return Output(delegate { menu.Update(); menu.OnGUI(); });
	}

	[Fact]
	public void MenuPlaysMusicTogglesEverySoundRestartsAndQuits()
	{
		restart menu = new GameObject().AddComponent<restart>();
		AudioSource music = menu.gameObject.AddComponent<AudioSource>(), other = new GameObject().AddComponent<AudioSource>();
		menu.Awake();
		menu.Start();
		Assert.True(music.loop && music.isPlaying && !other.isPlaying);
		// Twice the default 480 by 320, so the clicks below land on the menu's scaled buttons.
		Screen.width = 960;
		Screen.height = 640;
		Assert.Empty(Frame(menu, 10, 10));
		Frame(menu, 870, 110);
		Assert.False(music.isPlaying || other.isPlaying);
		Frame(menu, 870, 110);
		Assert.True(music.isPlaying && other.isPlaying);
		Assert.Equal("LoadLevel main\n", Frame(menu, 770, 110));
		Input.key = KeyCode.Escape;
		Assert.Equal("Quit\n", Frame(menu, 10, 10));
	}
}
