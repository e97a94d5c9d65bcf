// Plays Unity's part for the game's scripts: the build settings, each scene's objects with their
// inspector fields wired, and the player's frames, touches and triggers read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Index 0 is built first; "1" and "01" are separate entries, so loading by name "1" gives
	/// index 1 while "01" gives index 13.
	/// </summary>
	static readonly string[] buildSettings = { "loading", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "01", "02", "03", "04", "05" };

	/// The blank art of the menus: 26 styles named by their index.
	static readonly GUISkin skin = new GUISkin { customStyles = Enumerable.Range(0, 26).Select(i => new GUIStyle { name = i.ToString() }).ToArray() };

	/// <summary>
	/// Words each command needs after its name; a line passes only with exactly that many, so "tap
	/// 0.5 0.4" is 3 words for a count of 2.
	/// </summary>
	static readonly Dictionary<string, int> arguments = new Dictionary<string, int> {
		{ "wait", 1 }, { "press", 1 }, { "tap", 2 }, { "enter", 2 }, { "turn", 5 }, { "show", 0 } };

	public static void Main () {
		Host.Start(buildSettings, Build);
		string line;
		// Ends at end of input or once Application.Quit sets Host.quit; lines after a quit are
		// never read.
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	static void Command (string[] words) {
		if (words.Length == 0)
			return;
		if (!arguments.TryGetValue(words[0], out int count) || words.Length != count + 1) {
			Console.WriteLine("commands: wait S, press NAME, tap X Y, enter A B, turn A x y z w, show");
			return;
		}
		try {
			switch (words[0]) {
			case "wait":
				// Seconds become whole frames of Host.frameTime: "wait 3.98" runs 199 frames and
				// "wait 9" runs 450, and a quit stops the loop early.
				for (int frames = (int)Math.Round(float.Parse(words[1]) / Host.frameTime); frames > 0 && !Host.quit; frames--)
					Host.Frame();
				// Wait and show run no extra frame; the actions below are each followed by one,
				// which is when a tap is read and a pending scene load happens.
				return;
			case "show":
				Console.Write(Host.Show());
				return;
			case "press": Host.Press(words[1]); break;
			case "tap": Host.Tap(float.Parse(words[1]), float.Parse(words[2])); break;
			case "enter": Host.Enter(words[1], words[2]); break;
			case "turn":
				// The usage check guarantees four numbers here, and they are parsed before the
				// lookup, so a bad one reports only the format error.
				float[] q = words.Skip(2).Select(float.Parse).ToArray();
				GameObject obj = Host.Find(words[1]);
				if (obj != null)
					obj.transform.rotation = new Quaternion(q[0], q[1], q[2], q[3]);
				break;
			}
			Host.Frame();
		} catch (FormatException) {
			Console.WriteLine("not a number: " + string.Join(" ", words));
		}
	}

	/// <summary>
	/// Host calls this on each load with the scene's name, and every new GameObject joins that
	/// scene; "1" to "12" fall to the default case and build a race.
	/// </summary>
	static void Build (string scene) {
		switch (scene) {
		case "loading":
			new GameObject("loading").AddComponent<LoadingAd>();
			break;
		case "01":
			new GameObject("menu").AddComponent<guiscript>();
			new GameObject("ads").AddComponent<AdsScript>();
			break;
		case "02":
			new GameObject("menu").AddComponent<guiscript>();
			garage cars = new GameObject("garage").AddComponent<garage>();
			// The same static skin goes to the garage, the opponent garage and the level menu.
			cars.guisk = skin;
			(cars.a, cars.b, cars.c, cars.d, cars.e) = Cars();
			new GameObject("ads").AddComponent<garageads>();
			break;
		case "03":
			new GameObject("menu").AddComponent<guiscript>();
			oppgarage opponents = new GameObject("oppgarage").AddComponent<oppgarage>();
			opponents.guisk = skin;
			(opponents.a, opponents.b, opponents.c, opponents.d, opponents.e) = Cars();
			break;
		case "04":
			new GameObject("controls").AddComponent<controls>();
			new GameObject("ads").AddComponent<ShowAdss>();
			break;
		case "05":
			new GameObject("menu").AddComponent<guiscript>();
			levels menu = new GameObject("levels").AddComponent<levels>();
			menu.guisk = skin;
			menu.LoadingPanel = Off("LoadingPanel");
			break;
		default:
			Race();
			break;
		}
	}

	/// Four cars a to d at distinct spots, a on the front one, and e for scratch.
	static (Transform, Transform, Transform, Transform, Transform) Cars () {
		Transform Car (string name, float x) {
			GameObject car = new GameObject(name);
			car.transform.position = new Vector3(x, 0, 0);
			return car.transform;
		}
		// Each call makes new objects, so every garage visit gets fresh cars; e shares a's spot at
		// x 0.
		return (Car("a", 0), Car("b", 5), Car("c", 10), Car("d", 15), Car("e", 0));
	}

	static void Race () {
		// Both cars' gameplay scripts share these inactive panels, the canvas and one steering
		// wheel texture.
		GameObject wonpanel = Off("wonpanel"), losepanel = Off("losepanel"), pausepanel = Off("pausepanel");
		GameObject canvas = new GameObject("canvas");
		Canvas can = canvas.AddComponent<Canvas>();
		canvas.AddComponent<panels>().pausepanel = pausepanel;
		Texture2D wheel = new Texture2D();
		foreach (string name in new[] { "player", "opponent" }) {
			GameObject car = new GameObject(name) { tag = name };
			car.AddComponent<RCCCarControllerV2>().steeringWheelTexture = wheel;
			gameplay race = car.AddComponent<gameplay>();
			race.can = can;
			race.wonpanel = wonpanel;
			race.losepanel = losepanel;
		}
		// Host.Enter needs a Collider on the trigger object; without one it prints that there is
		// none and calls nothing.
		new GameObject("finish") { tag = "win" }.AddComponent<Collider>();
		GameObject girlObject = Off("girl");
		girlObject.AddComponent<Animator>().enabled = false;
		girlObject.AddComponent<girl>();
		GameObject intro = new GameObject("intro");
		intro.AddComponent<Animator>().enabled = false;
		shipanim ship = intro.AddComponent<shipanim>();
		ship.ship = new GameObject("ship").transform;
		ship.box1 = new GameObject("box1").transform;
		ship.slope = Off("slope");
		ship.girl = girlObject;
		ship.cameraa = new GameObject("camera");
		ship.camera2 = Off("camera2");
		ship.water1 = new GameObject("water");
		ship.land = new GameObject("land");
		GameObject tyre = new GameObject("tyre");
		// The wheel test turns this tyre and expects the wheel to take its rotation.
		new GameObject("wheel").AddComponent<PARENTTYRE>().tyre = tyre;
		new GameObject("ads").AddComponent<removeAdss>();
	}

	/// <summary>
	/// An inactive object stays in the scene and Find still reaches it, but Host runs none of its
	/// scripts until it is turned on.
	/// </summary>
	static GameObject Off (string name) {
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}
}
