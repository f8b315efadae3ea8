/*
 * Defines three contracts: a set of networking event callbacks, a per-object serialization hook
 * that takes a stream and message info, and a pool that creates and destroys prefab instances by
 * string id.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;


/// <summary>
/// A class implementing this interface must supply a body for every method listed, even ones it
/// ignores.
/// </summary>
public interface IPunCallbacks
{
    void OnConnectedToPhoton();

    void OnLeftRoom();

    void OnMasterClientSwitched(PhotonPlayer newMasterClient);

    /// <summary>
    /// Several callbacks pack their values into one object array, and the interface fixes no layout
    /// for it.
    /// </summary>
    void OnPhotonCreateRoomFailed(object[] codeAndMsg);

    void OnPhotonJoinRoomFailed(object[] codeAndMsg);

    void OnCreatedRoom();

    void OnJoinedLobby();

    void OnLeftLobby();

    void OnFailedToConnectToPhoton(DisconnectCause cause);

    void OnConnectionFail(DisconnectCause cause);

    void OnDisconnectedFromPhoton();

    void OnPhotonInstantiate(PhotonMessageInfo info);

    void OnReceivedRoomListUpdate();

    void OnJoinedRoom();

    void OnPhotonPlayerConnected(PhotonPlayer newPlayer);

    void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer);

    void OnPhotonRandomJoinFailed(object[] codeAndMsg);

    void OnConnectedToMaster();

    void OnPhotonMaxCccuReached();

    void OnPhotonCustomRoomPropertiesChanged(Hashtable propertiesThatChanged);

    void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps);

    void OnUpdatedFriendList();

    void OnCustomAuthenticationFailed(string debugMessage);

    void OnCustomAuthenticationResponse(Dictionary<string, object> data);

    void OnWebRpcResponse(OperationResponse response);

    void OnOwnershipRequest(object[] viewAndPlayer);

    void OnLobbyStatisticsUpdate();
}

public interface IPunObservable
{
    /// <summary>
    /// Receives the PhotonStream to serialize through, along with the message info for the call.
    /// </summary>
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}


/// <summary>
/// Instantiate turns a string id plus position and rotation into a GameObject, and Destroy takes
/// that object back, so an implementation can reuse instances.
/// </summary>
public interface IPunPrefabPool
{
    GameObject Instantiate(string prefabId, Vector3 position, Quaternion rotation);

    void Destroy(GameObject gameObject);
}
