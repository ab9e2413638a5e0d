// Small working replacement for the outside 2D sprite code (tk2d): a sprite component that shows one
// sprite of its collection, chosen by index. No art is drawn.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData {
	public string[] spriteNames;

	/// <summary>The index of the sprite of that name, or -1.</summary>
	public int GetSpriteIdByName (string name){
		return Array.IndexOf (spriteNames, name);
	}
}

public class tk2dSprite : MonoBehaviour {
	public tk2dSpriteCollectionData Collection;
	// The index of the sprite shown.
	public int spriteId;

	public void  SetSprite (int newSpriteId){
		spriteId = newSpriteId;
	}
}
