/// <summary>
/// Spawns a copy of chunks at position every 0.5 seconds while enabled.
/// </summary>
public class gunparticles24 : gunparticlesSpawner<gunparticles24> {
}
