// Stand-in of the Unity engine for this project: ParticleSystem as its play state and module data, with no particles simulated.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public struct MinMaxCurve
		{
			public MinMaxCurve(float constant) { constantMin = 0f; constantMax = constant; }
			public MinMaxCurve(float min, float max) { constantMin = min; constantMax = max; }

			public float constantMin { get; set; }
			public float constantMax { get; set; }

			public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
		}

		// Like the engine's modules, a copy reads and writes its system.
		public struct MainModule
		{
			internal ParticleSystem system;

			public float duration { get { return system.mainDuration; } set { system.mainDuration = value; } }
			public MinMaxCurve startLifetime { get { return system.lifetime; } set { system.lifetime = value; } }
			public float startLifetimeMultiplier { get { return system.lifetime.constantMax; } }
			public MinMaxCurve startDelay { get { return system.delay; } set { system.delay = value; } }
		}

		public struct EmissionModule
		{
			internal ParticleSystem system;

			public bool enabled { get { return system.emitting; } set { system.emitting = value; } }
		}

		float mainDuration = 5f;
		MinMaxCurve lifetime = 5f, delay = 0f;
		bool emitting = true;

		public MainModule main { get { return new MainModule { system = this }; } }
		public EmissionModule emission { get { return new EmissionModule { system = this }; } }
		public bool useAutoRandomSeed { get; set; } = true;
		public bool isPlaying { get; private set; }
		public float time { get; set; }

		public void Play(bool withChildren = true) { foreach (var p in Family(withChildren)) p.isPlaying = true; }
		public void Stop(bool withChildren = true) { foreach (var p in Family(withChildren)) p.isPlaying = false; }

		// Leaves the systems paused at t (added to their time unless restart).
		public void Simulate(float t, bool withChildren = true, bool restart = true)
		{
			foreach (var p in Family(withChildren)) { p.isPlaying = false; p.time = restart ? t : p.time + t; }
		}

		ParticleSystem[] Family(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }; }
	}

	public class ParticleSystemRenderer : Renderer { }
}
