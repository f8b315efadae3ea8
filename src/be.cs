/*
 * Declares an internal class that has no members.
 */
using UnityEngine;
using ExitGames.UtilityScripts;
using ExitGames.Client.Photon;

internal class be {
	
}
