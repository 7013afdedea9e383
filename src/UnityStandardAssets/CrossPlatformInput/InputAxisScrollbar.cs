/*
 * Maps a value from 0 to 1 onto the named axis from -1 to 1; 0.5 gives 0.
 */
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis;

        private void Update()
        {
        }

        public void HandleInput(float value)
        {
            CrossPlatformInputManager.SetAxis(axis, (value*2f) - 1f);
        }
    }
}
