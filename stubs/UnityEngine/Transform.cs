// Stand-in for the Unity engine: Transform, positions, rotations and scales composed through parents.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        /// <summary>
        /// Unity's Space also has World = 0, which is not declared here; Translate and Rotate treat
        /// any value other than Self, such as (Space)0, as world space.
        /// </summary>
        Self = 1
    }

    public sealed class Transform : Component, IEnumerable
    {
        internal Vector3 lokalnaPozicija = Vector3.zero;
        internal Quaternion lokalnaRotacija = Quaternion.identity;
        internal Vector3 lokalnaSkala = new Vector3(1f, 1f, 1f);
        internal Transform roditelj;
        internal readonly List<Transform> deca = new List<Transform>();

        public Vector3 localPosition
        {
            get { return lokalnaPozicija; }
            set { lokalnaPozicija = value; }
        }

        public Vector3 localScale
        {
            get { return lokalnaSkala; }
            set { lokalnaSkala = value; }
        }

        public Vector3 position
        {
            get { return roditelj == null ? lokalnaPozicija : roditelj.TransformPoint(lokalnaPozicija); }
            set { lokalnaPozicija = roditelj == null ? value : roditelj.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return roditelj == null ? lokalnaRotacija : roditelj.rotation * lokalnaRotacija; }
            set { lokalnaRotacija = roditelj == null ? value : Quaternion.Inverse(roditelj.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            get { return roditelj == null ? lokalnaSkala : Vector3.Scale(roditelj.lossyScale, lokalnaSkala); }
        }

        public Transform parent
        {
            get { return roditelj; }
            set { PostaviRoditelja(value, true, true); }
        }

        public Transform root
        {
            get { return roditelj == null ? this : roditelj.root; }
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            PostaviRoditelja(p, worldPositionStays, true);
        }

        internal void PostaviRoditelja(Transform p, bool zadrziSvet, bool osvezi)
        {
            if (p == roditelj)
            {
                return;
            }
            Vector3 poz = position;
            Quaternion rot = rotation;
            Vector3 skala = lossyScale;
            if (roditelj != null)
            {
                roditelj.deca.Remove(this);
            }
            roditelj = p;
            if (p != null)
            {
                p.deca.Add(this);
            }
            if (zadrziSvet)
            {
                position = poz;
                rotation = rot;
                Vector3 rs = p == null ? new Vector3(1f, 1f, 1f) : p.lossyScale;
                lokalnaSkala = new Vector3(Podeli(skala.x, rs.x), Podeli(skala.y, rs.y), Podeli(skala.z, rs.z));
            }
            if (osvezi)
            {
                Engine.OsveziAktivnost(gameObject);
            }
        }

        static float Podeli(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public int childCount
        {
            get { return deca.Count; }
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= deca.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return deca[index];
        }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string deo in name.Split('/'))
            {
                Transform nadjen = null;
                foreach (Transform d in t.deca)
                {
                    if (d.name == deo)
                    {
                        nadjen = d;
                        break;
                    }
                }
                if (nadjen == null)
                {
                    return null;
                }
                t = nadjen;
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a copy of the child list, so reparenting children during a loop does not
            // change what the loop visits; Unity's enumerator instead reads the live children by
            // index.
            return deca.ToArray().GetEnumerator();
        }

        public Vector3 TransformPoint(Vector3 tacka)
        {
            Vector3 uRoditelju = lokalnaPozicija + lokalnaRotacija * Vector3.Scale(lokalnaSkala, tacka);
            return roditelj == null ? uRoditelju : roditelj.TransformPoint(uRoditelju);
        }

        public Vector3 InverseTransformPoint(Vector3 tacka)
        {
            Vector3 uRoditelju = roditelj == null ? tacka : roditelj.InverseTransformPoint(tacka);
            Vector3 v = Quaternion.Inverse(lokalnaRotacija) * (uRoditelju - lokalnaPozicija);
            return new Vector3(Podeli(v.x, lokalnaSkala.x), Podeli(v.y, lokalnaSkala.y), Podeli(v.z, lokalnaSkala.z));
        }

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + (relativeTo == Space.Self ? rotation * translation : translation);
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z), Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                lokalnaRotacija = lokalnaRotacija * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void Rotate(float x, float y, float z)
        {
            Rotate(new Vector3(x, y, z), Space.Self);
        }

        // Turns the transform so that its forward axis points at the target, its up axis towards worldUp.
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            // Unity also offers LookAt with worldUp defaulting to Vector3.up and with a Transform
            // target; in this stub worldUp must always be passed.
            Vector3 f = worldPosition - position;
            if (f.sqrMagnitude < 1e-12f)
            {
                return;
            }
            f = f.normalized;
            Vector3 r = Vector3.Cross(worldUp, f);
            if (r.sqrMagnitude < 1e-12f)
            {
                r = Vector3.Cross(Math.Abs(f.y) < 0.9f ? Vector3.up : Vector3.right, f);
            }
            r = r.normalized;
            Vector3 u = Vector3.Cross(f, r);
            rotation = IzMatrice(r, u, f);
        }

        static Quaternion IzMatrice(Vector3 r, Vector3 u, Vector3 f)
        {
            float m00 = r.x, m01 = u.x, m02 = f.x;
            float m10 = r.y, m11 = u.y, m12 = f.y;
            float m20 = r.z, m21 = u.z, m22 = f.z;
            float trag = m00 + m11 + m22;
            float x, y, z, w;
            if (trag > 0f)
            {
                float s = (float)Math.Sqrt(trag + 1f) * 2f;
                w = 0.25f * s; x = (m21 - m12) / s; y = (m02 - m20) / s; z = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                float s = (float)Math.Sqrt(1f + m00 - m11 - m22) * 2f;
                w = (m21 - m12) / s; x = 0.25f * s; y = (m01 + m10) / s; z = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                float s = (float)Math.Sqrt(1f + m11 - m00 - m22) * 2f;
                w = (m02 - m20) / s; x = (m01 + m10) / s; y = 0.25f * s; z = (m12 + m21) / s;
            }
            else
            {
                float s = (float)Math.Sqrt(1f + m22 - m00 - m11) * 2f;
                w = (m10 - m01) / s; x = (m02 + m20) / s; y = (m12 + m21) / s; z = 0.25f * s;
            }
            return new Quaternion(x, y, z, w);
        }
    }
}
