/*
 * Enumerates three item effects: Pulsing, Fade, and None for no effect.
 */
using UnityEngine;

public enum ItemEffect
{
	Pulsing,
	Fade,	
	None,
}
