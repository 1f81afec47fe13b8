// The engine's part: builds the scene, then runs a frame a line "x y [down] [ctrl]"
using UnityEngine;

// Places a flag and two troops as colliders, gives a camera a selector over the troops, then
// treats each input line as one frame and prints the troops' colours.
var flag = new GameObject();
flag.transform.position = new(400, 300, 50);
Physics.colliders.Add(flag.transform);
var troops = new List<Transform>();
foreach (var x in new[] { 100, 200 }) {
	var troop = new GameObject { tag = "troop" };
	troop.transform.position = new(x, 100, 50);
	Physics.colliders.Add(troop.transform);
	troop.AddComponent<Renderer>().material.color = Color.blue;
	troop.AddComponent<NavMeshAgent>();
	troop.AddComponent<navigation>().target = flag.transform;
	// Start is sent only after the target has been assigned.
	troop.SendMessage("Start");
	troops.Add(troop.transform);
}
var eye = new GameObject();
Camera.main = eye.AddComponent<Camera>();
var selector = eye.AddComponent<select>();
selector.selectables = troops;
selector.texture = new();
for (string line; (line = Console.ReadLine()) != null;) {
	var words = line.Split(' ');
	Input.mousePosition = new(float.Parse(words[0]), float.Parse(words[1]), 0);
	// Copying held first lets GetMouseButtonDown and Up see edges: a "down" line after one without
	// it is a press.
	Input.heldBefore = Input.held;
	Input.held = words.Contains("down");
	Input.ctrl = words.Contains("ctrl");
	eye.SendMessage("Update");
	eye.SendMessage("OnGUI");
	Console.WriteLine(string.Join(" ", troops.Select(troop => troop.renderer.material.color)));
}
