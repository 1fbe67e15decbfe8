/// <summary>
/// Sound categories Music, Sounds and Voices, with None as zero.
/// </summary>
public enum SoundEffectType
{
	None,
	Music,
	Sounds,
	Voices,
}
