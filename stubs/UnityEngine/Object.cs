// A stand-in for the Unity engine, headless: the objects of a scene, their components and the
// messages between them, with only the members that src/ and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool Alive
        {
            get { return !destroyed; }
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        /// <summary>
        /// The object goes t seconds of game time from now, at the end of that frame.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.Schedule(obj, t, null, obj.DestroyNow);
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        /// <summary>
        /// A copy of the prefab, with copies of its components, in the current scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation,
            Transform parent)
        {
            var copy = new GameObject(original.name, original.components.Select(component => component.Copy()));
            copy.transform.position = position;
            copy.transform.parent = parent;
            Engine.Add(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// An object of the current scene, with a new component of each type.
        /// </summary>
        public GameObject(string name, params Type[] components)
            : this(name, components.Select(Activator.CreateInstance).Cast<Component>())
        {
            Engine.Add(this);
        }

        internal GameObject(string name, IEnumerable<Component> components)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            foreach (var component in components)
            {
                component.gameObject = this;
                this.components.Add(component);
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Follows the names of a path such as "Canvas/Text" down from a root object.
        /// </summary>
        public static GameObject Find(string name)
        {
            var path = name.Split('/');
            foreach (var root in Engine.objects.Where(gameObject => gameObject.transform.parent == null
                && gameObject.name == path[0]))
            {
                var found = root.transform;
                foreach (var step in path.Skip(1))
                {
                    found = found?.children.FirstOrDefault(child => child.gameObject.name == step);
                }
                if (found != null)
                    return found.gameObject;
            }
            return null;
        }

        /// <summary>
        /// Everything below the object goes with it.
        /// </summary>
        internal override void DestroyNow()
        {
            base.DestroyNow();
            foreach (var child in transform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            transform.parent = null;
            Engine.objects.Remove(this);
        }
    }

    public class Transform
    {
        internal GameObject gameObject;
        public Vector2 position;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal override bool Alive
        {
            get { return !destroyed && !gameObject.destroyed; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }

        /// <summary>
        /// The component leaves its object.
        /// </summary>
        internal override void DestroyNow()
        {
            base.DestroyNow();
            gameObject.components.Remove(this);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            SendMessageUpwards(methodName, null, options);
        }

        /// <summary>
        /// To this object, then to each parent in turn.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            for (var at = transform; at != null; at = at.parent)
            {
                Engine.Send(at.gameObject, methodName, value);
            }
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        /// <summary>
        /// To this object and to all below it.
        /// </summary>
        public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
        {
            Broadcast(transform, methodName, value);
        }

        static void Broadcast(Transform at, string methodName, object value)
        {
            Engine.Send(at.gameObject, methodName, value);
            foreach (var child in at.children.ToArray())
            {
                Broadcast(child, methodName, value);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, time, methodName, () => Engine.Call(this, methodName, null));
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Cancel(this, methodName);
        }
    }
}
