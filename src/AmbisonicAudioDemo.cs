/*
 * Each frame, every listed audio source's object is scaled by a smoothed loudness from its output,
 * and every listed transform is moved along its own wandering orbit around the origin.
 */
using UnityEngine;
using RenderHeads.Media.AVProMovieCapture;

namespace RenderHeads.Media.AVProMovieCapture.Demos
{
	/// <summary>
	/// Controls the positions of 360 audio emitters in 3D space.
	/// (Feel free to modify any of this logic to suit your needs!)
	/// </summary>
	public class AmbisonicAudioDemo : MonoBehaviour
	{
		[SerializeField] Transform[] _audioObjects;
		[SerializeField] AudioSource[] _audioSources;

		int index = 0;

		struct Instance
		{
			float x;
			float y;
			float z;

			float radius;
		}

		void Update()
		{
			float[] samples = new float[4];
			foreach (AudioSource source in _audioSources)
			{
				source.GetOutputData(samples, 0);
				// Only the third of four output samples is read; the square root lifts quiet
				// levels, e.g. 0.25 becomes 0.5.
				float sample = Mathf.Abs(samples[2]);
				sample = Mathf.Sqrt(sample);

				float scale = source.gameObject.transform.localScale.x;
				// The scale never drops below 0.15; with a lerp factor of 1 and a sample of 1 it
				// reaches 1.0.
				float newScale = 0.15f + (Mathf.Lerp(scale, sample, Time.deltaTime * 20f) * 0.85f);
				source.gameObject.transform.localScale = Vector3.one * newScale;
			}

			int objectIndex = 0;
			foreach (Transform obj in _audioObjects)
			{
				// The 1.321-second offset per array position keeps the objects out of step.
				float time = Time.timeSinceLevelLoad + (objectIndex * 1.321f);
				float blend = Mathf.PingPong(Mathf.Sin(time * 2.23f) + 1f, 2f) / 2f;
				// The sine plus one spans 0 to 2, so the blend spans 0 to 1 and the radius 0.5 to
				// 3.
				float radius = Mathf.Lerp(0.5f, 3f, blend);
				float x = Mathf.Sin(time * 1f) * radius;
				float z = Mathf.Cos(time * 1.13f) * radius;
				float y = Mathf.Sin(time * 1.23f) * 1f;

				obj.position = new Vector3(x, y, z);

				objectIndex++;
			}
		}
	}
}
