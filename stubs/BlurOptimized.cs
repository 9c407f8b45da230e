// Stand-in for Unity Standard Assets' BlurOptimized image effect, written for this project. It is not
// Unity's code. Nothing is rendered; the component is only switched on and off (Behaviour.enabled).
namespace UnityStandardAssets.ImageEffects {
    public class BlurOptimized : UnityEngine.MonoBehaviour {
    }
}
