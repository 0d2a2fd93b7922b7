// Does Unity's part: fills the demo's serialized fields and calls its Update each frame.
using System;
using System.Reflection;
using RenderHeads.Media.AVProMovieCapture.Demos;
using UnityEngine;

// Creates one audio source per command-line number, which the stub plays as that constant level.
// It puts the sources and their transforms into the demo's private fields by reflection, then runs
// its Update for 60 frames at 60 fps, printing each emitter at 0.5 s and 1 s.
AudioSource[] sources = new AudioSource[args.Length];
Transform[] objects = new Transform[args.Length];
for (int i = 0; i < args.Length; i++)
{
	// float.Parse uses the current culture and throws on non-numeric input.
	sources[i] = new AudioSource { output = float.Parse(args[i]) };
	objects[i] = sources[i].gameObject.transform;
}

AmbisonicAudioDemo demo = new AmbisonicAudioDemo();
Type type = typeof(AmbisonicAudioDemo);
BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
type.GetField("_audioSources", flags).SetValue(demo, sources);
type.GetField("_audioObjects", flags).SetValue(demo, objects);
MethodInfo update = type.GetMethod("Update", flags);

Time.deltaTime = 1f / 60f;
for (int frame = 1; frame <= 60; frame++)
{
	Time.timeSinceLevelLoad = frame * Time.deltaTime;
	update.Invoke(demo, null);
	for (int i = 0; frame % 30 == 0 && i < args.Length; i++)
	{
		Console.WriteLine($"{frame / 60f}s emitter {i} at {objects[i].position} scale {objects[i].localScale.x:F2}");
	}
}
