/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles29 : gunparticlesSpawner<gunparticles29> {
	protected override float period {
		get { return 2.8f; }
	}
}
