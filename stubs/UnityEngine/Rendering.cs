// Stand-in for the Unity engine (not Unity's code): renderers, materials, text and the camera.
// Nothing is drawn; what would be shown is kept for the scripts and the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		Material sharedMaterialValue;
		[NonSerialized]
		bool hasOwnCopy;

		/// <summary>
		/// The first read after an assignment gives this renderer its own copy; a renderer that
		/// never had a material gets a plain new one.
		/// </summary>
		public Material material
		{
			get
			{
				if (!hasOwnCopy)
				{
					sharedMaterialValue = sharedMaterialValue is null ? new Material() : new Material(sharedMaterialValue);
					hasOwnCopy = true;
				}
				return sharedMaterialValue;
			}
			set
			{
				sharedMaterialValue = value;
				hasOwnCopy = false;
			}
		}

		/// <summary>
		/// The material as it stands, without making a copy.
		/// </summary>
		public Material sharedMaterial
		{
			get { return sharedMaterialValue; }
		}

		/// <summary>
		/// A text mesh spans its widest line by its number of lines; anything else is a plain quad
		/// as large as its scale. Both are times the object's scale.
		/// </summary>
		public Bounds bounds
		{
			get
			{
				Vector3 scale = transform.lossyScale;
				TextMesh textMesh = GetComponent<TextMesh>();
				if (textMesh != null)
				{
					string[] lines = (textMesh.text ?? string.Empty).Split('\n');
					int widest = 0;
					foreach (string line in lines)
					{
						widest = Math.Max(widest, line.Length);
					}
					scale = new Vector3(widest * scale.x, lines.Length * scale.y, 0);
				}
				return new Bounds(new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z)));
			}
		}
	}

	public struct Bounds
	{
		public Vector3 size;

		public Bounds(Vector3 size)
		{
			this.size = size;
		}
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets);
			scales = new Dictionary<string, Vector2>(source.scales);
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			Texture texture;
			return textures.TryGetValue(propertyName, out texture) ? texture : null;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 offset;
			return offsets.TryGetValue(propertyName, out offset) ? offset : new Vector2(0, 0);
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			scales[propertyName] = scale;
		}

		public Vector2 GetTextureScale(string propertyName)
		{
			Vector2 scale;
			return scales.TryGetValue(propertyName, out scale) ? scale : new Vector2(1, 1);
		}
	}

	public class Texture : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Component
	{
		public Material material = new Material();
	}

	public static class Screen
	{
		public const int width = 1024;
		public const int height = 768;
	}

	/// <summary>
	/// A perspective camera looking along +z from its position.
	/// </summary>
	public class Camera : Component
	{
		const float nearPlane = 0.3f;
		// Half the height of the near plane for a 60 degree field of view.
		static readonly float halfHeight = nearPlane * (float)Math.Tan(Math.PI / 6);
		static readonly float halfWidth = halfHeight * Screen.width / Screen.height;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null)
					{
						return camera;
					}
				}
				return null;
			}
		}

		public static Camera mainCamera
		{
			get { return main; }
		}

		/// <summary>
		/// A ray from the near plane under the screen point, away from the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			var onNearPlane = new Vector3(
				(position.x / Screen.width * 2 - 1) * halfWidth,
				(position.y / Screen.height * 2 - 1) * halfHeight,
				nearPlane);
			return new Ray(transform.position + onNearPlane, onNearPlane * (1 / onNearPlane.magnitude));
		}

		/// <summary>
		/// The screen point under a world position in front of the camera.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 relative = position - transform.position;
			float scale = nearPlane / relative.z;
			return new Vector3(
				(relative.x * scale / halfWidth + 1) / 2 * Screen.width,
				(relative.y * scale / halfHeight + 1) / 2 * Screen.height,
				relative.z);
		}
	}
}
