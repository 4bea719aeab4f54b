// A plain stand-in for the Unity engine (not here): Transform, world pose only, no parent-space maths.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each transform's world pose is held in plain fields. Unlike Unity, moving or turning a
    /// parent here leaves its children where they are, and localScale is never combined with the
    /// parent's.
    /// </summary>
    public enum Space { World, Self }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }
        public void Translate(float x, float y, float z, Space relativeTo = Space.Self) => Translate(new Vector3(x, y, z), relativeTo);

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
        {
            Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        internal void CopyFrom(Transform other)
        {
            position = other.position;
            rotation = other.rotation;
            localScale = other.localScale;
            if (other.parent != null) other.parent.children[other.parent.children.IndexOf(other)] = this;
            parent = other.parent;
            children.AddRange(other.children);
            foreach (Transform child in children) child.parent = this;
        }
    }
}
