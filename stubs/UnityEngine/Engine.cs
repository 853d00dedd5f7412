// Plain stand-in for the Unity engine's own part: it keeps the live objects and runs one frame of
// 0.02 s a call: Start, FixedUpdate and a plain physics step over the ground plane y = 0, the mouse
// events of the GUITextures, Update, LateUpdate, then the level asked for. The host hands it the
// level builder and feeds the input.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;
        public static List<GameObject> objects = new List<GameObject>();
        public static Action<int> levelBuilder;
        public static bool quit;
        internal static int levelToLoad = -1;
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static float unstepped;
        static bool wasDown;
        static GameObject under, pressed;

        public static void Frame()
        {
            foreach (MonoBehaviour script in Scripts(objects))
                if (started.Add(script)) Call(script, "Start");
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            for (unstepped += Time.deltaTime; unstepped > step * 0.999f; unstepped -= step)
            {
                Send(objects, "FixedUpdate");
                Physics();
            }
            Mouse();
            Send(objects, "Update");
            Send(objects, "LateUpdate");
            Input.touches = new Touch[0];
            Input.keysDown.Clear();
            if (levelToLoad >= 0) Load(levelToLoad);
        }

        // Destroys every object of the old level and has the host build level n.
        public static void Load(int n)
        {
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            objects.Clear();
            started.Clear();
            levelToLoad = -1;
            under = pressed = null;
            Application.loadedLevel = n;
            levelBuilder(n);
        }

        static void Physics()
        {
            foreach (GameObject o in objects)
            {
                Rigidbody body = o.GetComponent<Rigidbody>();
                if (body == null) continue;
                Transform t = o.transform;
                body.velocity = body.velocity + body.force * (step / body.mass);
                t.position = t.position + body.velocity * step;
                if (!body.freezeRotation)
                {
                    body.angularVelocity = body.angularVelocity + body.torque * (step / body.mass);
                    t.Rotate(body.angularVelocity * (step * 180 / MathF.PI));
                }
                body.force = body.torque = new Vector3();
                bool touching = t.position.y <= 0;
                if (touching)
                {
                    t.position.y = 0;
                    body.velocity.y = Math.Max(body.velocity.y, 0);
                }
                string message = touching ? (body.touching ? "OnCollisionStay" : "OnCollisionEnter")
                    : (body.touching ? "OnCollisionExit" : null);
                body.touching = touching;
                if (message != null) Send(new[] { o }, message);
            }
        }

        // The topmost GUITexture under the pointer gets the press; the release goes to the same object.
        static void Mouse()
        {
            GameObject hit = null;
            foreach (GameObject o in objects)
            {
                GUITexture g = o.GetComponent<GUITexture>();
                if (g != null && g.HitTest(Input.mousePosition) && (hit == null || o.transform.position.z >= hit.transform.position.z))
                    hit = o;
            }
            if (hit != under)
            {
                if (under != null) Send(new[] { under }, "OnMouseExit");
                if (hit != null) Send(new[] { hit }, "OnMouseEnter");
                under = hit;
            }
            if (Input.mouseButton && !wasDown)
            {
                pressed = hit;
                if (hit != null) Send(new[] { hit }, "OnMouseDown");
            }
            if (!Input.mouseButton && wasDown && pressed != null) Send(new[] { pressed }, "OnMouseUp");
            wasDown = Input.mouseButton;
        }

        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> from)
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in from)
                foreach (Component c in o.components)
                    if (c is MonoBehaviour script) scripts.Add(script);
            return scripts;
        }

        static void Send(IEnumerable<GameObject> to, string method)
        {
            foreach (MonoBehaviour script in Scripts(to)) Call(script, method);
        }

        // Scripts' methods are found by name, public or not.
        static void Call(MonoBehaviour script, string method)
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
