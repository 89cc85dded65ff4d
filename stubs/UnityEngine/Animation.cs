// Stand-in for the Unity engine: legacy Animation, AnimationState and AnimationClip (placeholder clips the host defines).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // A placeholder clip: a length, an optional straight change of local position and local scale
    // over that length, and events (a method sent like SendMessage at a time).
    public sealed class AnimationClip : Object
    {
        internal sealed class ClipEvent
        {
            internal float time;
            internal string method;
            internal object argument;
        }

        internal Vector3? positionFrom, positionTo;
        internal Vector3? scaleFrom, scaleTo;
        internal readonly List<ClipEvent> events = new List<ClipEvent>();

        internal AnimationClip(string name, float length)
        {
            this.name = name;
            this.length = Math.Max(0f, length);
        }

        public float length { get; private set; }

        internal AnimationClip Move(Vector3 fromLocalPosition, Vector3 toLocalPosition)
        {
            positionFrom = fromLocalPosition;
            positionTo = toLocalPosition;
            return this;
        }

        internal AnimationClip Scale(Vector3 fromLocalScale, Vector3 toLocalScale)
        {
            scaleFrom = fromLocalScale;
            scaleTo = toLocalScale;
            return this;
        }

        internal AnimationClip Event(float time, string method, object argument = null)
        {
            ClipEvent e = new ClipEvent();
            e.time = time;
            e.method = method;
            e.argument = argument;
            int i = events.Count;
            while (i > 0 && events[i - 1].time > time)
            {
                i--;
            }
            events.Insert(i, e);
            return this;
        }

        // Sets the object to the clip's look at the given fraction (0..1) of its length.
        internal void Sample(GameObject go, float fraction)
        {
            if (positionFrom.HasValue)
            {
                go.transform.localPosition = Vector3.Lerp(positionFrom.Value, positionTo.Value, fraction);
            }
            if (scaleFrom.HasValue)
            {
                go.transform.localScale = Vector3.Lerp(scaleFrom.Value, scaleTo.Value, fraction);
            }
        }
    }

    public sealed class AnimationState
    {
        internal AnimationClip clip;
        internal int playId;
        private bool playing;

        internal AnimationState(AnimationClip clip)
        {
            this.clip = clip;
        }

        public float length
        {
            get { return clip.length; }
        }

        public float time { get; set; }

        public float speed { get; set; } = 1f;

        public float normalizedTime
        {
            get { return clip.length > 0f ? time / clip.length : 0f; }
            set { time = value * clip.length; }
        }

        // Whether the state is playing.
        public bool enabled
        {
            get { return playing; }
            set
            {
                if (playing != value)
                {
                    playing = value;
                    playId++;
                }
            }
        }

        internal AnimationState Copy()
        {
            return (AnimationState)MemberwiseClone();
        }
    }

    public sealed class Animation : Behaviour
    {
        private static readonly Dictionary<string, AnimationClip> definitions = new Dictionary<string, AnimationClip>();

        private List<string> clipNames = new List<string>();
        private Dictionary<string, AnimationClip> ownClips = new Dictionary<string, AnimationClip>();
        private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        // For the host: defines a clip by name for every Animation component (replacing an earlier one).
        // Definitions are host setup and stay across Host.Reset; ClearDefinitions drops them.
        internal static AnimationClip Define(string clipName, float length)
        {
            AnimationClip clip = new AnimationClip(clipName, length);
            definitions[clipName] = clip;
            return clip;
        }

        internal static void ClearDefinitions()
        {
            definitions.Clear();
        }

        // For the host: gives this component a clip of its own; the first clip added is the default one.
        internal AnimationClip AddClip(string clipName, float length)
        {
            AnimationClip clip = new AnimationClip(clipName, length);
            ownClips[clipName] = clip;
            AddClip(clipName);
            return clip;
        }

        // For the host: lists a clip name on this component (a global definition, or a clip of length 0).
        internal void AddClip(string clipName)
        {
            if (!clipNames.Contains(clipName))
            {
                clipNames.Add(clipName);
            }
        }

        private AnimationClip Find(string clipName)
        {
            AnimationClip clip;
            if (ownClips.TryGetValue(clipName, out clip) || definitions.TryGetValue(clipName, out clip))
            {
                return clip;
            }
            return clipNames.Contains(clipName) ? new AnimationClip(clipName, 0f) : null;
        }

        // The state of a clip; an unknown clip gives a state of length 0 that never plays.
        public AnimationState this[string name]
        {
            get
            {
                AnimationClip clip = Find(name);
                AnimationState s;
                if (!states.TryGetValue(name, out s))
                {
                    s = new AnimationState(clip ?? new AnimationClip(name, 0f));
                    states[name] = s;
                }
                else if (clip != null)
                {
                    s.clip = clip;
                }
                return s;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in states.Values)
                {
                    if (s.enabled)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        // Plays the default clip (the first one added).
        public bool Play()
        {
            return clipNames.Count > 0 && Play(clipNames[0]);
        }

        // Stops the other clips and plays this one from its state's current time (set time first to
        // restart it). An unknown clip, or an object that is not active, plays nothing.
        public bool Play(string animation)
        {
            AnimationClip clip = Find(animation);
            if (clip == null || go == null || !go.activeInHierarchy)
            {
                return false;
            }
            AnimationState state = this[animation];
            foreach (AnimationState s in states.Values)
            {
                if (s != state && s.enabled)
                {
                    s.enabled = false;
                    s.time = 0f;
                }
            }
            state.enabled = true;
            return true;
        }

        // Stops every clip and rewinds it.
        public void Stop()
        {
            foreach (AnimationState s in states.Values)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        // Called by the frame loop after Update and coroutines: advances the playing clips of every
        // enabled Animation on an active object by Time.deltaTime times the state's speed.
        internal static void FrameStep()
        {
            List<Animation> live = new List<Animation>(Engine.Live<Animation>());
            foreach (Animation a in live)
            {
                if (a == null || !a.enabled || !a.gameObject.activeInHierarchy)
                {
                    continue;
                }
                foreach (AnimationState s in new List<AnimationState>(a.states.Values))
                {
                    if (s.enabled && a.gameObject.activeInHierarchy)
                    {
                        a.Advance(s, Time.deltaTime * s.speed);
                    }
                }
            }
        }

        private void Advance(AnimationState s, float delta)
        {
            AnimationClip clip = s.clip;
            float length = clip.length;
            bool forward = s.speed >= 0f;
            int id = s.playId;
            float from = s.time;
            float to = from + delta;
            bool ended = false;
            List<AnimationClip.ClipEvent> due = new List<AnimationClip.ClipEvent>();
            if (forward)
            {
                ended = to >= length;
                to = Math.Min(to, length);
                Collect(clip, due, from, to, true, ended);
            }
            else
            {
                ended = to <= 0f;
                to = Math.Max(to, 0f);
                Collect(clip, due, to, from, false, ended);
            }
            s.time = to;
            clip.Sample(go, length > 0f ? to / length : (forward ? 1f : 0f));
            foreach (AnimationClip.ClipEvent e in due)
            {
                if (s.playId != id || !go.activeInHierarchy)
                {
                    break;
                }
                go.SendMessage(e.method, e.argument, SendMessageOptions.DontRequireReceiver);
            }
            if (ended && s.playId == id)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        // Adds the events in [lo, hi) when playing forward, or in (lo, hi] backwards, in playing order;
        // closed adds the far end too (the clip ends there).
        private static void Collect(AnimationClip clip, List<AnimationClip.ClipEvent> due, float lo, float hi, bool forward, bool closed)
        {
            int first = due.Count;
            foreach (AnimationClip.ClipEvent e in clip.events)
            {
                bool inside = forward
                    ? e.time >= lo && (e.time < hi || (closed && e.time <= hi))
                    : e.time <= hi && (e.time > lo || (closed && e.time >= lo));
                if (inside)
                {
                    due.Add(e);
                }
            }
            if (!forward)
            {
                due.Reverse(first, due.Count - first);
            }
        }

        internal override void AfterClone()
        {
            base.AfterClone();
            clipNames = new List<string>(clipNames);
            ownClips = new Dictionary<string, AnimationClip>(ownClips);
            Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
            foreach (KeyValuePair<string, AnimationState> kv in states)
            {
                copy[kv.Key] = kv.Value.Copy();
            }
            states = copy;
        }
    }
}
