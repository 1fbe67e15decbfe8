// Stand-in for Unity's standard-assets water: only the member the game calls, in WaterTileListener.
public class PlanarReflection : WaterTileListener
{
}
