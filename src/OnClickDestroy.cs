using UnityEngine;
using System.Collections;


/// <summary>
/// Destroying over the network needs this object's PhotonView.
/// </summary>
[RequireComponent(typeof(PhotonView))]
public class OnClickDestroy : Photon.MonoBehaviour
{
    public bool DestroyByRpc;

    public void OnClick()
    {
        if (!this.DestroyByRpc)
        {
            PhotonNetwork.Destroy(this.gameObject);
        }
        else
        {
            // Buffered, so clients that join later also remove this object.
            this.photonView.RPC("DestroyRpc", PhotonTargets.AllBuffered);
        }
    }


    [PunRPC]
    public IEnumerator DestroyRpc()
    {
        Destroy(this.gameObject);

        // Waits one frame after Destroy before the view ID is released.
        yield return 0;

        // the owner will clean up the view ID. the ownership can be transferred afterwards

        PhotonNetwork.UnAllocateViewID(this.photonView.viewID);
    }

}
