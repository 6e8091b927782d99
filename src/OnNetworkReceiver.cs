using UnityEngine;

public class OnNetworkReceiver : MonoBehaviour
{
    private static OnNetworkReceiver _instance = null;
    /// <summary>
    /// Must be assigned in the inspector, because FixedUpdate and every sender dereference it
    /// without a check.
    /// </summary>
    [SerializeField] private PhotonView _photon;
    [SerializeField] private Transform myTransform;

    /// <summary>
    /// Last values received from the owning client through OnPhotonSerializeView.
    /// </summary>
    private Vector3 realPosition = Vector3.zero;
    private Quaternion realRotation = Quaternion.identity;

    /// <summary>
    /// Lerp factor per second. At 1 with a 0.02 s fixed step, each FixedUpdate covers 2% of the
    /// remaining z gap.
    /// </summary>
    private float speed = 1f;


    /// <summary>
    /// Looks up the scene's OnNetworkReceiver on first access and caches it. The setter can replace
    /// or clear the cached reference.
    /// </summary>
    public static OnNetworkReceiver Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(OnNetworkReceiver)) as OnNetworkReceiver;
            }
            return _instance;
        }
        set
        {
            _instance = value;
        }
    }

    void FixedUpdate()
    {
        // Runs on every copy, owned or not. If a multiplayer race is running and no other player
        // is left in the room, it stops the race flag and marks this client as master.
        if (GameManager.myScript.GameMode == GameManager.GameModes.ModeMultiplayer && GameManager.myScript.isMultiPlayerRaceStart
            && PhotonNetwork.otherPlayers.Length == 0)
        {
            GameManager.myScript.isMultiPlayerRaceStart = false;
            GameManager.myScript.mb_IsMasterPalyer = true;
        }
        // The owner only sends its transform and is never moved here.
        if (_photon.isMine) return;
        // Only z is pulled toward the received value, while x and y stay put. For example, a
        // current z of 0 and a received z of 10 gives 0.2 after one step.
        myTransform.position = Vector3.Lerp(this.transform.position, new Vector3(this.transform.position.x, this.transform.position.y, this.realPosition.z), speed * Time.deltaTime);
    }

    public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {

        // Reads must follow the write order, position then rotation, and cast each value back to
        // its sent type.
        if (stream.isWriting)
        {
            stream.SendNext(this.transform.position);
            stream.SendNext(this.transform.rotation);
        }
        else
        {
            this.realPosition = (Vector3)stream.ReceiveNext();
            this.realRotation = (Quaternion)stream.ReceiveNext();
        }

    }

    /// <summary>
    /// Stores isMasterPlayerWin locally and sends its inverse, so both sides end with opposite
    /// flags. Results decided by this player go to Others, opponent results go to the master
    /// client, and any other value sends nothing.
    /// </summary>
    public void OnRequestSetToBoolean(mGameResult _gamePlayCondition, bool isMasterPlayerWin)
    {

        switch (_gamePlayCondition)
        {


            case mGameResult.PlayerWin:
            case mGameResult.PlayerLose:

                GameManager.myScript.mb_IsMasterPalyer = isMasterPlayerWin;
                _photon.RPC("SetToBooleanRPC", PhotonTargets.Others, !isMasterPlayerWin);
                break;
            case mGameResult.OppoentLose:
            case mGameResult.OppoentWin:

                GameManager.myScript.mb_IsMasterPalyer = isMasterPlayerWin;
                _photon.RPC("SetToBooleanRPC", PhotonTargets.MasterClient, !isMasterPlayerWin);
                break;


        }
    }





    /// <summary>
    /// Receives the already inverted value from OnRequestSetToBoolean.
    /// </summary>
    [PunRPC]
    public void SetToBooleanRPC(bool _isMasterPlayer)
    {
        GameManager.myScript.mb_IsMasterPalyer = _isMasterPlayer;

    }



    /// <summary>
    /// Sends a position, not an integer. SetToIntegerRPC_base places this object there on each
    /// target.
    /// </summary>
    public void OnRequestSetToInteger(PhotonTargets _currentTarget, Vector3 _pos)
    {
        print(_currentTarget + " arj..2 " + PhotonNetwork.isMasterClient + " pos :" + _pos);
        _photon.RPC("SetToIntegerRPC_base", _currentTarget, _pos);
    }



    /// <summary>
    /// The receiver only logs the text.
    /// </summary>
    public void OnRequestSetToMessage(PhotonTargets _currentTarget, string _str)
    {
        print(_currentTarget + " messgae " + PhotonNetwork.isMasterClient + " pos :" + _str);
        _photon.RPC("SetToIntegerRPC_Message", _currentTarget, _str);
    }

    /// <summary>
    /// The argument order must match the SetToIntegerRPC_CreateBall signature: position, force,
    /// rotation.
    /// </summary>
    public void OnRequestSetToCreateball(PhotonTargets _currentTarget, Vector3 _pos, Vector3 _force, Quaternion _rotation)
    {
        print(_currentTarget + " messgae " + PhotonNetwork.isMasterClient + " pos :" + _pos);
        _photon.RPC("SetToIntegerRPC_CreateBall", _currentTarget, _pos, _force, _rotation);
    }


    /// <summary>
    /// Sends the local player's profile. Receivers store the name and forward all four values to
    /// UpdateOpDetails.
    /// </summary>
    public void OnRequestSetToDetails(PhotonTargets _currentTarget, string _name, string _countrycode, string _countryname, int profileimage_num)
    {
        print(_currentTarget + " messgae " + PhotonNetwork.isMasterClient + " name :" + _name);
        _photon.RPC("SetToIntegerRPC_CreateDetails", _currentTarget, _name, _countrycode, _countryname, profileimage_num);
    }

    /// <summary>
    /// Sends the local score, which receivers store as the opponent's score.
    /// </summary>
    public void OnRequestSetToScore(PhotonTargets _currentTarget, int _score)
    {
        print(_currentTarget + " messgae " + PhotonNetwork.isMasterClient + " score :" + _score);
        _photon.RPC("SetToIntegerRPC_CreateScore", _currentTarget, _score);
    }

    /// <summary>
    /// Receivers pass the message to MultiplayerLevelComplete.RematchRequest.
    /// </summary>
    public void OnRequestSetToRematchask(PhotonTargets _currentTarget, string _msg)
    {
        print(_currentTarget + " messgae " + PhotonNetwork.isMasterClient + " rematchask :");
        if (PhotonNetwork.isMasterClient)
        {
            _photon.RPC("SetToIntegerRPC_Createrematchask", _currentTarget, _msg);
        }
        else
        {
            _photon.RPC("SetToIntegerRPC_Createrematchask", _currentTarget, _msg);
        }
    }

    /// <summary>
    /// Sends an animation number, which receivers apply through posCheck.SetCharAnim.
    /// </summary>
    public void OnRequestSetToAnim(PhotonTargets _currentTarget, int _num)
    {
        print(_currentTarget + " messgae " + PhotonNetwork.isMasterClient + " anim :");
        _photon.RPC("SetToIntegerRPC_Createanim", _currentTarget, _num);
    }

    public void OnRequestSetToRematch(PhotonTargets _currentTarget, string _str)
    {
        print(_currentTarget + " messgae " + PhotonNetwork.isMasterClient + " anim :");
        _photon.RPC("SetToIntegerRPC_CreateRematch", _currentTarget, _str);
    }


    /// <summary>
    /// Receivers start a new game through MultiplayerLevelComplete.StarGame on either role.
    /// </summary>
    [PunRPC]
    public void SetToIntegerRPC_CreateRematch(string _str = "--")
    {
        if (PhotonNetwork.isMasterClient)
        {
            MultiplayerLevelComplete.myScript.StarGame();
        }
        else
        {
            MultiplayerLevelComplete.myScript.StarGame();
        }
    }

    /// <summary>
    /// The master client applies the number through newPlayerObject and other clients through
    /// newPlayerObject2, passing this GameObject along.
    /// </summary>
    [PunRPC]
    public void SetToIntegerRPC_Createanim(int _num)
    {
        if (PhotonNetwork.isMasterClient)
        {
            print(this.name + " master anim :" + _num);
            BasketMultiPlayerManager.Instance.newPlayerObject.GetComponent<posCheck>().SetCharAnim(gameObject, _num);
        }
        else
        {
            print(this.name + " client anim :" + _num);
            BasketMultiPlayerManager.Instance.newPlayerObject2.GetComponent<posCheck>().SetCharAnim(gameObject, _num);
        }
    }


    [PunRPC]
    public void SetToIntegerRPC_Createrematchask(string _msg)
    {
        if (PhotonNetwork.isMasterClient)
        {
            MultiplayerLevelComplete.myScript.RematchRequest(_msg);
        }
        else
        {
            MultiplayerLevelComplete.myScript.RematchRequest(_msg);
        }
    }

    /// <summary>
    /// Stores the value in the static _mopScore, then calls UpdateOpScore, on either role.
    /// </summary>
    [PunRPC]
    public void SetToIntegerRPC_CreateScore(int _score)
    {
        if (PhotonNetwork.isMasterClient)
        {
            print(this.name + " master score :" + _score);
            BasketMultiPlayerManager._mopScore = _score;
            ScoreManager.myScript.UpdateOpScore();
        }
        else
        {
            print(this.name + " client score :" + _score);
            BasketMultiPlayerManager._mopScore = _score;
            ScoreManager.myScript.UpdateOpScore();
        }
    }

    /// <summary>
    /// Sets the static _mopName, then forwards all four details to BasketMultiPlayerManager.
    /// </summary>
    [PunRPC]
    public void SetToIntegerRPC_CreateDetails(string _name, string _countrycode, string _countryname, int profileimage_num)
    {
        if (PhotonNetwork.isMasterClient)
        {
            print(this.name + " master details :" + _name);
            print(_countrycode + " master details2 :" + profileimage_num);
            BasketMultiPlayerManager._mopName = _name;
            BasketMultiPlayerManager.Instance.UpdateOpDetails(_name, _countrycode, _countryname, profileimage_num);
        }
        else
        {
            print(this.name + " client details :" + _name);
            print(_countrycode + " client details2 :" + profileimage_num);
            BasketMultiPlayerManager._mopName = _name;
            BasketMultiPlayerManager.Instance.UpdateOpDetails(_name, _countrycode, _countryname, profileimage_num);
        }
    }

    /// <summary>
    /// Picks the player object by local role, with newPlayerObject on the master client and
    /// newPlayerObject2 elsewhere, and hands it the position, force and rotation.
    /// </summary>
    [PunRPC]
    public void SetToIntegerRPC_CreateBall(Vector3 _pos, Vector3 _force, Quaternion _rotation)
    {
        if (PhotonNetwork.isMasterClient)
        {
            print(this.name + " master :" + _pos);
            BasketMultiPlayerManager.Instance.newPlayerObject.GetComponent<posCheck>().enableball_mplay(_pos, _force, _rotation);
        }
        else
        {
            print(this.name + " client :" + _pos);
            BasketMultiPlayerManager.Instance.newPlayerObject2.GetComponent<posCheck>().enableball_mplay(_pos, _force, _rotation);
        }
    }

    [PunRPC]
    public void SetToIntegerRPC_Message(string _str)
    {
        if (PhotonNetwork.isMasterClient)
        {
            print("master :" + _str);
        }
        else
        {
            print("client :" + _str);
        }
    }

    /// <summary>
    /// Only logs the index together with the local role.
    /// </summary>
    [PunRPC]
    public void SetToIntegerRPC(int directionChangeIndex)
    {
        if (PhotonNetwork.isMasterClient)
        {
            print("1 theme manager :: " + directionChangeIndex);
        }
        else
        {
            print("2 theme manager :: " + directionChangeIndex);
        }

        Debug.Log(PhotonNetwork.isMasterClient + " : directionChangeIndex :" + directionChangeIndex);
    }



    /// <summary>
    /// Moves this object to the received position on either role.
    /// </summary>
    [PunRPC]
    public void SetToIntegerRPC_base(Vector3 _pos)
    {
        print(_pos + " arj..3 " + PhotonNetwork.isMasterClient);
        if (PhotonNetwork.isMasterClient)
        {
            print(this.name + " 1 theme manager :: " + _pos);
            this.transform.position = _pos;
        }
        else
        {
            print(this.name + " 2 theme manager :: " + _pos);
            this.transform.position = _pos;
        }

        Debug.Log(PhotonNetwork.isMasterClient + " : directionChangeIndex :");
    }


    /// <summary>
    /// AllBufferedViaServer routes the call through the server, so every client, the sender
    /// included, runs it in server order. It is also buffered for players who join later.
    /// </summary>
    public void RequestToNextplayer()
    {

        Debug.Log("RequestToMethodRPC nextplayer:");
        _photon.RPC("RequestToMethodNextplayer", PhotonTargets.AllBufferedViaServer);
    }



    [PunRPC]
    public void RequestToMethodNextplayer()
    {
        Debug.Log(PhotonNetwork.isMasterClient + " : RequestToMethodRequestToMethodNextplayer :");
        MultiplayerLevelComplete.myScript.StarGame2();
    }


    /// <summary>
    /// AllBuffered runs the call locally at once and on the others, and replays it for later
    /// joiners, so every client ends up with the same court index.
    /// </summary>
    public void RequestToMethod(int themeIndex)
    {
        Debug.Log("RequestToMethodRPC :" + themeIndex);
        _photon.RPC("RequestToMethodRPC", PhotonTargets.AllBuffered, themeIndex);
    }


    [PunRPC]
    public void RequestToMethodRPC(int themeIndex)
    {

        Debug.Log(PhotonNetwork.isMasterClient + " : RequestToMethodRPC :" + themeIndex);
        RequestToSetTheme(themeIndex);
    }


    /// <summary>
    /// Reached via the RPC or by a direct call. It does nothing in AI matches. Otherwise it marks
    /// the opponent as created, stores the court index and asks the manager to start the race.
    /// </summary>
    public void RequestToSetTheme(int themeIndex)
    {


        print("----------------------------------theme no" + themeIndex);

        if (!BasketMultiPlayerManager.AiMatch_bool)
        {
            BasketMultiPlayerManager.mopCreated = true;
            GameManager.myScript.SelectedCourt = themeIndex;
            BasketMultiPlayerManager.Instance.RequestToStartRace();
        }

    }
}

/// <summary>
/// Match result passed to OnNetworkReceiver.OnRequestSetToBoolean: Player results are decided by
/// this client, Oppoent results by the opponent.
/// </summary>
public enum mGameResult
{
    PlayerWin,
    PlayerLose,
    OppoentWin,
    OppoentLose,
}
