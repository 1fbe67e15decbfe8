/// <summary>
/// Serializable pairing of a spell kind with its audio clip.
/// </summary>
[System.Serializable]
public class SpellAudioClip {
	// Fields
	public SpellKind spell;
	public UnityEngine.AudioClip clip;
	// Methods
	public SpellAudioClip() {}
}
