// Stand-in for the game engine's Transform: plain values, no hierarchy maths.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;
        public List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get
            {
                return parentTransform;
            }
            set
            {
                SetParent(value, true);
            }
        }

        public void SetParent(Transform value, bool worldPositionStays)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = value;
            if (value != null)
            {
                value.children.Add(this);
            }
        }
    }
}
