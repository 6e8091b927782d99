/*
 * On click, either loads the scene named by ResourceToLoad or opens it as a URL, depending on
 * ResourceTypeToLoad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnClickLoadSomething : MonoBehaviour
{
    public enum ResourceTypeOption : byte
    {
        Scene,
        Web
    }

    public ResourceTypeOption ResourceTypeToLoad;
    public string ResourceToLoad;

    public void OnClick()
    {
        // A value outside the two enum members matches no case and does nothing.
        switch (ResourceTypeToLoad)
        {
            case ResourceTypeOption.Scene:
                {
                    SceneManager.LoadScene(this.ResourceToLoad);
                }
                break;

            case ResourceTypeOption.Web:
                {
                    Application.OpenURL(this.ResourceToLoad);
                }
                break;
        }
    }
}
