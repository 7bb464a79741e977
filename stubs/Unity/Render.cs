// Stand-in of the Unity engine (renderer, materials, camera, text), not Unity's code: nothing is
// drawn; the art is blank textures that have only a size.
namespace UnityEngine
{
    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; }

        public int height { get; }
    }

    public class Material : Object
    {
        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
            mainTextureOffset = source.mainTextureOffset;
        }

        public Texture2D mainTexture { get; set; }

        public Vector2 mainTextureOffset { get; set; }
    }

    public class Renderer : Component
    {
        Material own;

        /// <summary>Each renderer keeps its own copy of the material it is given.</summary>
        public Material material
        {
            get { return own; }
            set { own = value == null ? null : new Material(value); }
        }

        internal override void copyFrom(Component source, System.Collections.Generic.Dictionary<Object, Object> map)
        {
            material = ((Renderer)source).material;
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>An orthographic camera looking along +z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera")[0].GetComponent<Camera>(); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Ray(new Vector3(c.x + (position.x - Screen.width / 2f) * unit, c.y + (position.y - Screen.height / 2f) * unit, c.z));
        }
    }
}
