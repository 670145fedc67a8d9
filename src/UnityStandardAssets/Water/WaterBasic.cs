/*
 * Scrolls the material's waves every frame, in the editor too, by writing _WaveOffset from
 * WaveSpeed, _WaveScale and time. It edits sharedMaterial, so every renderer that uses that
 * material sees the change.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        private void Update()
        {
            var renderer = GetComponent<Renderer>();
            if (!renderer)
            {
                return;
            }

            var mat = renderer.sharedMaterial;
            if (!mat)
            {
                return;
            }

            var v = mat.GetVector("WaveSpeed");
            var scale = mat.GetFloat("_WaveScale");

            var t = (Time.time/20.0f);
            var offsetVector4 = v*(t*scale);
            // Each component wraps into [0,1), e.g. 1.3 becomes 0.3, so offsets stay small as time
            // grows.
            var offset = new Vector4(Mathf.Repeat(offsetVector4.x, 1.0f), Mathf.Repeat(offsetVector4.y, 1.0f), Mathf.Repeat(offsetVector4.z, 1.0f), Mathf.Repeat(offsetVector4.w, 1.0f));

            mat.SetVector("_WaveOffset", offset);
        }
    }
}
