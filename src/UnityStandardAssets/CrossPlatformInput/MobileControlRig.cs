using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>
    /// OnEnable also runs in the editor, so the child controls show while editing.
    /// </summary>
    [ExecuteInEditMode]
    public class MobileControlRig : MonoBehaviour
    {
        private void OnEnable()
        {
            CheckEnableControlRig();
        }


        private void Start()
        {
            // we do this step so that if there's no event system in the scene, it's created.
            EventSystem eventSystem = FindObjectOfType<EventSystem>();
            // The on-screen controls need an EventSystem to get pointer events, so one is created
            // with a StandaloneInputModule if the scene has none.
            if (eventSystem == null)
            {
                var es = new GameObject("EventSystem");
                es.AddComponent<EventSystem>();
                es.AddComponent<StandaloneInputModule>();
            }
        }
        

        // this is used to turn the rig on or off according to the current platform,
        // it means mobile specific controls are not shown on standalone etc
        private void CheckEnableControlRig()
        {
            // Always passes true, so the controls are shown on every platform.
            EnableControlRig(true);
        }


        private void EnableControlRig(bool enabled)
        {
            // Only direct children are toggled, and deeper objects follow through their parent.
            foreach (Transform t in transform)
            {
                t.gameObject.SetActive(enabled);
            }
        }
    }
}
