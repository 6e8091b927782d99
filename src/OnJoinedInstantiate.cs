/*
 * When the local client joins a room, network-instantiates each listed prefab by name at a random
 * point on a flat ring around the spawn point.
 */
using UnityEngine;

public class OnJoinedInstantiate : MonoBehaviour
{
    public Transform SpawnPosition;
    public float PositionOffset = 2.0f;
    public GameObject[] PrefabsToInstantiate;		// set in inspector


    public void OnJoinedRoom()
    {
        if (this.PrefabsToInstantiate != null)
        {
            foreach (GameObject go in this.PrefabsToInstantiate)
            {
                Debug.Log("Instantiating: " + go.name);

                // Falls back to one unit above the world origin when no spawn transform is set.
                Vector3 position = Vector3.up;
                if (this.SpawnPosition != null)
                {
                    position = this.SpawnPosition.position;
                }

                // Zeroing y and normalizing gives a flat unit direction, so each object lands
                // PositionOffset units away; e.g. (0.3,0.5,0.4) becomes (0.6,0,0.8), times 2 by
                // default.
                Vector3 offset = Random.insideUnitSphere;
                offset.y = 0;
                offset = offset.normalized;
                Vector3 postioninRadius = position + this.PositionOffset * offset;

                PhotonNetwork.Instantiate(go.name, postioninRadius, Quaternion.identity, 0);
            }
        }
    }
}
