/*
 * Each frame, for the local owner only, reads the drag state from the main camera's InputToEvent,
 * records the object's position when a drag begins, eases the object along the drag while it
 * lasts, and clears the record when it ends.
 */
using UnityEngine;

/// <summary>
/// Moves the locally owned networked object while the main camera's input reports a drag
/// </summary>

public class ClickAndDrag : Photon.MonoBehaviour
{
    private Vector3 camOnPress;
    private bool following;
    private float factor = -0.1f;

    private void Update()
    {
        if ( !this.photonView.isMine )
        {
            return;
        }

        InputToEvent camInput = Camera.main.GetComponent<InputToEvent>();
        if (camInput == null) return;

        if (!following)
        {
            if (camInput.Dragging)
            {
                camOnPress = transform.position;
                following = true;
            }
            else
            {
                return;
            }
        }
        else if (camInput.Dragging)
        {
            // With factor -0.1 this adds a tenth of the drag: a drag of (100, 50) puts the target
            // 10 along x and 5 along z from the start.
            var targetPos = camOnPress - new Vector3(camInput.DragVector.x, 0, camInput.DragVector.y) * factor;
            // Only a small fraction of the gap closes each frame, so the object trails the target.
            transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * 0.5f);
        }
        else {
            camOnPress = Vector3.zero;
            following = false;
        }
    }
}
