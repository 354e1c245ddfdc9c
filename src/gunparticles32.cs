/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles32 : gunparticlesSpawner<gunparticles32> {
	protected override float period {
		get { return 2.8f; }
	}
}
