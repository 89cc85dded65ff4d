// Stand-in for the Unity engine: GameObject, its components, activation and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> komponente = new List<Component>();
        internal bool aktivanSam = true;
        internal bool videoAktivan;
        internal bool cuvajPriUcitavanju;
        string oznaka = "Untagged";
        readonly Transform tr;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool aktivirajOdmah)
        {
            imeObjekta = name;
            tr = new Transform();
            tr.go = this;
            komponente.Add(tr);
            Engine.sviObjekti.Add(this);
            videoAktivan = aktivirajOdmah && !Engine.gradnja;
        }

        public Transform transform
        {
            get { return tr; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any string is accepted here, whereas Unity throws a UnityException when a tag that is
        /// not defined in its tag manager is assigned.
        /// </summary>
        public string tag
        {
            get { return oznaka; }
            set { oznaka = value; }
        }

        public bool activeSelf
        {
            get { return aktivanSam; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (unisten || !aktivanSam)
                {
                    return false;
                }
                Transform r = tr.roditelj;
                return r == null || r.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (aktivanSam == value)
            {
                return;
            }
            aktivanSam = value;
            Engine.OsveziAktivnost(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            komponente.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && videoAktivan && !Engine.gradnja)
            {
                mb.Probudi();
                if (mb.enabled && !mb.unisten)
                {
                    mb.Ukljuci();
                }
            }
            return c;
        }

        /// <summary>
        /// On a destroyed object this gives the default value (null for a class) here, whereas
        /// Unity throws a MissingReferenceException for a destroyed GameObject.
        /// </summary>
        public T GetComponent<T>()
        {
            foreach (Component c in komponente)
            {
                if (c is T && !c.unisten)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public void SendMessage(string methodName)
        {
            Posalji(methodName, null, false, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            Posalji(methodName, value, true, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            Posalji(methodName, null, false, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Posalji(methodName, value, true, options);
        }

        internal int Posalji(string ime, object vrednost, bool imaVrednost, SendMessageOptions opcije)
        {
            if (!activeInHierarchy)
            {
                return 0;
            }
            int primalaca = 0;
            foreach (Component c in komponente.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.unisten)
                {
                    continue;
                }
                MethodInfo m = Engine.Metoda(mb.GetType(), ime);
                if (m == null)
                {
                    continue;
                }
                primalaca++;
                Engine.Pozovi(mb, m, vrednost, imaVrednost);
            }
            if (primalaca == 0 && opcije == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + ime + " has no receiver!");
            }
            return primalaca;
        }

        // As Unity documents it: no object of that name (null too) gives null.
        public static GameObject Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            if (name.Contains("/"))
            {
                string[] delovi = name.Trim('/').Split('/');
                foreach (GameObject g in Engine.sviObjekti.ToArray())
                {
                    if (g.tr.roditelj == null && g.name == delovi[0] && g.activeInHierarchy)
                    {
                        Transform t = g.tr;
                        for (int i = 1; i < delovi.Length && t != null; i++)
                        {
                            t = t.Find(delovi[i]);
                        }
                        if (t != null && t.gameObject.activeInHierarchy)
                        {
                            return t.gameObject;
                        }
                    }
                }
                return null;
            }
            foreach (GameObject g in Engine.sviObjekti)
            {
                if (g.imeObjekta == name && g.activeInHierarchy)
                {
                    return g;
                }
            }
            return null;
        }

        /// <summary>
        /// A tag that matches nothing, defined or not, gives an empty array here, while Unity
        /// throws a UnityException for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> lista = new List<GameObject>();
            foreach (GameObject g in Engine.sviObjekti)
            {
                if (g.oznaka == tag && g.activeInHierarchy)
                {
                    lista.Add(g);
                }
            }
            return lista.ToArray();
        }
    }
}
