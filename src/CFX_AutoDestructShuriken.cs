/*
 * After enabling, polls the particle system every half second and, once nothing is alive,
 * deactivates or destroys the object and ends the loop.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
    public bool OnlyDeactivate;

    void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive ()
    {
        while(true) {
            yield return new WaitForSeconds(0.5f);
            // Passing true includes child particle systems in the check.
            if(!GetComponent<ParticleSystem>().IsAlive(true))
            {
                if(OnlyDeactivate) 
                { 
                    this.gameObject.SetActive(false);
                }
                else {
                    GameObject.Destroy(this.gameObject);
                }
                
                break;
            }
        }
    }
}
