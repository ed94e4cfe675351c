// Stand-in for the Unity engine (not Unity's code): bodies, colliders, renderers and the camera, with no rendering.
using System;

namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse,
    }

    /// <summary>
    /// Mass 1: at each physics step the impulses added since the last one change the velocity, and the velocity moves
    /// the body.
    /// </summary>
    public class Rigidbody : Component
    {
        Vector3 impulse;
        Vector3 velocity;

        public void AddForce(Vector3 impulse, ForceMode mode)
        {
            this.impulse = this.impulse + impulse;
        }

        internal void Step(float deltaTime)
        {
            velocity = velocity + impulse;
            impulse = new Vector3();
            transform.position = transform.position + velocity * deltaTime;
        }
    }

    /// <summary>
    /// A sphere at its object's position.
    /// </summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class Collision
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer
    {
        public Material material;
    }

    public class Material : Object
    {
    }

    /// <summary>
    /// A perspective camera at its transform, looking down +z on an 800 x 600 screen with a 60 degree vertical view;
    /// a screen point's z is the depth in front of the camera.
    /// </summary>
    public class Camera : Behaviour
    {
        const float width = 800;
        const float height = 600;
        static readonly float halfView = MathF.Tan(MathF.PI / 6);

        public static Camera main => PlayerLoop.FirstCamera();

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            float pixels = height / 2 / (offset.z * halfView);
            return new Vector3(width / 2 + offset.x * pixels, height / 2 + offset.y * pixels, offset.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float units = position.z * halfView / (height / 2);
            return transform.position + new Vector3((position.x - width / 2) * units, (position.y - height / 2) * units, position.z);
        }
    }
}
