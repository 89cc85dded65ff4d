// Stand-in for the Unity engine: Component and Behaviour.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        internal override string Ime
        {
            get { return go != null ? go.name : imeObjekta; }
            set
            {
                if (go != null)
                {
                    go.name = value;
                }
                else
                {
                    imeObjekta = value;
                }
            }
        }

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        /// <summary>
        /// A tag that is not defined just gives false here, unlike Unity, which reports an error
        /// for an undefined tag.
        /// </summary>
        public bool CompareTag(string tag)
        {
            return go.tag == tag;
        }

        public void SendMessage(string methodName)
        {
            go.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            go.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            go.SendMessage(methodName, options);
        }

        // Called on a copy made by Instantiate, after its fields point into the copied tree.
        internal virtual void AfterClone()
        {
        }
    }

    public class Behaviour : Component
    {
        internal bool ukljucen = true;

        public bool enabled
        {
            get { return ukljucen; }
            set
            {
                if (ukljucen == value)
                {
                    return;
                }
                ukljucen = value;
                if (!value)
                {
                    Iskljucen();
                }
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && go != null && go.activeInHierarchy && !Engine.gradnja)
                {
                    if (value)
                    {
                        mb.Ukljuci();
                    }
                    else
                    {
                        mb.Iskljuci(false);
                    }
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return ukljucen && go != null && go.activeInHierarchy; }
        }

        // Called when the behaviour is disabled or its object deactivated.
        internal virtual void Iskljucen()
        {
        }
    }
}
