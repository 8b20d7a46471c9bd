// Stand-ins for the asset-store scripts the game uses: the first-person controller (FPSController,
// FPSInputController), the hit scripts of the shooter kit (Hit_Body, AS_BulletHiter) and the spline
// walker (SWS.splineMove). Empty components: the scripts only find, disable or remove them.
using UnityEngine;

public class FPSController : MonoBehaviour { }

public class FPSInputController : MonoBehaviour { }

public class Hit_Body : MonoBehaviour { }

public class AS_BulletHiter : MonoBehaviour { }

namespace SWS
{
    public class splineMove : MonoBehaviour { }
}
