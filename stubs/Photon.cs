// Stand-in for Photon PUN 1 (PhotonNetwork, PhotonView, Photon.MonoBehaviour, RPCs, rooms, ExitGames Hashtable, InputToEvent): one client alone, no server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace ExitGames.Client.Photon
{
	/// <summary>Photon's Hashtable: a missing key reads as null instead of throwing.</summary>
	public class Hashtable : Dictionary<object, object>
	{
		public new object this[object key]
		{
			get { object v; return TryGetValue(key, out v) ? v : null; }
			set { base[key] = value; }
		}
	}
}

namespace Photon
{
	/// <summary>A MonoBehaviour with a photonView: the PhotonView on its GameObject (added if missing).</summary>
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		private PhotonView pvCache;

		public PhotonView photonView
		{
			get
			{
				if (pvCache == null)
				{
					pvCache = GetComponent<PhotonView>();
					if (pvCache == null && gameObject != null) pvCache = gameObject.AddComponent<PhotonView>();
				}
				return pvCache;
			}
		}
	}
}

public enum PhotonTargets { All, Others, MasterClient, AllBuffered, AllBufferedViaServer }

public enum DisconnectCause { }

public enum ClientState { Disconnected, Connecting, ConnectedToMaster, Joining, Joined }

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public class TypedLobby
{
}

public class RoomOptions
{
	public byte maxPlayers;
	public bool isVisible = true;
	public bool isOpen = true;
	public ExitGames.Client.Photon.Hashtable customRoomProperties;
	public string[] customRoomPropertiesForLobby = new string[0];
}

public class RoomInfo
{
	public string name { get; protected set; }
	public int playerCount { get; internal set; }
	public byte maxPlayers { get; internal set; }
	public bool open { get; set; }
	public bool visible { get; set; }
	public ExitGames.Client.Photon.Hashtable customProperties { get; internal set; }
	public override string ToString() { return "Room: '" + name + "' " + (visible ? "visible" : "hidden") + "," + (open ? "open" : "closed") + " " + maxPlayers + "/" + playerCount + " players."; }
}

public class Room : RoomInfo
{
	internal int masterClientId;

	internal Room(string roomName, RoomOptions options)
	{
		options = options ?? new RoomOptions();
		name = roomName;
		maxPlayers = options.maxPlayers;
		open = options.isOpen;
		visible = options.isVisible;
		customProperties = new ExitGames.Client.Photon.Hashtable();
		if (options.customRoomProperties != null) foreach (var kv in options.customRoomProperties) customProperties[kv.Key] = kv.Value;
	}
}

public class PhotonPlayer
{
	public int ID { get; internal set; }

	public PhotonPlayer(int actorID) { ID = actorID; }
	public bool isMasterClient { get { return PhotonNetwork.room != null && PhotonNetwork.room.masterClientId == ID; } }
}

public struct PhotonMessageInfo
{
}

/// <summary>
/// The stream OnPhotonSerializeView writes to (isWriting) or reads from. With no other player in the
/// room nothing is serialized (as PUN skips it), so none is ever made.
/// </summary>
public class PhotonStream
{
	private readonly List<object> data = new List<object>();
	private int readPos;
	private readonly bool write;

	public bool isWriting { get { return write; } }

	public void SendNext(object obj)
	{
		if (!write) { Debug.LogError("Error: you cannot write/send to this stream as it's not writing. Check isWriting."); return; }
		data.Add(obj);
	}

	public object ReceiveNext()
	{
		if (write) { Debug.LogError("Error: you cannot read this stream that you are writing! Check isReading."); return null; }
		if (readPos >= data.Count) { Debug.LogError("Error: no more data to read from this stream."); return null; }
		return data[readPos++];
	}
}

/// <summary>
/// A networked object's identity. Views made by PhotonNetwork.Instantiate belong to the local
/// player; a scene view (ownerId 0, viewID set by the scene) belongs to the master client.
/// </summary>
public class PhotonView : Photon.MonoBehaviour
{
	public int viewIdField;
	public int ownerId;

	public int viewID { get { return viewIdField; } set { viewIdField = value; } }
	public bool isSceneView { get { return ownerId == 0; } }
	public bool isMine { get { return isSceneView ? PhotonNetwork.isMasterClient : ownerId == PhotonNetwork.player.ID; } }

	/// <summary>
	/// Sends an RPC: outside a room nothing runs (PUN logs and drops it). In a room the only client is
	/// this one: All, AllBuffered and MasterClient (this client being master) run here at once;
	/// AllBufferedViaServer comes back from the "server" on the next frame; Others reaches nobody.
	/// </summary>
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		if (!PhotonNetwork.connected)
		{
			Debug.LogError("Cannot send messages when not connected. Either connect to Photon OR use offline mode!");
			return;
		}
		if (!PhotonNetwork.inRoom)
		{
			Debug.LogWarning("RPCs can only be sent in rooms. Call of \"" + methodName + "\" gets executed locally only, if at all.");
			return;
		}
		parameters = parameters ?? new object[0];
		switch (target)
		{
			case PhotonTargets.All:
			case PhotonTargets.AllBuffered:
				ExecuteRpc(methodName, parameters);
				break;
			case PhotonTargets.MasterClient:
				if (PhotonNetwork.isMasterClient) ExecuteRpc(methodName, parameters);
				break;
			case PhotonTargets.AllBufferedViaServer:
				PhotonNetwork.Enqueue(() => { if (this != null) ExecuteRpc(methodName, parameters); });
				break;
		}
	}

	/// <summary>Runs every [PunRPC] method of that name, on this GameObject's MonoBehaviours, whose parameters take the arguments.</summary>
	internal void ExecuteRpc(string methodName, object[] args)
	{
		bool found = false;
		foreach (var mb in GetComponents<UnityEngine.MonoBehaviour>())
		{
			foreach (var m in mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (m.Name != methodName || !m.IsDefined(typeof(PunRPC), true)) continue;
				object[] call = MatchArgs(m.GetParameters(), args);
				if (call == null) continue;
				found = true;
				try
				{
					object result = m.Invoke(mb, call);
					if (result is IEnumerator routine) mb.StartCoroutine(routine);
				}
				catch (TargetInvocationException ex) { Engine.Report(ex.InnerException); }
				break;
			}
		}
		if (!found)
		{
			Debug.LogError("PhotonView with ID " + viewID + " has no method \"" + methodName + "\" marked with the [PunRPC](C#) property! Args: "
				+ string.Join(", ", args.Select(a => a == null ? "null" : a.GetType().Name)));
		}
	}

	private static object[] MatchArgs(ParameterInfo[] ps, object[] args)
	{
		int n = ps.Length;
		if (args.Length > n) return null;
		var call = new object[ps.Length];
		for (int i = 0; i < n; i++)
		{
			Type t = ps[i].ParameterType;
			if (i >= args.Length)
			{
				if (!ps[i].HasDefaultValue) return null;
				call[i] = ps[i].DefaultValue;
			}
			else if (args[i] == null ? t.IsValueType && Nullable.GetUnderlyingType(t) == null : !t.IsInstanceOfType(args[i])) return null;
			else call[i] = args[i];
		}
		return call;
	}
}

/// <summary>Runs PUN's network loop: delivers, once per frame, what the "server" answered since the last frame.</summary>
public class PhotonHandler : UnityEngine.MonoBehaviour
{
	private void Update()
	{
		PhotonNetwork.Deliver();
	}
}

/// <summary>
/// The network API for one client alone. Calls act at once on local state where PUN does
/// (disconnecting); what needs the server's answer (connecting, joining, creating) is queued and
/// delivered on the next frame by a PhotonHandler on a hidden "PhotonMono" GameObject (kept across
/// scenes), where the state changes and the callbacks go by name to every active MonoBehaviour
/// (Engine.Broadcast), as PUN sends them. Host-facing: Reset().
/// </summary>
public static class PhotonNetwork
{
	private const int MAX_VIEW_IDS = 1000;

	/// <summary>Set by the game (false); connecting always arrives on the master server, never in a lobby.</summary>
	public static bool autoJoinLobby = true;
	public static ClientState connectionStateDetailed { get; private set; }
	public static Room room { get; private set; }
	public static readonly PhotonPlayer player = new PhotonPlayer(-1);

	public static bool connected { get { return connectionStateDetailed >= ClientState.ConnectedToMaster; } }
	public static bool inRoom { get { return connectionStateDetailed == ClientState.Joined; } }
	public static bool isMasterClient { get { return player.isMasterClient; } }
	public static PhotonPlayer[] otherPlayers { get { return new PhotonPlayer[0]; } }

	private class Pending { public int frame; public Action action; }
	private static readonly List<Pending> queue = new List<Pending>();
	private static GameObject handler;
	private static readonly HashSet<int> allocatedIds = new HashSet<int>();
	private static readonly List<GameObject> instantiated = new List<GameObject>();

	/// <summary>Host/test-facing: back to disconnected, with nothing pending.</summary>
	public static void Reset()
	{
		queue.Clear();
		allocatedIds.Clear();
		instantiated.Clear();
		if (handler != null) UnityEngine.Object.Destroy(handler);
		handler = null;
		room = null;
		player.ID = -1;
		connectionStateDetailed = ClientState.Disconnected;
	}

	internal static void Enqueue(Action action)
	{
		if (handler == null || !Engine.Objects.Contains(handler))
		{
			handler = new GameObject("PhotonMono");
			handler.AddComponent<PhotonHandler>();
			UnityEngine.Object.DontDestroyOnLoad(handler);
		}
		queue.Add(new Pending { frame = Time.frameCount, action = action });
	}

	/// <summary>Runs what was queued before this frame; what those answers queue waits for the next one.</summary>
	internal static void Deliver()
	{
		var due = queue.Where(p => p.frame != Time.frameCount).ToList();
		foreach (var p in due)
		{
			if (queue.Remove(p)) p.action();
		}
	}

	public static bool ConnectUsingSettings(string gameVersion)
	{
		if (connectionStateDetailed != ClientState.Disconnected)
		{
			Debug.LogWarning("ConnectUsingSettings() failed. Can only connect while in state 'Disconnected'. Current state: " + connectionStateDetailed);
			return false;
		}
		connectionStateDetailed = ClientState.Connecting;
		Enqueue(() =>
		{
			connectionStateDetailed = ClientState.ConnectedToMaster;
			Engine.Broadcast("OnConnectedToMaster");
		});
		return true;
	}

	/// <summary>Does nothing when already disconnected. Otherwise leaves any room at once.</summary>
	public static void Disconnect()
	{
		if (connectionStateDetailed == ClientState.Disconnected) return;
		queue.Clear();
		CleanUpRoom();
		connectionStateDetailed = ClientState.Disconnected;
	}

	private static bool ReadyOnMaster(string operation)
	{
		if (connectionStateDetailed == ClientState.ConnectedToMaster) return true;
		Debug.LogError(operation + " failed. Client is not on Master Server or not yet ready to call operations. Wait for callback: OnConnectedToMaster. State: " + connectionStateDetailed);
		return false;
	}

	/// <summary>There is never another player's room to find: OnPhotonRandomJoinFailed(object[] { code 32760, "No match found" }) on the next frame.</summary>
	public static bool JoinRandomRoom()
	{
		if (!ReadyOnMaster("JoinRandomRoom")) return false;
		ClientState back = connectionStateDetailed;
		connectionStateDetailed = ClientState.Joining;
		Enqueue(() =>
		{
			connectionStateDetailed = back;
			Engine.Broadcast("OnPhotonRandomJoinFailed", new object[] { (short)32760, "No match found" });
		});
		return true;
	}

	/// <summary>This client becomes master of its own room (a null name gets a generated one): OnJoinedRoom on the next frame.</summary>
	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (!ReadyOnMaster("CreateRoom")) return false;
		connectionStateDetailed = ClientState.Joining;
		Enqueue(() =>
		{
			EnterOwnRoom(roomName, roomOptions);
			Engine.Broadcast("OnJoinedRoom");
		});
		return true;
	}

	private static void EnterOwnRoom(string roomName, RoomOptions roomOptions)
	{
		room = new Room(string.IsNullOrEmpty(roomName) ? Guid.NewGuid().ToString() : roomName, roomOptions);
		player.ID = 1;
		room.masterClientId = player.ID;
		room.playerCount = 1;
		connectionStateDetailed = ClientState.Joined;
	}

	private static void CleanUpRoom()
	{
		foreach (var go in instantiated) if (go != null) UnityEngine.Object.Destroy(go);
		instantiated.Clear();
		allocatedIds.Clear();
		room = null;
		player.ID = -1;
	}

	/// <summary>Prefabs by name, looked up before Resources (PUN's cache; the host may fill it).</summary>
	public static readonly Dictionary<string, GameObject> PrefabCache = new Dictionary<string, GameObject>();

	/// <summary>
	/// In a room only: the prefab from PrefabCache or Resources (or, if there is none, an empty
	/// GameObject of that name) at that place, its PhotonViews (one is added if it has none) owned by this client with
	/// new view IDs; OnPhotonInstantiate(PhotonMessageInfo) is sent to it.
	/// </summary>
	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data = null)
	{
		if (!inRoom)
		{
			Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Client should be in a room. Current connectionStateDetailed: " + connectionStateDetailed);
			return null;
		}
		GameObject prefab;
		if (!PrefabCache.TryGetValue(prefabName, out prefab) || prefab == null)
		{
			prefab = Resources.Load<GameObject>(prefabName);
			// The Resources stand-in answers a missing prefab with a blank placeholder (a lone Transform).
			if (prefab != null && prefab.GetComponentsInChildren<Component>(true).Length <= 1) prefab = null;
			if (prefab != null) PrefabCache[prefabName] = prefab;
		}
		GameObject go;
		if (prefab != null)
		{
			// IDs go on the prefab's views before the copy is made, so its Awake already sees them.
			var views = prefab.GetComponentsInChildren<PhotonView>(true);
			var saved = views.Select(v => new[] { v.viewID, v.ownerId }).ToList();
			int[] ids = views.Select(v => AllocateViewID(player.ID)).ToArray();
			for (int i = 0; i < views.Length; i++) SetView(views[i], ids[i]);
			go = UnityEngine.Object.Instantiate(prefab, position, rotation);
			for (int i = 0; i < views.Length; i++)
			{
				views[i].viewID = saved[i][0]; views[i].ownerId = saved[i][1];
			}
		}
		else
		{
			go = new GameObject(prefabName);
			go.transform.position = position;
			go.transform.rotation = rotation;
		}
		if (go.GetComponentInChildren<PhotonView>(true) == null)
		{
			int id = AllocateViewID(player.ID);
			SetView(go.AddComponent<PhotonView>(), id);
		}
		instantiated.Add(go);
		return go;
	}

	private static void SetView(PhotonView view, int id)
	{
		view.viewID = id;
		view.ownerId = player.ID;
	}

	/// <summary>Destroys a networked object this client may control, freeing its view IDs.</summary>
	public static void Destroy(GameObject targetGo)
	{
		if (targetGo == null) { Debug.LogError("Failed to 'network-remove' GameObject because it's null."); return; }
		var views = targetGo.GetComponentsInChildren<PhotonView>(true);
		if (views.Length == 0) { Debug.LogError("Failed to 'network-remove' GameObject because has no PhotonView components: " + targetGo); return; }
		var view = views[0];
		if (inRoom && !view.isMine && !isMasterClient)
		{
			Debug.LogError("Failed to 'network-remove' GameObject. Client is neither owner nor masterClient taking over for owner who left: " + view);
			return;
		}
		foreach (var v in views) allocatedIds.Remove(v.viewID);
		instantiated.Remove(targetGo);
		UnityEngine.Object.Destroy(targetGo);
	}

	/// <summary>A free view ID of this player's range (player.ID * 1000 + 1 ...).</summary>
	private static int AllocateViewID(int ownerId)
	{
		int first = Math.Max(ownerId, 0) * MAX_VIEW_IDS;
		for (int id = first + 1; id < first + MAX_VIEW_IDS; id++)
		{
			if (allocatedIds.Add(id)) return id;
		}
		throw new Exception("AllocateViewID() failed. User " + ownerId + " is out of subIds, as all viewIDs are used.");
	}

	public static void UnAllocateViewID(int viewID)
	{
		if (!allocatedIds.Remove(viewID)) Debug.LogWarning("UnAllocateViewID() should be called after the PhotonView was destroyed (GameObject.Destroy()). ViewID: " + viewID + " still found in: " + room);
	}
}

/// <summary>
/// PUN's input utility on a camera: Dragging while mouse button 0 is held, DragVector the screen
/// distance from the press point (zero when not dragging). Reads UnityEngine.Input each frame.
/// </summary>
public class InputToEvent : UnityEngine.MonoBehaviour
{
	private Vector2 pressedPosition = Vector2.zero;
	private Vector2 currentPos = Vector2.zero;

	public bool Dragging { get; private set; }
	public Vector2 DragVector { get { return Dragging ? currentPos - pressedPosition : Vector2.zero; } }

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			pressedPosition = currentPos = Input.mousePosition;
			Dragging = true;
		}
		else if (Input.GetMouseButtonUp(0))
		{
			Dragging = false;
			pressedPosition = Vector2.zero;
		}
		else if (Input.GetMouseButton(0))
		{
			currentPos = Input.mousePosition;
		}
	}
}
