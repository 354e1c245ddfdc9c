/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles23 : gunparticlesSpawner<gunparticles23> {
	gunparticles23 () {
		period = 2.8f;
	}
}
