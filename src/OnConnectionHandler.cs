using UnityEngine;

public class OnConnectionHandler : Photon.MonoBehaviour
{
    /// <summary>
    /// Sent as the game version string, e.g. 204 becomes "204"; clients using a different value are
    /// matched separately.
    /// </summary>
    public static byte Version = 204;
    public bool AutoConnect = true;
    private bool ConnectInUpdate = true;

    public OnConnectionHandler()
    {
    }


    public virtual void Start()
    {
        // PhotonNetwork
        PhotonNetwork.autoJoinLobby = false;    // we join randomly. always. no need to join a lobby to get the list of rooms.
    }

    public virtual void Update()
    {
        if (this.ConnectInUpdate && this.AutoConnect && !PhotonNetwork.connected)
        {
            // Cleared before connecting so the connect call is made once, even while later frames
            // still report not connected.
            this.ConnectInUpdate = false;
            PhotonNetwork.ConnectUsingSettings(Version + "");      // this will trigger callback OnConnectedToMaster() at some point
            BasketMultiPlayerManager.Instance.RequestToSearching();
        }
    }

    // below, we implement some callbacks of PUN
    // you can find PUN's callbacks in the class PunBehaviour or in enum PhotonNetworkingMessage
    public virtual void OnConnectedToMaster()
    {
        Debug.Log("ONConnectin Handlers=>OnConnectedToMaster");
        PhotonNetwork.JoinRandomRoom();
    }


    // you could do the random room joining here, too
    public virtual void OnJoinedLobby()
    {
        PhotonNetwork.JoinRandomRoom();
    }


    public virtual void OnPhotonRandomJoinFailed()
    {
        // No open room was found, so this client creates a two-player room that lists
        // heroRoomNumber in the lobby under "rumnum".
        RoomOptions roomOptions = new RoomOptions() { maxPlayers = 2 };
        roomOptions.customRoomPropertiesForLobby = new string[] { "rumnum" };

        ExitGames.Client.Photon.Hashtable hashTable = new ExitGames.Client.Photon.Hashtable();
        hashTable["rumnum"] = multiplayerTweenNew.heroRoomNumber;
        roomOptions.customRoomProperties = hashTable;

        // A null name lets the server choose the room name.
        PhotonNetwork.CreateRoom(null, roomOptions, null);
    }

    public virtual void OnFailedToConnectToPhoton(DisconnectCause cause)
    {
    }
    public void OnJoinedRoom()
    {
    }

}
