/*
 * Replays a shot thrown by the other networked player and keeps that player's animation and ball
 * visibility in step. enableball_mplay picks the match ball for this client's Photon role, freezes
 * it at the received pose and starts ThrowBall_mplay, which releases it with the received force
 * and, three seconds later, detaches it and, on the master client, brings the other player's own
 * ball back with AnimState 0. SetCharAnim drives the same refOrgball and PlayerAnim fields on the
 * OtherPlayer's posCheck, so that object must carry this component with both fields assigned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class posCheck : MonoBehaviour
 {
    /// <summary>
    /// Debug label; Update rewrites it with this object's position every frame.
    /// </summary>
    public TextMesh _tex;
    public GameObject _mBallpos;
    public GameObject _opball;
    public GameObject _opballref;
    public GameObject Animball;
    /// <summary>
    /// Hidden by SetCharAnim when AnimState is 1 and shown again for any other state or after a
    /// replayed throw.
    /// </summary>
    public GameObject refOrgball;  //its use to on/off of original ball
    public Animator PlayerAnim;

    void Start()
    {
    }

    //fetch the data to make it vissble to other user from host
    public void enableball_mplay(Vector3 _pos, Vector3 _force, Quaternion _rotation)
    {
        print("enableball...."+ _pos);
        if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
        {
            if (PhotonNetwork.isMasterClient)
            {
                // The master client replays with _mball1 under newPlayerObject; other clients use
                // _mball2 under newPlayerObject2.
                _opball = BasketMultiPlayerManager.Instance._mball1;
                _opball.transform.name = "oppBall_1";
                // Zeroing velocity and making the body kinematic stops leftover motion, so the
                // position and rotation set next hold until the coroutine releases the ball.
                _opball.GetComponent<Rigidbody>().velocity = Vector3.zero;
                _opball.GetComponent<Rigidbody>().isKinematic = true;
                _opball.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject.transform;
                _opball.transform.position = _pos;
                _opball.transform.rotation = _rotation;
                StartCoroutine(ThrowBall_mplay(_opball, _force));
            }
            else
            {
                _opball = BasketMultiPlayerManager.Instance._mball2;
                _opball.transform.name = "oppBall_2";
                _opball.GetComponent<Rigidbody>().velocity = Vector3.zero;
                _opball.GetComponent<Rigidbody>().isKinematic = true;
                _opball.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject2.transform;
                _opball.transform.position = _pos;
                _opball.transform.rotation = _rotation;
                StartCoroutine(ThrowBall_mplay(_opball, _force));
            }
        }
    }

    //make int for aniamtion(shoot, idle, holding)
    public void SetCharAnim(GameObject charAnim, int Value)
    {
        if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
        {
            if (PhotonNetwork.isMasterClient)
            {
                if (BasketMultiPlayerManager.Instance.OtherPlayer != null)
                {
                    print(" name.op.... " + BasketMultiPlayerManager.Instance.OtherPlayer.name);

                    print("---------- 1: " + Value + " anim..." + charAnim.name);

                    // Value 1 hides the other player's own ball; any other value, such as 0, shows
                    // it again before the animator state is set.
                    if (Value == 1)
                    {
                        BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().refOrgball.SetActive(false);
                    }
                    else
                    {
                        BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().refOrgball.SetActive(true);
                    }
                    BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().PlayerAnim.SetInteger("AnimState", Value);
                }
            }
            else
            {
                if (BasketMultiPlayerManager.Instance.OtherPlayer != null)
                {
                    print(" name.op.v... " + BasketMultiPlayerManager.Instance.OtherPlayer.name);

                    // This branch does the same work as the master branch; only the log text
                    // differs, and charAnim is used only in these logs.
                    print("------------------ 2: " + Value + " anim..." + charAnim.name);
                    if (Value == 1)
                    {
                        BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().refOrgball.SetActive(false);
                    }
                    else
                    {
                        BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().refOrgball.SetActive(true);
                    }
                    BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().PlayerAnim.SetInteger("AnimState", Value);
                }
            }
        }
    }

    IEnumerator ThrowBall_mplay(GameObject _ball, Vector3 _force)
    {
        // Suspends the coroutine before any physics change, so the release happens on a later
        // frame than the pose reset done by the caller.
        yield return new WaitForSeconds(0.0f);

        _ball.GetComponent<Rigidbody>().isKinematic = false;
        // The impulse is applied in the ball's local space with its z component negated, so the
        // local-forward part points opposite to the sent value.
        _ball.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(_force.x, _force.y, -_force.z), ForceMode.Impulse);
        _ball.GetComponent<Rigidbody>().AddTorque(0f, 0f, -30);
        _ball.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

        // The ball flies for three seconds before it leaves its parent and the other player's ball
        // is shown again.
        yield return new WaitForSeconds(3f);

        _ball.transform.parent = null;

        //to off of Calculated ball and on original ball 
        if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck() && PhotonNetwork.isMasterClient)
        {
            print("this....a " + this.name);
            if (BasketMultiPlayerManager.Instance.OtherPlayer)
            {
                BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().refOrgball.SetActive(true);
                BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().PlayerAnim.SetInteger("AnimState", 0);
            }
            else
            {
                BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().refOrgball.SetActive(true);
                BasketMultiPlayerManager.Instance.OtherPlayer.GetComponent<posCheck>().PlayerAnim.SetInteger("AnimState", 0);
            }
        }
    }

    void Update()
    {
        _tex.text = string.Empty + this.transform.position;
        // Turns the label 0.7 degrees about the up axis each frame, so its spin speed follows the
        // frame rate.
        this._tex.gameObject.transform.Rotate(Vector3.up * 0.7f);
    }
}
