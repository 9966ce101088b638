// The start: plays the engine's part that a scene would. It builds the lane, wires the scripts'
// public fields, then runs frames of 0.02 s from typed commands and prints the state after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program {
	static GameObject aim, cam;
	static Texture2D barFull;

	/// <summary>
	/// With inScene false the object stays out of Engine.scene, so GameObject.Find can't see it and
	/// Frame runs none of its scripts. Such objects serve only as originals for Instantiate.
	/// </summary>
	static GameObject Make(string name, Vector3 position, bool inScene = true) {
		var go = new GameObject(name);
		go.transform.position = position;
		if (inScene) Engine.scene.Add(go);
		return go;
	}

	public static void Build() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Clear();
		cam = Make("kamera", new Vector3(0, 10, -230));
		aim = Make("yonVerici", new Vector3(0.1f, 3.2f, -180.6f));
		cam.AddComponent<kamera>().directionTarget = aim;
		aim.AddComponent<PlayerSteering>();
		// Off-scene original of the ball. Status reports only the object named "top(Clone)", the
		// name Instantiate gives its clones.
		var top = Make("top", new Vector3(0, 0, 0), false);
		top.tag = "ball";
		var shoot = aim.AddComponent<shooting>();
		shoot.muzzle = aim.transform;
		shoot.top = top.AddComponent<Rigidbody>();
		top.AddComponent<ScoreKeeper>();
		shoot.progressBarEmpty = new Texture2D { name = "progressBarEmpty" };
		shoot.progressBarFull = barFull = new Texture2D { name = "progressBarFull" };
		var rack = Make("lavuklar", new Vector3(0, 0, 0), false);
		int n = 0;
		// Rows 0 to 3 hold row+1 pins, so 1+2+3+4 = 10 pins named lavuk1 to lavuk10, each row
		// centred on x 0. Row 3, for example, gives x -1.5, -0.5, 0.5 and 1.5.
		for (int row = 0; row < 4; row++)
			for (int i = 0; i <= row; i++)
				Make("lavuk" + ++n, new Vector3(i - row / 2f, 0, row), false).transform.SetParent(rack.transform);
		var lavukVerici = Make("lavukVerici", new Vector3(0, 0, 0.5f));
		// Only this clone's pins enter the scene. Moving the clone to z 0.5 shifts each pin by the
		// same amount, and the rename drops the "(Clone)" suffix.
		UnityEngine.Object.Instantiate(rack, lavukVerici.transform.position, Quaternion.identity).name = "lavuklar";
		var end = Make("laneEnd", new Vector3(0, 0, 10)).AddComponent<secondBall>();
		end.kamera = cam;
		end.yonVerici = aim;
		end.lavuklar = rack;
		end.lavukVerici = lavukVerici.transform;
		Make("scoreBoard", new Vector3(0, 0, 0)).AddComponent<GUIText>();
	}

	static void Frames(float seconds) {
		// Rounds the seconds to whole 0.02 s frames, so 0.5 gives 25 frames and 0 gives none.
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--) Engine.Frame(0.02f);
	}

	/// <summary>
	/// The touch lasts one frame and is cleared afterwards, so later frames see no touch.
	/// </summary>
	static void TouchFrame(float x, float y, TouchPhase phase) {
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
		Engine.Frame(0.02f);
		Input.touches = new Touch[0];
	}

	static string Show(Vector3 v) => $"{v.x:F2} {v.y:F2} {v.z:F2}";

	static string Status() {
		var ball = GameObject.Find("top(Clone)");
		// Only a box drawn with the full bar's texture and some visible area counts, reported as
		// x,y widthxheight.
		var bar = GUI.drawn.Where(d => d.texture == barFull && d.shown.width * d.shown.height > 0)
			.Select(d => $"{d.shown.x:F0},{d.shown.y:F0} {d.shown.width:F0}x{d.shown.height:F0}").FirstOrDefault() ?? "none";
		return $"aim {aim.transform.position.x:F2} | camera {Show(cam.transform.position)} | ball {(ball == null ? "none" : Show(ball.transform.position))}"
			+ $" | pins {Engine.scene.Count(g => Regex.IsMatch(g.name, "^lavuk[0-9]+$"))}"
			+ $" | board {GameObject.Find("scoreBoard").GetComponent<GUIText>().text} | bar {bar}";
	}

	public static string Run(string line) {
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		try {
			switch (w[0]) {
				// Keys other than a, d and space fall through to default. Held keys are released
				// after their frames.
				case "hold" when w[1] is "a" or "d" or "space":
					Input.held.Add(w[1]);
					Frames(F(2));
					Input.held.Clear();
					break;
				case "wait":
					Frames(F(1));
					break;
				case "swipe":
					// The end point is parsed first, so a bad one fails before the Began frame
					// runs.
					float x2 = F(3), y2 = F(4);
					TouchFrame(F(1), F(2), TouchPhase.Began);
					TouchFrame(x2, y2, TouchPhase.Ended);
					break;
				case "hit":
					var a = GameObject.Find(w[1]);
					var b = GameObject.Find(w[2]);
					// Find sees only objects in the scene, so a destroyed or off-scene name ends
					// up here.
					if (a == null || b == null) return "no object named " + (a == null ? w[1] : w[2]);
					Engine.Collide(a, b);
					break;
				default:
					return "unknown command: " + line;
			}
		} catch (Exception e) when (e is FormatException or IndexOutOfRangeException) {
			return "unknown command: " + line;
		}
		return Status();
	}

	static void Main() {
		Build();
		Console.WriteLine(Status());
		for (string line; (line = Console.ReadLine()) != null;)
			if (line.Trim() != "") Console.WriteLine(Run(line));
	}
}
