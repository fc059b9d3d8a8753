/*
 * Image effect that blurs the camera image. It downsamples to quarter size, then applies repeated
 * four-tap blits whose offsets widen each pass. After Start, Update adds 0.2 to iterations every
 * frame, so the blur keeps getting stronger and more costly. The material is static and created
 * lazily from blurShader.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[ExecuteInEditMode]
	[AddComponentMenu("Image Effects/Blur/Blur")]
	public class Blur2 : MonoBehaviour
	{
		bool Basla;

		public Shader blurShader;

		public float iterations = 3f;

		public float blurSpread = 0.6f;

		/// <summary>
		/// Shared by every instance. Disabling any instance destroys it, and the material property
		/// recreates it on the next access.
		/// </summary>
		static Material m_Material = null;

		void Update () {

			if (Basla == true) {
				iterations += 0.2f;
			}

		}

		protected Material material
		{
			get
			{
				if (m_Material == null) {
					m_Material = new Material (blurShader);
					m_Material.hideFlags = HideFlags.DontSave;
				}
				return m_Material;
			}
		}

		protected void OnDisable ()
		{
			if (m_Material) {
				DestroyImmediate (m_Material);
			}
		}

		protected void Start ()
		{
			Basla = true;

			if (!SystemInfo.supportsImageEffects) {
				enabled = false;
				return;
			}

			// Calling material here already creates the shared material, so the shader check works
			// on a real instance.
			if (!blurShader || !material.shader.isSupported) {
				enabled = false;
				return;
			}
		}

		public void FourTapCone (RenderTexture source, RenderTexture dest, int iteration)
		{
			// Pass i uses offset 0.5 + i × 0.6 with the default spread, giving 0.5, 1.1 and 1.7
			// for the first three passes.
			float offset = 0.5f + iteration * blurSpread;
			Graphics.BlitMultiTap (source, dest, material,
				new Vector2 (-offset, -offset),
				new Vector2 (-offset, offset),
				new Vector2 (offset, offset),
				new Vector2 (offset, -offset));
		}

		void DownSample4x (RenderTexture source, RenderTexture dest)
		{
			float offset = 1.0f;
			Graphics.BlitMultiTap (source, dest, material,
				new Vector2 (-offset, -offset),
				new Vector2 (-offset, offset),
				new Vector2 (offset, offset),
				new Vector2 (offset, -offset));
		}

		void OnRenderImage (RenderTexture source, RenderTexture destination)
		{
			// A 1920×1080 source gives 480×270 buffers.
			int width = source.width / 4;
			int height = source.height / 4;

			RenderTexture buffer = RenderTexture.GetTemporary (width, height, 0);

			DownSample4x (source, buffer);

			// The bound is a float, so iterations 3.2 runs passes for i = 0 to 3, which is four
			// passes.
			for (int i = 0; i < iterations; i++) {
				RenderTexture buffer2 = RenderTexture.GetTemporary (width, height, 0);
				FourTapCone (buffer, buffer2, i);
				// Each pass releases the previous buffer, so at most two temporaries are held at
				// once.
				RenderTexture.ReleaseTemporary (buffer);
				buffer = buffer2;
			}

			Graphics.Blit (buffer, destination);
			RenderTexture.ReleaseTemporary (buffer);
		}
	}
}
