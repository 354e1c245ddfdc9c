/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles22 : gunparticlesSpawner<gunparticles22> {
	gunparticles22 () {
		period = 2.8f;
	}
}
