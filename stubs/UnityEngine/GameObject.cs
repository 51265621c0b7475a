// Stand-in for Unity's GameObject: its components, tag, activity and messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        /// <summary>
        /// A new object's tag is null here, where Unity's is "Untagged".
        /// </summary>
        public string tag { get; set; }

        public bool activeSelf { get; private set; } = true;

        // Awake runs at once on an active object, else when it is activated.
        public T AddComponent<T>() where T : Component
        {
            var component = System.Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf) Engine.Awake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) components.ToList().ForEach(Engine.Awake);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) Engine.Call(behaviour, methodName, value);
        }

        /// <summary>
        /// Children parented by transform stay alive here, though Unity destroys them with their
        /// parent.
        /// </summary>
        internal override void Remove()
        {
            base.Remove();
            transform.destroyed = true;
            components.ForEach(c => c.destroyed = true);
            Engine.objects.Remove(this);
        }
    }
}
