// Plain stand-in for the Unity engine: the components, assets and settings that src/ calls.
// Textures and materials are named blank placeholders: no art is drawn.
namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        // The rect's corner is the position's x and y as fractions of the screen, plus the inset.
        public bool HitTest(Vector3 screenPosition)
        {
            float left = transform.position.x * Screen.width + pixelInset.x;
            float bottom = transform.position.y * Screen.height + pixelInset.y;
            return screenPosition.x >= left && screenPosition.x < left + pixelInset.width
                && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    // Forces and torques are summed until the engine's physics step uses them.
    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;
        public bool freezeRotation;
        internal Vector3 force, torque, angularVelocity;
        internal bool touching;

        public void AddForce(Vector3 force)
        {
            this.force = this.force + force;
        }

        public void AddRelativeForce(Vector3 force)
        {
            AddForce(transform.rotation.Rotate(force));
        }

        public void AddRelativeTorque(Vector3 torque)
        {
            this.torque = this.torque + torque;
        }
    }
}
