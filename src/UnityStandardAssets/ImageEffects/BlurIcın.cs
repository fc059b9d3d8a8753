/*
 * Enables the referenced Blur2 component Sure seconds after Start, measured in scaled time.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.ImageEffects;

namespace UnityStandardAssets.ImageEffects
{
	public class BlurIcın : MonoBehaviour
	{
		public float Sure;

		public Blur2 Blur;

		[ExecuteInEditMode]
		[AddComponentMenu("Image Effects/Blur/Blur")]
		void Start () {

			StartCoroutine (Delay ());

		}


		IEnumerator Delay ()
		{
			yield return new WaitForSeconds (Sure);
			Blur.enabled = true;

		}
	}
}
