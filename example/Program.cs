// Does the engine's part for one level and prints what came of it.
using UnityEngine;

// The first argument is the level name; every later argument becomes one ball whose name and tag
// are that argument.
Application.LoadLevel(args[0]);
var target = new GameObject("Target");
var sound = target.AddComponent<AudioSource>();
var controller = target.AddComponent<TargetController>();
var rhombus = controller.rhombus = new GameObject("Rhombus");
rhombus.AddComponent<Animation>();
rhombus.AddComponent<AudioSource>();
var counter = new GameObject("Counter").AddComponent<TextMesh>();
counter.text = "10";
// The counter ends up as the rhombus transform's only child, at index 0.
counter.transform.SetParent(rhombus.transform);
var curtain = new GameObject("Curtain").AddComponent<Animation>();
var portal = Portal(1);
var other = Portal(2);
// Portals sit at x 1 and x 2, and each points at the other.
portal.otherTeleport = other.gameObject;
other.otherTeleport = portal.gameObject;

controller.Start();
foreach (var tag in args[1..])
{
    var ball = new GameObject(tag) { tag = tag };
    controller.OnCollisionEnter2D(new Collision2D { gameObject = ball });
    // The ball gets a collider so the trigger can reach it, then one frame runs before the line is
    // printed.
    portal.OnTriggerEnter2D(ball.AddComponent<Collider2D>());
    controller.Update();
    Console.WriteLine($"{counter.text} {ball.transform.position} {ball.tag}");
}
// Runs up to 100 more frames, stopping once the loaded level name changes.
for (var frame = 0; frame < 100 && Application.loadedLevelName == args[0]; frame++)
    controller.Update();
Console.WriteLine($"unlocked {PlayerPrefs.GetInt(controller.nameNextLevel)}, curtain {curtain.played}, level {Application.loadedLevelName}, target sound {sound.plays}");

static Teleport Portal(float x)
{
    var portal = new GameObject("Portal " + x);
    portal.transform.position.X = x;
    portal.AddComponent<AudioSource>();
    portal.AddComponent<Animation>();
    return portal.AddComponent<Teleport>();
}
