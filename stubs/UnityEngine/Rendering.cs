// Stand-in for the Unity engine's rendering and audio components: data only, nothing is drawn or
// played. Placeholder art is a blank sprite of a size in world units.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
        readonly Vector2 size;
        public Sprite(string name, float width = 1, float height = 1) { this.name = name; size = new Vector2(width, height); }
        /// <summary>
        /// The box is always centred on the origin, as it would be for a centred pivot, whereas in
        /// Unity the centre of a sprite's bounds moves with its pivot.
        /// </summary>
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(size.x, size.y, 0));
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
        public Bounds bounds => transform.WorldBox(sprite == null ? Vector2.zero : (Vector2)sprite.bounds.size);
    }

    public class LineRenderer : Component
    {
        public bool useWorldSpace = true;
        public Material material;
        public Color startColor, endColor;
        public float startWidth, endWidth;
        List<Vector3> positions = new List<Vector3>();

        public int positionCount => positions.Count;
        public Vector3 GetPosition(int index) => positions[index];
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }

        public void SetVertexCount(int count)
        {
            while (positions.Count < count) positions.Add(Vector3.zero);
            if (positions.Count > count) positions.RemoveRange(count, positions.Count - count);
        }

        public void SetPosition(int index, Vector3 position) => positions[index] = position;

        internal override Component CloneFor(GameObject owner)
        {
            LineRenderer copy = (LineRenderer)base.CloneFor(owner);
            copy.positions = new List<Vector3>(positions);
            return copy;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        /// <summary>How many times Play was called.</summary>
        public int playCount;
        public void Play() => playCount++;
    }
}
