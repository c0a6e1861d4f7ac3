// Stand-in for the Unity engine, not Unity's code: vectors and angles, bodies, materials, shader
// keywords, meshes, sound and the script attributes. Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity stores a Quaternion as a rotation and reads eulerAngles back in [0, 360), so
    /// Euler(-90) reads 270 there; this stub returns the angles unchanged.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public Vector3 normalized
        {
            // Unity gives zero for any magnitude up to 1e-5; this stub gives zero only at exactly
            // zero and scales smaller vectors up to unit length.
            get { return magnitude > 0 ? this * (1 / magnitude) : zero; }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Vector4 operator *(Vector4 a, float d)
        {
            return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
        }
    }

    // Keeps the Euler angles it is given.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion { eulerAngles = euler };
        }
    }

    public static class Mathf
    {
        // Wraps t into [0, length).
        public static float Repeat(float t, float length)
        {
            // Unity clamps this result to [0, length]; this stub returns it unclamped.
            return t - (float)Math.Floor(t / length) * length;
        }
    }

    // Moved by velocity × scaled time on each frame.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    // Named shader values; a missing one reads zero.
    public class Material : Object
    {
        Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public Vector4 GetVector(string name)
        {
            Vector4 v;
            vectors.TryGetValue(name, out v);
            return v;
        }

        public void SetVector(string name, Vector4 value)
        {
            vectors[name] = value;
        }

        public float GetFloat(string name)
        {
            float f;
            floats.TryGetValue(name, out f);
            return f;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }
    }

    // Keywords are one global set, shared by every shader.
    public static class Shader
    {
        static HashSet<string> keywords = new HashSet<string>();

        public static void EnableKeyword(string keyword)
        {
            keywords.Add(keyword);
        }

        public static void DisableKeyword(string keyword)
        {
            keywords.Remove(keyword);
        }

        public static bool IsKeywordEnabled(string keyword)
        {
            return keywords.Contains(keyword);
        }
    }

    // Vertices and normals are given and taken as copies.
    public class Mesh : Object
    {
        Vector3[] mVertices = new Vector3[0];
        Vector3[] mNormals = new Vector3[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])mVertices.Clone(); }
            set { mVertices = (Vector3[])value.Clone(); }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])mNormals.Clone(); }
            set { mNormals = (Vector3[])value.Clone(); }
        }
    }

    public class AudioClip : Object
    {
    }

    // There is no sound.
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }

    // AddComponent adds the required component first when the object lacks it.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type requiredType;

        public RequireComponent(Type requiredComponent)
        {
            requiredType = requiredComponent;
        }
    }
}
