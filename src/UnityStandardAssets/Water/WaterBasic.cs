/*
 * Scrolls the shared water material's _WaveOffset every frame, in the editor as well, by
 * multiplying WaveSpeed by time and _WaveScale and wrapping each component into 0..1.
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
            var waveScale = mat.GetFloat("_WaveScale");

            var t = (Time.time/20.0f);

            // Example: with WaveSpeed.x 2, _WaveScale 0.1 and Time.time 150, t is 7.5 and x is
            // 1.5, which Mathf.Repeat wraps to 0.5.
            var offsetClamped = v * (t * waveScale);
            var clampedValue = new Vector4(Mathf.Repeat(offsetClamped.x, 1.0f), Mathf.Repeat(offsetClamped.y, 1.0f), Mathf.Repeat(offsetClamped.z, 1.0f), Mathf.Repeat(offsetClamped.w, 1.0f));
            mat.SetVector("_WaveOffset", clampedValue);
        }
	}
}
