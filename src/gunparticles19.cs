/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles19 : gunparticlesSpawner<gunparticles19> {
	protected override float period {
		get { return 2.8f; }
	}
}
