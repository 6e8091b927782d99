// Stand-in for the SplineController/SplineInterpolator camera path scripts: the game only switches them off (enabled).
using UnityEngine;

public class SplineInterpolator : MonoBehaviour
{
}

public class SplineController : MonoBehaviour
{
}
