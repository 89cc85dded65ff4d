// Stand-in for the Unity engine: MonoBehaviour, its life cycle, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float sekunde;

        public WaitForSeconds(float seconds)
        {
            sekunde = seconds;
        }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stek = new Stack<IEnumerator>();
        internal MonoBehaviour vlasnik;
        internal string ime;
        internal float budjenje = -1f;
        internal bool cekaFixed;
        internal Coroutine cekaKorutinu;
        internal bool gotova;
        internal int kadar;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool probudjen;
        internal bool startovan;
        internal bool omogucen;
        internal List<Coroutine> korutine = new List<Coroutine>();
        internal List<Poziv> pozivi = new List<Poziv>();

        internal sealed class Poziv
        {
            internal string ime;
            internal float vreme;
            internal float ponavljanje = -1f;
        }

        internal void NovoStanje()
        {
            probudjen = false;
            startovan = false;
            omogucen = false;
            korutine = new List<Coroutine>();
            pozivi = new List<Poziv>();
        }

        internal void Probudi()
        {
            if (probudjen)
            {
                return;
            }
            probudjen = true;
            Engine.PozoviDogadjaj(this, "Awake");
        }

        internal void Ukljuci()
        {
            if (omogucen || unisten)
            {
                return;
            }
            omogucen = true;
            Engine.PozoviDogadjaj(this, "OnEnable");
        }

        internal void Iskljuci(bool objekatSeGasi)
        {
            if (objekatSeGasi)
            {
                StopAllCoroutines();
            }
            if (!omogucen)
            {
                return;
            }
            omogucen = false;
            Engine.PozoviDogadjaj(this, "OnDisable");
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Pokreni(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.Metoda(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object rezultat = Engine.PozoviMetodu(this, m, value, value != null);
            IEnumerator e = rezultat as IEnumerator;
            return e == null ? null : Pokreni(e, methodName);
        }

        internal Coroutine Pokreni(IEnumerator routine, string ime)
        {
            // A null routine gives null here, whereas Unity's StartCoroutine(IEnumerator) throws a
            // NullReferenceException for a null routine.
            if (routine == null)
            {
                return null;
            }
            if (go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine k = new Coroutine();
            k.vlasnik = this;
            k.ime = ime;
            k.stek.Push(routine);
            korutine.Add(k);
            Engine.Nastavi(k);
            return k;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine k in korutine.ToArray())
            {
                if (k.ime == methodName)
                {
                    Zaustavi(k);
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine k in korutine.ToArray())
            {
                Zaustavi(k);
            }
        }

        void Zaustavi(Coroutine k)
        {
            k.gotova = true;
            korutine.Remove(k);
        }

        public void Invoke(string methodName, float time)
        {
            Poziv p = new Poziv();
            p.ime = methodName;
            p.vreme = Time.time + time;
            pozivi.Add(p);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Poziv p = new Poziv();
            p.ime = methodName;
            p.vreme = Time.time + time;
            // Any repeat rate is stored without a check, whereas Unity's InvokeRepeating throws
            // when the rate is zero or negative.
            p.ponavljanje = repeatRate;
            pozivi.Add(p);
        }

        public void CancelInvoke()
        {
            pozivi.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            pozivi.RemoveAll(p => p.ime == methodName);
        }
    }
}
