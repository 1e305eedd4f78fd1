// Stand-in for the game engine's scene objects (UnityEngine): Object, GameObject and the
// component classes. The engine is not on these machines; the host (example/, tests/) does its part:
// it builds a scene's objects and sends them Start, Update, FixedUpdate and OnTriggerEnter.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// A copy of a GameObject, named name + "(Clone)", with the original's localScale. Only the
        /// identity rotation is used by the scripts, so the copy keeps its own.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.localScale = source.transform.localScale;
            copy.SetActive(source.activeSelf);
            return copy as T;
        }

        /// <summary>
        /// A GameObject gets OnDestroy and leaves the scene and its parent's children, with its own
        /// children.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject == null || !GameObject.scene.Remove(gameObject))
            {
                return;
            }
            gameObject.SendMessage("OnDestroy");
            gameObject.transform.parent = null;
            while (gameObject.transform.childCount > 0)
            {
                Destroy(gameObject.transform.GetChild(0).gameObject);
            }
        }

        /// <summary>
        /// Keeps the object when SceneManager.LoadScene replaces the scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal bool kept;
        readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// The first time the object is made active, its MonoBehaviours get Awake, as a scene load
        /// does.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                {
                    Awake(behaviour);
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour)
            {
                Awake(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The first active object of that name, else null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
        }

        /// <summary>
        /// Calls the method of that name, whatever its access, on each MonoBehaviour of the object,
        /// with the value when the method takes a parameter.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                Call(behaviour, methodName, value);
            }
        }

        static void Awake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake", null);
            }
        }

        static void Call(MonoBehaviour behaviour, string methodName, object value)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// Positions and angles are world values kept as set; children keep the order they were added.
    /// </summary>
    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// The direct child of that name, else null.
        /// </summary>
        public Transform Find(string n)
        {
            return children.FirstOrDefault(child => child.gameObject.name == n);
        }
    }
}
