// Stand-in for the Unity engine (not the engine): objects, components and the scene graph.
// Nothing is drawn or heard; the media components keep what they are given and log what they play.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;
        internal bool keptOnLoad;

        // A destroyed object compares equal to null and is false, as the engine's are.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return this == other as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>
        /// The stub destroys at once, whereas Unity delays actual destruction until after the
        /// current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.SetParent(null);
                // No OnDisable or OnDestroy is sent here, unlike Unity, which calls both on the
                // removed behaviours.
                go.Remove();
                return;
            }
            obj.destroyed = true;
            Component component = obj as Component;
            if (component != null)
                component.gameObject.components.Remove(component);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            target.keptOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // This casts to GameObject, so cloning a component throws here, whereas Unity clones
            // the component's object and returns the component. Rotation is always identity
            // because the stub has no rotation.
            return Instantiate(original, ((GameObject)(Object)original).transform.position, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            Engine.building++;
            GameObject clone = ((GameObject)(Object)original).Clone(null);
            clone.name += "(Clone)";
            clone.transform.position = position;
            Engine.building--;
            Engine.Wake();
            return (T)(Object)clone;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in Engine.objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is T)
                            found.Add((T)(Object)c);
            return found.ToArray();
        }

        internal Object Copy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted, whereas Unity throws when a tag that is not defined is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;
        bool active = true;

        // A RectTransform among the types replaces the plain Transform, as on a UI object.
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            inScene = !Engine.prefabMode;
            if (inScene)
                Engine.objects.Add(this);
            transform = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            foreach (Type type in types)
                if (type != typeof(RectTransform))
                    AddComponent(type);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Deactivating sends no OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy && inScene && Engine.building == 0)
                Enable();
        }

        // Awake (once) and OnEnable on every behaviour that an activation brings to life.
        void Enable()
        {
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
                b.Enable();
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    child.gameObject.Enable();
        }

        public T GetComponent<T>()
        {
            T[] found = GetComponents<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in components)
                if (c is T)
                    found.Add((T)(object)c);
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Add(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && inScene && Engine.building == 0 && activeInHierarchy)
                b.Enable();
            return c;
        }

        void Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        /// <summary>
        /// The stub matches the whole name only, whereas Unity also accepts a path with '/'
        /// separators.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (go.name == name && go.activeInHierarchy)
                    return go;
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.objects)
                if (go.tag == tag && go.activeInHierarchy)
                    return go;
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        // A copy of this object and its children, with fresh copies of their components.
        internal GameObject Clone(Transform parent)
        {
            var clone = new GameObject(name, transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            clone.tag = tag;
            clone.layer = layer;
            clone.active = active;
            clone.transform.localScale = transform.localScale;
            clone.transform.SetParent(parent);
            clone.transform.localPosition = transform.localPosition;
            foreach (Component c in components)
                if (c != transform)
                {
                    Component copy = (Component)c.Copy();
                    MonoBehaviour b = copy as MonoBehaviour;
                    if (b != null)
                        b.awoken = b.started = false;
                    clone.Add(copy);
                }
            foreach (Transform child in transform.children)
                child.gameObject.Clone(clone.transform);
            return clone;
        }

        internal void Remove()
        {
            destroyed = true;
            Engine.objects.Remove(this);
            foreach (Component c in components)
                c.destroyed = true;
            foreach (Transform child in transform.children)
                child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    // Position only: a child keeps its place relative to its parent when the parent moves.
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // Parent scale and rotation are ignored, whereas Unity's world position applies both.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// This is always world +z, whereas Unity's follows the object's rotation.
        /// </summary>
        public Vector3 forward { get { return Vector3.forward; } }
        public Vector3 right { get { return Vector3.right; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        // The world position stays, as with the engine's default.
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
                newParent.children.Add(this);
            position = world;
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        // Awake the first time, then OnEnable.
        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.Call(this, "Awake");
            }
            Engine.Call(this, "OnEnable");
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => Engine.Call(this, methodName)));
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool loop;
        public void PlayOneShot(AudioClip clip) { Debug.Log(name + " plays " + clip); }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }
        /// <summary>
        /// A missing name throws KeyNotFoundException, whereas Unity returns null.
        /// </summary>
        public AnimationClip GetClip(string name) { return clips[name]; }
        public bool Play(string animation) { Debug.Log(name + " plays " + animation); return true; }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) != value)
                Debug.Log(this.name + " " + name + " = " + value);
            parameters[name] = value;
        }

        public void SetTrigger(string name)
        {
            Debug.Log(this.name + " trigger " + name);
            parameters[name] = true;
        }

        public bool GetBool(string name)
        {
            bool value;
            return parameters.TryGetValue(name, out value) && value;
        }

        // One state plays on a layer: its clip, one second long.
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            return new[] { new AnimatorClipInfo { clip = new AnimationClip { length = 1 } } };
        }
    }

    public static class Resources
    {
        // The prefab that the start registered under that name, else a blank placeholder.
        public static Object Load(string path)
        {
            GameObject prefab;
            if (!Engine.prefabs.TryGetValue(path, out prefab))
            {
                Func<GameObject> build;
                Engine.prefabMode = true;
                // When no asset exists at the path, Unity returns null, not a placeholder.
                prefab = Engine.prefabBuilders.TryGetValue(path, out build) ? build() : new GameObject(path, typeof(RectTransform));
                Engine.prefabMode = false;
                Engine.prefabs[path] = prefab;
            }
            return prefab;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public static bool operator ==(Scene a, Scene b) { return a.buildIndex == b.buildIndex; }
        public static bool operator !=(Scene a, Scene b) { return a.buildIndex != b.buildIndex; }
        public override bool Equals(object other) { return other is Scene && this == (Scene)other; }
        public override int GetHashCode() { return buildIndex; }
    }

    // Scenes go by the scripts' numbers: 0 the main menu, 1 the gameplay.
    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.activeScene }; }
        public static Scene GetSceneAt(int index) { return new Scene { buildIndex = index }; }
        public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
    }
}
