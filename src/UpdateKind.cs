/// <summary>
/// Update kinds: Complete at zero, or Patch.
/// </summary>
public enum UpdateKind
{
    Complete,
    Patch
}
