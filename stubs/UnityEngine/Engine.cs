// Stand-in for the Unity engine: the object registry, life cycle, frame loop, destruction and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> sviObjekti = new List<GameObject>();
        internal static bool gradnja;
        static readonly List<KeyValuePair<Object, float>> zaUnistenje = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> metode = new Dictionary<string, MethodInfo>();

        internal static IEnumerable<T> Live<T>() where T : Component
        {
            foreach (GameObject g in sviObjekti.ToArray())
            {
                if (!g.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in g.komponente.ToArray())
                {
                    if (c is T && !c.unisten)
                    {
                        yield return (T)c;
                    }
                }
            }
        }

        internal static void Isprazni()
        {
            sviObjekti.Clear();
            zaUnistenje.Clear();
            gradnja = false;
        }

        // The method that a message of this name reaches on this type: any visibility, declared here or in a base class.
        internal static MethodInfo Metoda(Type tip, string ime)
        {
            string kljuc = tip.FullName + "::" + ime;
            MethodInfo m;
            if (!metode.TryGetValue(kljuc, out m))
            {
                m = null;
                for (Type t = tip; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                {
                    foreach (MethodInfo kandidat in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (kandidat.Name == ime && kandidat.GetParameters().Length <= 1 && !kandidat.IsGenericMethodDefinition)
                        {
                            if (m == null || kandidat.GetParameters().Length < m.GetParameters().Length)
                            {
                                m = kandidat;
                            }
                        }
                    }
                }
                metode[kljuc] = m;
            }
            return m;
        }

        internal static object PozoviMetodu(MonoBehaviour mb, MethodInfo m, object vrednost, bool imaVrednost)
        {
            ParameterInfo[] parametri = m.GetParameters();
            object[] argumenti = null;
            if (parametri.Length == 1)
            {
                Type pt = parametri[0].ParameterType;
                object a = vrednost;
                if (a == null)
                {
                    a = pt.IsValueType ? Activator.CreateInstance(pt) : null;
                }
                else if (!pt.IsInstanceOfType(a))
                {
                    try
                    {
                        a = Convert.ChangeType(a, pt);
                    }
                    catch (Exception)
                    {
                        Debug.LogError("Failed to call function " + m.Name + " of class " + mb.GetType().Name + ": wrong argument type");
                        return null;
                    }
                }
                argumenti = new object[] { a };
            }
            try
            {
                return m.Invoke(mb, argumenti);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return null;
        }

        internal static void Pozovi(MonoBehaviour mb, MethodInfo m, object vrednost, bool imaVrednost)
        {
            IEnumerator e = PozoviMetodu(mb, m, vrednost, imaVrednost) as IEnumerator;
            if (e != null)
            {
                mb.Pokreni(e, m.Name);
            }
        }

        internal static void PozoviDogadjaj(MonoBehaviour mb, string ime)
        {
            MethodInfo m = Metoda(mb.GetType(), ime);
            if (m != null && m.GetParameters().Length == 0)
            {
                Pozovi(mb, m, null, false);
            }
        }

        // Compares each object's activity with what its scripts last saw and calls Awake/OnEnable/OnDisable.
        internal static void OsveziAktivnost(GameObject g)
        {
            if (gradnja || g.unisten)
            {
                return;
            }
            bool sada = g.activeInHierarchy;
            if (sada != g.videoAktivan)
            {
                g.videoAktivan = sada;
                foreach (Component c in g.komponente.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (!sada && b != null)
                    {
                        b.Iskljucen();
                    }
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.unisten)
                    {
                        continue;
                    }
                    if (sada)
                    {
                        if (!g.activeInHierarchy)
                        {
                            break;
                        }
                        mb.Probudi();
                        if (mb.enabled && g.activeInHierarchy)
                        {
                            mb.Ukljuci();
                        }
                    }
                    else
                    {
                        mb.Iskljuci(true);
                    }
                }
            }
            foreach (Transform dete in g.transform.deca.ToArray())
            {
                OsveziAktivnost(dete.gameObject);
            }
        }

        internal static void ZakaziUnistenje(Object o, float t)
        {
            zaUnistenje.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }

        internal static void Unisti(Object o)
        {
            if (o.unisten)
            {
                return;
            }
            GameObject g = o as GameObject;
            if (g != null)
            {
                foreach (Transform dete in g.transform.deca.ToArray())
                {
                    Unisti(dete.gameObject);
                }
                foreach (Component c in g.komponente.ToArray())
                {
                    if (!(c is Transform))
                    {
                        Unisti(c);
                    }
                }
                g.unisten = true;
                g.transform.unisten = true;
                if (g.transform.roditelj != null)
                {
                    g.transform.roditelj.deca.Remove(g.transform);
                }
                sviObjekti.Remove(g);
                return;
            }
            Component k = o as Component;
            // Here a Transform on its own is left in place with no message. Unity also leaves it
            // in place, but logs an error asking for the GameObject to be destroyed instead.
            if (k is Transform)
            {
                return;
            }
            MonoBehaviour mb = k as MonoBehaviour;
            if (mb != null)
            {
                mb.Iskljuci(true);
                mb.CancelInvoke();
                if (mb.probudjen)
                {
                    PozoviDogadjaj(mb, "OnDestroy");
                }
            }
            k.unisten = true;
            if (k.go != null)
            {
                k.go.komponente.Remove(k);
            }
        }

        internal static void Nastavi(Coroutine k)
        {
            k.budjenje = -1f;
            k.cekaFixed = false;
            k.cekaKorutinu = null;
            while (k.stek.Count > 0 && !k.gotova)
            {
                IEnumerator vrh = k.stek.Peek();
                bool jos;
                try
                {
                    jos = vrh.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    k.gotova = true;
                    break;
                }
                if (k.gotova)
                {
                    return;
                }
                if (!jos)
                {
                    k.stek.Pop();
                    continue;
                }
                object y = vrh.Current;
                WaitForSeconds ws = y as WaitForSeconds;
                Coroutine druga = y as Coroutine;
                IEnumerator ugnjezdena = y as IEnumerator;
                if (ws != null)
                {
                    k.budjenje = Time.time + ws.sekunde;
                }
                else if (y is WaitForFixedUpdate)
                {
                    k.cekaFixed = true;
                }
                else if (druga != null && !druga.gotova)
                {
                    k.cekaKorutinu = druga;
                }
                else if (ugnjezdena != null)
                {
                    k.stek.Push(ugnjezdena);
                    continue;
                }
                k.kadar = Time.brojKadra;
                return;
            }
            k.gotova = true;
            if (k.vlasnik != null)
            {
                k.vlasnik.korutine.Remove(k);
            }
        }

        static List<MonoBehaviour> Aktivni(bool samoUkljuceni)
        {
            List<MonoBehaviour> lista = new List<MonoBehaviour>();
            foreach (GameObject g in sviObjekti.ToArray())
            {
                if (!g.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in g.komponente)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && (!samoUkljuceni || mb.enabled))
                    {
                        lista.Add(mb);
                    }
                }
            }
            return lista;
        }

        static bool JosAktivan(MonoBehaviour mb)
        {
            return !mb.unisten && mb.enabled && mb.go.activeInHierarchy;
        }

        static void Faza(string ime, bool traziStart)
        {
            foreach (MonoBehaviour mb in Aktivni(true))
            {
                if (!JosAktivan(mb) || (traziStart ? mb.startovan : !mb.startovan))
                {
                    continue;
                }
                if (traziStart)
                {
                    mb.startovan = true;
                }
                PozoviDogadjaj(mb, ime);
            }
        }

        internal static void Kadar(float dt)
        {
            Time.Napreduj(dt);
            Time.fiksniAkumulator += Time.deltaTime;
            while (Time.fiksniAkumulator >= Time.fixedDeltaTime && Time.timeScale > 0f)
            {
                Time.fiksniAkumulator -= Time.fixedDeltaTime;
                Time.uFiksnom = true;
                Faza("Start", true);
                Faza("FixedUpdate", false);
                Physics.FixedStep();
                foreach (MonoBehaviour mb in Aktivni(false))
                {
                    foreach (Coroutine k in mb.korutine.ToArray())
                    {
                        if (k.cekaFixed && !k.gotova && mb.go.activeInHierarchy)
                        {
                            Nastavi(k);
                        }
                    }
                }
                Time.uFiksnom = false;
            }
            Faza("Start", true);
            Faza("Update", false);
            foreach (MonoBehaviour mb in Aktivni(false))
            {
                foreach (MonoBehaviour.Poziv p in mb.pozivi.ToArray())
                {
                    if (p.vreme > Time.time || !mb.pozivi.Contains(p) || mb.unisten || !mb.go.activeInHierarchy)
                    {
                        continue;
                    }
                    if (p.ponavljanje >= 0f)
                    {
                        p.vreme += Math.Max(p.ponavljanje, 0.0001f);
                    }
                    else
                    {
                        mb.pozivi.Remove(p);
                    }
                    MethodInfo m = Metoda(mb.GetType(), p.ime);
                    if (m == null)
                    {
                        Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + p.ime + " couldn't be called.");
                    }
                    else
                    {
                        PozoviMetodu(mb, m, null, false);
                    }
                }
                foreach (Coroutine k in mb.korutine.ToArray())
                {
                    if (k.gotova || k.cekaFixed || k.kadar >= Time.brojKadra || !mb.go.activeInHierarchy || mb.unisten)
                    {
                        continue;
                    }
                    if (k.cekaKorutinu != null && !k.cekaKorutinu.gotova)
                    {
                        continue;
                    }
                    if (k.budjenje > Time.time)
                    {
                        continue;
                    }
                    Nastavi(k);
                }
            }
            Animation.FrameStep();
            Faza("LateUpdate", false);
            foreach (KeyValuePair<Object, float> par in zaUnistenje.ToArray())
            {
                if (par.Value <= Time.time)
                {
                    zaUnistenje.Remove(par);
                    Unisti(par.Key);
                }
            }
            Application.UcitajAkoTreba();
            Input.KrajKadra();
        }

        // Disables, then destroys the root objects with their children: all of them, or those that
        // DontDestroyOnLoad does not keep.
        internal static void UnistiKorene(bool iSacuvane)
        {
            GameObject[] koreni = sviObjekti.FindAll(g => g.transform.roditelj == null && (iSacuvane || !g.cuvajPriUcitavanju)).ToArray();
            foreach (GameObject g in koreni)
            {
                g.SetActive(false);
            }
            foreach (GameObject g in koreni)
            {
                Unisti(g);
            }
        }

        // Destroys the scene's objects (not those kept by DontDestroyOnLoad) and builds scene n.
        internal static void UcitajScenu(int n)
        {
            // The current scene's objects are destroyed before the scene number is checked. An
            // unknown number therefore still leaves only the objects that DontDestroyOnLoad keeps.
            // Unity instead logs the error and keeps the loaded scene.
            UnistiKorene(false);
            zaUnistenje.RemoveAll(p => p.Key.unisten);
            Application.ucitanaScena = n;
            Time.odUcitavanja = 0f;
            Action graditelj;
            if (!Host.scene.TryGetValue(n, out graditelj))
            {
                Debug.LogError("Scene " + n + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            gradnja = true;
            try
            {
                graditelj();
            }
            finally
            {
                gradnja = false;
            }
            foreach (GameObject g in sviObjekti.ToArray())
            {
                if (g.transform.roditelj == null && !g.unisten)
                {
                    OsveziAktivnost(g);
                }
            }
        }
    }
}
