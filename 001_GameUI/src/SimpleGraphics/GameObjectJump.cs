/*
 * Makes its object bob on local y: each period of 1 / jumps_per_second seconds it rises from 0 to
 * jump_height and back along a half sine.
 */
using UnityEngine;

namespace SimpleGraphics
{
    class GameObjectJump : MonoBehaviour
    {
        public float jump_height;
        public float jumps_per_second = 1.0f;

        public float start_time = 0.0f;

        private void Start()
        {
            start_time = Time.realtimeSinceStartup;
        }

        // Update is called once per frame
        void Update()
        {
            // Real time ignores time scale. Example: 2 jumps per second at 1.3 s gives fraction
            // 0.6 and sin(0.6π) ≈ 0.95 of jump_height.
            float time_delta = Time.realtimeSinceStartup - start_time;
            float time_out_of_period = (time_delta * jumps_per_second) - Mathf.Floor(time_delta * jumps_per_second);
            float height_fract = Mathf.Sin(time_out_of_period * Mathf.PI);
            float height = Mathf.Lerp(0.0f, jump_height, height_fract);

            Vector3 pos = transform.localPosition;
            // Overwrites local y every frame, so any other y set on this object is lost.
            pos.y = height;
            transform.localPosition = pos;
        }
    }
}
