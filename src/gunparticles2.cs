/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles2 : gunparticlesSpawner<gunparticles2> {
	gunparticles2 () {
		period = 2.8f;
	}
}
