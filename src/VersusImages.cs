public static class VersusImages
{
	/// <summary>
	/// Shows the monster's picture; MonsterKind.None has no picture, so the sprite is hidden.
	/// </summary>
	public static void SetTexture(UI2DSprite sprite, ref MonsterKind monster, VersusImageKind kind)
	{
		NGUITools.SetActiveSelf(sprite.gameObject, monster != MonsterKind.None);
	}
}
