// Stand-in for the Unity engine (not Unity itself): the built-in components and assets the scripts use.
// Nothing is rendered, heard or animated: components keep their state for the scripts and the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;

        /// <summary>Every clip played, in order (stand-in only).</summary>
        public List<AudioClip> Played = new List<AudioClip>();

        public void Play() { PlayOneShot(clip); }

        public void PlayOneShot(AudioClip clip)
        {
            if (isActiveAndEnabled) Played.Add(clip);
            else Debug.LogWarning("Can not play a disabled audio source");
        }

        internal override void Cloned() { base.Cloned(); Played = new List<AudioClip>(); }
    }

    public sealed class Animator : Behaviour
    {
        public float speed = 1;
        public RuntimeAnimatorController runtimeAnimatorController;

        /// <summary>The state the controller is in; the host sets it, as a controller would (stand-in only).</summary>
        public string State = "";

        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name) { return bools.TryGetValue(name, out bool b) && b; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        /// <summary>
        /// The layer argument is ignored and the state comes from State, unlike Unity, where each
        /// layer has its own current state.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo(State); }

        internal override void Cloned() { base.Cloned(); bools = new Dictionary<string, bool>(bools); }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) { return state == name; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public sealed class AnimationClip : Object
    {
        public float length;
    }

    public sealed class Animation : Behaviour
    {
        /// <summary>
        /// Does nothing in this stub, while Unity stops the named animation.
        /// </summary>
        public void Stop(string name) { }
    }

    public sealed class Camera : Behaviour { }

    public sealed class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    public sealed class CanvasGroup : Behaviour
    {
        public bool interactable = true, blocksRaycasts = true;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public sealed class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;

        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
    }

    public sealed class Shader : Object
    {
        /// <summary>
        /// Always true in this stub, unlike Unity, which reports whether the graphics hardware can
        /// run the shader.
        /// </summary>
        public bool isSupported { get { return true; } }
    }

    public class Texture : Object { }

    public sealed class Texture2D : Texture { }

    public sealed class Font : Object { }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }

    public sealed class RenderTexture : Texture
    {
        public int width, height;

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture { width = width, height = height }; }
        public static void ReleaseTemporary(RenderTexture texture) { }
    }

    public static class Graphics
    {
        /// <summary>
        /// Both blits leave dest untouched in this stub, while Unity copies source into dest.
        /// </summary>
        public static void Blit(RenderTexture source, RenderTexture dest) { }
        public static void BlitMultiTap(RenderTexture source, RenderTexture dest, Material material, params Vector2[] offsets) { }
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    /// <summary>A box in world space around the object's position; rotation and scale are ignored.</summary>
    public sealed class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;

        internal Vector3 Min { get { return transform.position + center - size * 0.5f; } }
        internal Vector3 Max { get { return transform.position + center + size * 0.5f; } }

        internal bool Holds(Vector3 p) { return p.x > Min.x && p.x < Max.x && p.y > Min.y && p.y < Max.y && p.z > Min.z && p.z < Max.z; }

        internal bool Overlaps(BoxCollider o)
        {
            Vector3 a = Min, b = Max, c = o.Min, d = o.Max;
            return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider of an active object along the ray, leaving out one that holds the origin.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default(RaycastHit);
            foreach (BoxCollider box in Host.Colliders())
            {
                if (box.Holds(ray.origin)) continue;
                float near = 0, far = maxDistance;
                Vector3 min = box.Min, max = box.Max;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (d[i] == 0)
                    {
                        if (o[i] < lo[i] || o[i] > hi[i]) near = far + 1;
                        continue;
                    }
                    float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far && (hit.collider is null || near < hit.distance))
                    hit = new RaycastHit { collider = box, distance = near };
            }
            return !(hit.collider is null);
        }
    }
}
