// Stand-in for the Unity engine: the base of every engine object, Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal string imeObjekta = "";
        internal bool unisten;

        public string name
        {
            get { return Ime; }
            set { Ime = value; }
        }

        internal virtual string Ime
        {
            get { return imeObjekta; }
            set { imeObjekta = value; }
        }

        public override string ToString()
        {
            // Uses the short type name, giving "Cube (GameObject)", where Unity's ToString gives
            // the namespaced name, "Cube (UnityEngine.GameObject)".
            return name + " (" + GetType().Name + ")";
        }

        public override bool Equals(object o)
        {
            // Plain reference equality, so a destroyed object's Equals(null) is false here,
            // whereas Unity's Equals compares the way its == operator does and gives true for a
            // destroyed object.
            return base.Equals(o);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNema = ReferenceEquals(a, null) || a.unisten;
            bool bNema = ReferenceEquals(b, null) || b.unisten;
            if (aNema || bNema)
            {
                return aNema && bNema;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null) || obj.unisten)
            {
                return;
            }
            Engine.ZakaziUnistenje(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go != null)
            {
                go.transform.root.gameObject.cuvajPriUcitavanju = true;
            }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Kloniraj(original, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Kloniraj(original, position, rotation);
        }

        internal Object PlitkaKopija()
        {
            return (Object)MemberwiseClone();
        }

        static T Kloniraj<T>(T original, Vector3? pozicija, Quaternion? rotacija) where T : Object
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject izvor = original as GameObject;
            if (izvor == null)
            {
                // An original that is neither a GameObject nor a Component, such as a Material,
                // fails this cast and throws here, whereas Unity's Instantiate also clones such
                // objects.
                izvor = ((Component)(Object)original).gameObject;
            }
            Dictionary<Object, Object> mapa = new Dictionary<Object, Object>();
            GameObject kopija = KopirajStablo(izvor, null, mapa);
            kopija.name = izvor.name + "(Clone)";
            kopija.transform.position = pozicija ?? izvor.transform.position;
            kopija.transform.rotation = rotacija ?? izvor.transform.rotation;
            foreach (Object o in mapa.Values)
            {
                Component c = o as Component;
                if (c != null && !(c is Transform))
                {
                    PreusmeriPolja(c, mapa);
                }
            }
            foreach (Object o in mapa.Values)
            {
                Component c = o as Component;
                if (c != null)
                {
                    c.AfterClone();
                }
            }
            Engine.OsveziAktivnost(kopija);
            return (T)mapa[original];
        }

        static GameObject KopirajStablo(GameObject izvor, Transform roditelj, Dictionary<Object, Object> mapa)
        {
            GameObject kopija = new GameObject(izvor.name, false);
            kopija.aktivanSam = izvor.aktivanSam;
            kopija.tag = izvor.tag;
            mapa[izvor] = kopija;
            mapa[izvor.transform] = kopija.transform;
            Transform t = kopija.transform;
            t.lokalnaPozicija = izvor.transform.lokalnaPozicija;
            t.lokalnaRotacija = izvor.transform.lokalnaRotacija;
            t.lokalnaSkala = izvor.transform.lokalnaSkala;
            if (roditelj != null)
            {
                t.PostaviRoditelja(roditelj, false, false);
            }
            foreach (Component c in izvor.komponente)
            {
                if (c is Transform)
                {
                    continue;
                }
                // MemberwiseClone copies every instance field, including private fields Unity
                // would not serialize, and later steps replace only Object references, arrays and
                // List<> values. A Dictionary or plain class instance therefore stays shared
                // between the original and the clone. Unity's Instantiate copies only the fields
                // it serializes, giving serializable classes fresh instances.
                Component nova = (Component)c.PlitkaKopija();
                nova.go = kopija;
                nova.unisten = false;
                if (nova is MonoBehaviour)
                {
                    ((MonoBehaviour)nova).NovoStanje();
                }
                kopija.komponente.Add(nova);
                mapa[c] = nova;
            }
            foreach (Transform dete in izvor.transform.deca)
            {
                KopirajStablo(dete.gameObject, t, mapa);
            }
            return kopija;
        }

        static readonly Dictionary<Type, FieldInfo[]> poljaTipa = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] Polja(Type tip)
        {
            FieldInfo[] polja;
            if (!poljaTipa.TryGetValue(tip, out polja))
            {
                List<FieldInfo> lista = new List<FieldInfo>();
                for (Type t = tip; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        lista.Add(f);
                    }
                }
                polja = lista.ToArray();
                poljaTipa[tip] = polja;
            }
            return polja;
        }

        static void PreusmeriPolja(Component c, Dictionary<Object, Object> mapa)
        {
            foreach (FieldInfo f in Polja(c.GetType()))
            {
                object v = f.GetValue(c);
                if (v == null)
                {
                    continue;
                }
                Object o = v as Object;
                if (o != null)
                {
                    Object zamena;
                    if (mapa.TryGetValue(o, out zamena))
                    {
                        f.SetValue(c, zamena);
                    }
                }
                else if (v is Array)
                {
                    Array niz = (Array)((Array)v).Clone();
                    if (typeof(Object).IsAssignableFrom(niz.GetType().GetElementType()) && niz.Rank == 1)
                    {
                        for (int i = 0; i < niz.Length; i++)
                        {
                            Object e = niz.GetValue(i) as Object;
                            Object zamena;
                            if (e != null && mapa.TryGetValue(e, out zamena))
                            {
                                niz.SetValue(zamena, i);
                            }
                        }
                    }
                    f.SetValue(c, niz);
                }
                else if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                {
                    IList lista = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object e in (IList)v)
                    {
                        Object eo = e as Object;
                        Object zamena;
                        lista.Add(eo != null && mapa.TryGetValue(eo, out zamena) ? zamena : e);
                    }
                    f.SetValue(c, lista);
                }
            }
        }
    }
}
