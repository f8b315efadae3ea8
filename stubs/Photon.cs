// Stand-in for Photon (PUN): the types that PUNInterfaces.cs names, empty, since nothing in the
// project calls the Photon interfaces.
public class PhotonPlayer { }

public class PhotonStream { }

public class PhotonMessageInfo { }

public enum DisconnectCause { }

namespace ExitGames.Client.Photon
{
	public class Hashtable { }

	public class OperationResponse { }
}

namespace ExitGames.UtilityScripts
{
	/// <summary>Empty: be.cs imports this namespace, and a namespace reaches another assembly only
	/// through a type in it.</summary>
	public static class UtilityScriptsPlaceholder { }
}
