// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Shaders, materials, meshes and the draw calls; draws are counted for the host, no pixels are made.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Shader : Object {
		private static readonly Dictionary<string, Shader> shaders_ = new Dictionary<string, Shader>();

		private int renderQueue_;

		private Shader(string name, int renderQueue) {
			this.name = name;
			renderQueue_ = renderQueue;
		}

		public int renderQueue { get { return renderQueue_; } }

		// created on demand: blended shaders ("BLD_") are transparent (3000), the rest geometry (2000)
		public static Shader Find(string name) {
			lock (shaders_) {
				Shader s;
				if (!shaders_.TryGetValue(name, out s)) {
					s = new Shader(name, name.Contains("BLD_") ? 3000 : 2000);
					shaders_[name] = s;
				}
				return s;
			}
		}

		internal static void Forget() {
			lock (shaders_) {
				shaders_.Clear();
			}
		}
	}

	public sealed class ComputeBuffer {
		private int count_;
		private int stride_;

		public ComputeBuffer(int count, int stride) {
			count_ = count;
			stride_ = stride;
		}

		public int count { get { return count_; } }
		public int stride { get { return stride_; } }
	}

	public class Material : Object {
		private static Material current_;

		private Shader shader_;
		private readonly Dictionary<string, object> properties_;

		public Material(Shader shader) {
			shader_ = shader;
			properties_ = new Dictionary<string, object>();
		}

		public Material(Material source) {
			shader_ = source.shader_;
			properties_ = new Dictionary<string, object>(source.properties_);
			name = source.name;
		}

		public Shader shader { get { return shader_; } }

		public Texture mainTexture {
			get {
				object t;
				properties_.TryGetValue("_MainTex", out t);
				return t as Texture;
			}
			set { properties_["_MainTex"] = value; }
		}

		// makes this the material of the following DrawMeshNow / GL drawing
		public bool SetPass(int pass) {
			current_ = this;
			return true;
		}

		internal static Material current { get { return current_; } set { current_ = value; } }

		public void SetFloat(string name, float value) { properties_[name] = value; }
		public void SetInt(string name, int value) { properties_[name] = value; }
		public void SetColor(string name, Color value) { properties_[name] = value; }
		public void SetVector(string name, Vector4 value) { properties_[name] = value; }
		public void SetMatrix(string name, Matrix4x4 value) { properties_[name] = value; }
		public void SetTexture(string name, Texture value) { properties_[name] = value; }
		public void SetBuffer(string name, ComputeBuffer value) { properties_[name] = value; }
	}

	public sealed class Mesh : Object {
		private Vector3[] vertices_ = new Vector3[0];
		private Vector2[] uv_ = new Vector2[0];
		private Color[] colors_ = new Color[0];
		private int[] triangles_ = new int[0];
		internal bool dynamic_;

		public Mesh() {}

		public Vector3[] vertices { get { return (Vector3[])vertices_.Clone(); } set { vertices_ = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])uv_.Clone(); } set { uv_ = (Vector2[])value.Clone(); } }
		public Color[] colors { get { return (Color[])colors_.Clone(); } set { colors_ = (Color[])value.Clone(); } }
		public int[] triangles { get { return (int[])triangles_.Clone(); } set { triangles_ = (int[])value.Clone(); } }

		public void SetTriangles(List<int> triangles, int submesh) {
			if (submesh != 0) {
				throw new ArgumentOutOfRangeException("submesh", "Failed setting triangles. Submesh index is out of bounds.");
			}
			triangles_ = triangles.ToArray();
		}

		public void Clear() {
			vertices_ = new Vector3[0];
			uv_ = new Vector2[0];
			colors_ = new Color[0];
			triangles_ = new int[0];
		}

		// a hint for frequent updates; kept as state only
		public void MarkDynamic() {
			dynamic_ = true;
		}

		// reorders for the GPU vertex cache; nothing here depends on the order
		public void Optimize() {
		}

		// bounds serve culling only, which the stand-in does not do
		public void RecalculateBounds() {
		}

		internal override void DestroyNow() {
			base.DestroyNow();
			Clear();
		}
	}

	public static class Graphics {
		// draws with the material of the last SetPass into the current target: counted for the host
		public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) {
			Host.CountMeshDraw();
		}
	}

	// immediate mode: keeps the matrix/viewport state, counts the triangles given between Begin and End
	public static class GL {
		public const int TRIANGLES = 4;

		private static readonly Stack<bool> matrixStack_ = new Stack<bool>();
		internal static bool pixelMatrix_;
		internal static Rect viewport_;
		private static int mode_ = -1;
		private static int vertexCount_;
		internal static UnityEngine.Color color_ = UnityEngine.Color.white;
		internal static Vector2 texCoord_;
		private static Color32 screenFill_;

		public static void Clear(bool clearDepth, bool clearColor, UnityEngine.Color backgroundColor) {
			if (clearColor) {
				ClearTarget(backgroundColor);
			}
		}

		public static void PushMatrix() {
			lock (matrixStack_) {
				matrixStack_.Push(pixelMatrix_);
			}
		}

		public static void PopMatrix() {
			lock (matrixStack_) {
				pixelMatrix_ = matrixStack_.Count > 0 ? matrixStack_.Pop() : false;
			}
		}

		public static void LoadPixelMatrix() {
			pixelMatrix_ = true;
		}

		public static void Viewport(Rect pixelRect) {
			viewport_ = pixelRect;
		}

		public static void Begin(int mode) {
			mode_ = mode;
			vertexCount_ = 0;
		}

		public static void Color(UnityEngine.Color c) {
			color_ = c;
		}

		public static void TexCoord2(float x, float y) {
			texCoord_ = new Vector2(x, y);
		}

		public static void Vertex3(float x, float y, float z) {
			vertexCount_++;
		}

		public static void End() {
			if (mode_ == TRIANGLES) {
				Host.CountGLTriangles(vertexCount_ / 3);
			}
			mode_ = -1;
			vertexCount_ = 0;
		}

		// the current target (RenderTexture.active, or the screen) takes the colour
		internal static void ClearTarget(UnityEngine.Color c) {
			RenderTexture rt = RenderTexture.active;
			if (rt != null) {
				rt.fill_ = c;
			} else {
				screenFill_ = c;
			}
		}

		internal static Color32 TargetFill() {
			RenderTexture rt = RenderTexture.active;
			return rt != null ? rt.fill_ : screenFill_;
		}

		internal static void Reset() {
			lock (matrixStack_) {
				matrixStack_.Clear();
			}
			pixelMatrix_ = false;
			viewport_ = new Rect();
			mode_ = -1;
			vertexCount_ = 0;
			color_ = UnityEngine.Color.white;
			screenFill_ = new Color32();
		}
	}
}
