/*
 * Builds one object for each script and wires in its camera, text, tagged level, swipe target and
 * clip. It then runs Awake and Start once and three frames of Update with a single moving touch.
 * Everything must exist before the first hook runs.
 */
#:project ../src/Game.csproj
// Plays the engine's part: makes the objects, calls their hooks and prints what the scripts did.
using UnityEngine;

T Make<T>() where T : Component => (T)new GameObject().AddComponent(typeof(T));

Camera.main = Make<Camera>();
Camera.main.transform.position = new Vector3(0, 0, -10);
var fps = Make<FPSCounter>();
var text = (GUIText)fps.gameObject.AddComponent(typeof(GUIText));
// This counter has no GUIText, so its Start is expected to disable it.
var bare = Make<FPSCounter>();
var face = Make<FaceToCamera>();
face.transform.position = new Vector3(3, 4, 5);
var level = Make<Collider>();
level.gameObject.tag = "Levels";
level.size = new Vector3(100, 100, 1);
var swipe = Make<Swipe>();
swipe.@object = new GameObject();
var m = Make<music>();
m.SoundClip = new AudioClip();

m.Awake();
fps.Start();
bare.Start();
Input.touches = new[] { new Touch { position = new Vector2(2, 3), phase = TouchPhase.Moved } };
// The per-frame rates 10, 5 and 4 average to the printed 6.33.
foreach (float deltaTime in new[] { 0.1f, 0.2f, 0.25f })
{
    Time.deltaTime = deltaTime;
    fps.Update();
    face.Update();
    swipe.Update();
}

// The tests expect the AudioSource that Awake adds at index 2.
var source = (AudioSource)m.gameObject.components[2];
Console.WriteLine($"FPS {text.text}, counter without GUIText enabled: {bare.enabled}, billboard forward {face.transform.rotation.forward}, swiped to {swipe.@object.transform.position}");
Console.WriteLine($"music playing: {source.isPlaying}, loop: {source.loop}, volume: {source.volume}, kept: {UnityEngine.Object.kept.Contains(m.gameObject)}");
