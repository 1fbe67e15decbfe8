/*
 * Holds the game's sound clips and publishes the most recently awakened component through a static
 * instance. PlaySpell plays the clip mapped to a spell kind, or a default booster clip when none
 * matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundFxManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so reads made before any component wakes see null, and each later Awake
	/// overwrites it.
	/// </summary>
	internal static SoundFxManager instance;

	public AudioClip startGame;
	public AudioClip win;
	public AudioClip boosterSelected;
    public List<SpellAudioClip> activateBooster;
	public AudioClip activateBoosterDefault;
	public AudioClip lose;
	public AudioClip mummyRemoved;
	public AudioClip liansRemoved;
	public AudioClip lockRemoved;
	
	public AudioClip showCard;
	public AudioClip addLeaf;
	public AudioClip removeLeaf;
	public AudioClip takeCard;
	
	public AudioClip goldCardTaken;
	public AudioClip blueCardTaken;
	public AudioClip greenCardTaken;
	public AudioClip keyCardTaken;
	
	public AudioClip unstash;
	public AudioClip stash;
	
	public AudioClip goalComplete;
	
	public AudioClip moveFromDeckToTop;
	public AudioClip rotateCardValue;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Linear search over the list: duplicate spell entries resolve to the first match in list
    /// order, and an empty list plays the default clip.
    /// </summary>
    public void PlaySpell(SpellKind spellKind)
    {
        foreach (var activate in activateBooster)
        {
            if (activate.spell == spellKind)
            {
                SoundUtils.PlaySound(activate.clip);
                return;
            }
        }

        SoundUtils.PlaySound(activateBoosterDefault);
    }
}
