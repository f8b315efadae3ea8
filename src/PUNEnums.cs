/*
 * Enumerations for connection state, authentication type, join type and cloud regions. Region
 * flags are bit values that can be combined, while region codes are plain indexes.
 */
using System;

public enum ConnectionState { Disconnected, Connecting, Connected, Disconnecting, InitializingApplication }

/// <summary>
/// None is byte.MaxValue (255), well apart from the 0–2 values.
/// </summary>
public enum CustomAuthenticationType : byte { Custom = 0, Steam = 1, Facebook = 2, None = byte.MaxValue }

internal enum JoinType { CreateGame, JoinGame, JoinRandomGame, JoinOrCreateOnDemand }

[Flags]
public enum CloudRegionFlag
{
    eu=1,
    us=2,
    asia=4,
    jp=8,
    au=16
}

/// <summary>
/// The values are not in declaration order: au is 5 and none is 4.
/// </summary>
public enum CloudRegionCode
{
    eu=0,
    us=1,
    asia=2,
    jp=3,
    au=5,
    none=4
}
