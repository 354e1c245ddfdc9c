/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles33 : gunparticlesSpawner<gunparticles33> {
	protected override float period {
		get { return 2.8f; }
	}
}
