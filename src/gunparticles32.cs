/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled.
/// </summary>
public class gunparticles32 : gunparticlesSpawner<gunparticles32> {
	gunparticles32 () {
		period = 2.8f;
	}
}
