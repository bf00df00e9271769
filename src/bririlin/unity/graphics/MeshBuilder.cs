/*
 * Collects vertices, texture coordinates, optional colors and triangle indices into growable
 * buffers kept per depth layer, and copies a layer into a dynamic Unity Mesh.
 * MeshManager.CurrentDepthLayer picks the layer, and each new primitive lowers
 * MeshManager.CurrentDepth by DEPTH_STEP, so a vertex's z is its local z times DEPTH_SCALE plus
 * that depth. AddQuad handles depth, layer, vertices and indices in one call. Otherwise callers
 * run ReadyAddition, then AddVertex, then one of the index methods, whose indices are relative to
 * the primitive's first vertex (head). Reset rewinds the counts but keeps the buffers, ConvertMesh
 * copies a layer's buffers into its mesh, and GetMesh returns that mesh without copying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace bririlin.unity.graphics {
	public class MeshBuilder : IDisposable {
		/// <summary>
		/// Buffers for one depth layer. The arrays only ever grow, and vertexCount and indexCount
		/// mark how much of them is currently valid.
		/// </summary>
		internal class Layer {
			private const int DEPTH_MAX = 1498976; // 極限は1498976.混在させると32769
			internal int layer;
			internal int vertexCount = 0;
			internal int indexCount = 0;
			internal bool vertexColor;
			/// <summary>
			/// Index of the first vertex of the primitive being added; every relative index is
			/// offset by it.
			/// </summary>
			internal int head = 0;
			internal Mesh mesh = new Mesh();
			internal Vector3[] verticies = new Vector3[0];
			internal Vector2[] texcoords = new Vector2[0];
			internal Color[] colors = new Color[0];
			internal int[] indicies = new int[0];
			/// <summary>
			/// Reused between conversions so that SetTriangles gets exactly indexCount entries
			/// without a new array each time.
			/// </summary>
			internal List<int> triangles_ = new List<int>();

			internal Layer(MeshBuilder mb, int layer) {
				this.layer = layer;
				this.vertexColor = mb.vertexColor;
				this.mesh.MarkDynamic();
			}
		}
		MeshManager meshMan;
		internal Layer currentLayer;
		internal Dictionary<int, Layer> layers = new Dictionary<int, Layer>();
		internal bool vertexColor;
		internal float DepthTotal;
		float DEPTH_SCALE;
		float DEPTH_STEP;

		public MeshBuilder(MeshManager meshMan, bool vertexColor) {
			this.meshMan = meshMan;
			this.vertexColor = vertexColor;

			this.layers[0] = new Layer(this, 0);

			// Depth buffers of 16 bits or fewer, and drawing with no offscreen target, scale z by
			// 1024; otherwise the scale is 1. DEPTH_STEP follows from it: 102.4 or 0.1 per
			// primitive.
			this.DEPTH_SCALE = (meshMan.GetGraphics().GetDepthBits() <= 16) ? 1024 : 1;
			if (this.meshMan.offscreen_ == null) {
				this.DEPTH_SCALE = 1024;
			}
			this.DEPTH_STEP = 0.1f * this.DEPTH_SCALE;

			this.Reset();
		}

		/// <summary>
		/// Rewinds each layer's counts and head and the depth sum. Buffers and meshes are kept for
		/// reuse, and MeshManager.CurrentDepth is left unchanged.
		/// </summary>
		public void Reset() {
			foreach (Layer layer in this.layers.Values) {
				layer.vertexCount = 0;
				layer.indexCount = 0;
				layer.head = 0;
			}
			DepthTotal = 0;
		}

		public void ReadyAddition() {
			// Must come before a manual AddVertex and index sequence. It lowers the depth, selects
			// the layer, and records head so the following relative indices start at this
			// primitive's first vertex.
			this.meshMan.CurrentDepth -= DEPTH_STEP;
			this.currentLayer = this.GetLayer();
			this.currentLayer.head = this.currentLayer.vertexCount;
		}

		/// <summary>
		/// Grows to the size needed plus half the current count; for example, 10 vertices needing 4
		/// more grow to 10 + 4 + 5 = 19. Colors grow only when vertexColor is set, and each index
		/// method grows its index array separately.
		/// </summary>
		protected void CheckAndExpand(int add) {
			Layer layer = this.currentLayer;
			if (layer.verticies.Length < layer.vertexCount + add) {
				int expand = layer.vertexCount + add + layer.vertexCount / 2;
				Vector3[] nverticies = new Vector3[expand];
				Vector2[] ntexcoords = new Vector2[expand];
				System.Array.Copy(layer.verticies, 0, nverticies, 0, layer.verticies.Length);
				System.Array.Copy(layer.texcoords, 0, ntexcoords, 0, layer.texcoords.Length);
				layer.verticies = nverticies;
				layer.texcoords = ntexcoords;
				if (this.vertexColor) {
					Color[] ncolors = new Color[expand];
					System.Array.Copy(layer.colors, 0, ncolors, 0, layer.colors.Length);
					layer.colors = ncolors;
				}
			}
		}

		public void AddVertex(float x, float y, float z, Color color) {
			this.AddVertex(x, y, z, 0, 0, color);
		}
		public void AddVertex(Vector3 vertex, Color color) {
			this.AddVertex(vertex.x, vertex.y, vertex.z, 0f, 0f, color);
		}
		public void AddVertex(float x, float y, float z, float u, float v) {
			this.AddVertex(x, y, z, u, v, Color.white);
		}
		public void AddVertex(Vector3 vertex, float u, float v) {
			this.AddVertex(vertex.x, vertex.y, vertex.z, u, v, Color.white);
		}
		public void AddVertex(float x, float y, float z, float u, float v, Color color) {
			Layer l = this.currentLayer;
			this.CheckAndExpand(1);
			l.verticies[l.vertexCount].x = x;
			l.verticies[l.vertexCount].y = y;
			// Example: local z 0.5 with scale 1024 and CurrentDepth -204.8 gives a stored z of
			// 307.2.
			l.verticies[l.vertexCount].z = z * this.DEPTH_SCALE + this.meshMan.CurrentDepth;
			l.texcoords[l.vertexCount].x = u;
			l.texcoords[l.vertexCount].y = v;
			if (this.vertexColor) {
				l.colors[l.vertexCount] = color;
			}
			// DepthTotal is the sum of the final z of every vertex added since Reset.
			this.DepthTotal += l.verticies[l.vertexCount].z;
			l.vertexCount++;
		}
		public void AddVertex(Vector3 vertex, float u, float v, Color color) {
			this.AddVertex(vertex.x, vertex.y, vertex.z, u, v, color);
		}

		public void AddQuad(Vector3[] vertices, float tu, float tv, float tw, float th) {
			this.AddQuad(vertices, tu, tv, tw, th, Color.white);
		}
		public void AddQuad(Vector3[] vertices, float tu, float tv, float tw, float th, Color color) {
			this.meshMan.CurrentDepth -= DEPTH_STEP;
			Layer l = this.currentLayer = this.GetLayer();
			this.CheckAndExpand(4);
			l.head = l.vertexCount;
			// Vertices are stored in the given order with uv corners (tu, tv+th), (tu+tw, tv+th),
			// (tu+tw, tv) and (tu, tv) for entries 0 to 3, followed by triangles 0-1-2 and 0-2-3.
			// Capacity is reserved for four vertices, so the array is expected to hold exactly
			// four.
			for (int i = 0; i < vertices.Length; ++i) {
				l.verticies[l.vertexCount].x = vertices[i].x;
				l.verticies[l.vertexCount].y = vertices[i].y;
				l.verticies[l.vertexCount].z = vertices[i].z * this.DEPTH_SCALE + this.meshMan.CurrentDepth;
				l.texcoords[l.vertexCount].x = tu;
				l.texcoords[l.vertexCount].y = tv;
				if (i == 1 || i == 2) l.texcoords[l.vertexCount].x += tw;
				if (i == 0 || i == 1) l.texcoords[l.vertexCount].y += th;
				if (this.vertexColor) l.colors[l.vertexCount] = color;
				this.DepthTotal += l.verticies[l.vertexCount].z;
				++l.vertexCount;
			}
			if (l.indicies.Length < l.indexCount + 6) {
				// Index arrays grow to the need plus 6 spare plus half the current count; for
				// example, 12 indices plus 6 more grow to 12 + 6 + 6 + 6 = 30.
				int expand = l.indexCount + 6 + 6 + l.indexCount / 2;
				int[] nindicies = new int[expand];
				System.Array.Copy(l.indicies, 0, nindicies, 0, l.indicies.Length);
				l.indicies = nindicies;
			}
			l.indicies[l.indexCount] = l.head;
			l.indicies[l.indexCount + 1] = l.head + 1;
			l.indicies[l.indexCount + 2] = l.head + 2;
			l.indicies[l.indexCount + 3] = l.head;
			l.indicies[l.indexCount + 4] = l.head + 2;
			l.indicies[l.indexCount + 5] = l.head + 3;
			l.indexCount += 6;
		}

		public void AddQuad(RectangleF dst, float tu, float tv, float tw, float th, Color color) {
			this.meshMan.CurrentDepth -= DEPTH_STEP;
			Layer l = this.currentLayer = this.GetLayer();
			this.CheckAndExpand(4);
			l.head = l.vertexCount;
			// All four corners share the current depth, so the rectangle is flat. The corners go
			// top-left, top-right, bottom-right, bottom-left, with v at tv+th on the top edge and
			// tv on the bottom, and use the same two triangles as the array overload.
			float depth = this.meshMan.CurrentDepth;
			this.DepthTotal += depth * 4;
			l.verticies[l.vertexCount].x = dst.left;
			l.verticies[l.vertexCount].y = dst.top;
			l.verticies[l.vertexCount].z = depth;
			l.texcoords[l.vertexCount].x = tu;
			l.texcoords[l.vertexCount].y = tv + th;
			if (this.vertexColor) {
				l.colors[l.vertexCount] = color;
			}
			++l.vertexCount;
			l.verticies[l.vertexCount].x = dst.right;
			l.verticies[l.vertexCount].y = dst.top;
			l.verticies[l.vertexCount].z = depth;
			l.texcoords[l.vertexCount].x = tu + tw;
			l.texcoords[l.vertexCount].y = tv + th;
			if (this.vertexColor) {
				l.colors[l.vertexCount] = color;
			}
			++l.vertexCount;
			l.verticies[l.vertexCount].x = dst.right;
			l.verticies[l.vertexCount].y = dst.bottom;
			l.verticies[l.vertexCount].z = depth;
			l.texcoords[l.vertexCount].x = tu + tw;
			l.texcoords[l.vertexCount].y = tv;
			if (this.vertexColor) {
				l.colors[l.vertexCount] = color;
			}
			++l.vertexCount;
			l.verticies[l.vertexCount].x = dst.left;
			l.verticies[l.vertexCount].y = dst.bottom;
			l.verticies[l.vertexCount].z = depth;
			l.texcoords[l.vertexCount].x = tu;
			l.texcoords[l.vertexCount].y = tv;
			if (this.vertexColor) {
				l.colors[l.vertexCount] = color;
			}
			++l.vertexCount;
			if (l.indicies.Length < l.indexCount + 6) {
				int expand = l.indexCount + 6 + 6 + l.indexCount / 2;
				int[] nindicies = new int[expand];
				System.Array.Copy(l.indicies, 0, nindicies, 0, l.indicies.Length);
				l.indicies = nindicies;
			}
			l.indicies[l.indexCount] = l.head;
			l.indicies[l.indexCount + 1] = l.head + 1;
			l.indicies[l.indexCount + 2] = l.head + 2;
			l.indicies[l.indexCount + 3] = l.head;
			l.indicies[l.indexCount + 4] = l.head + 2;
			l.indicies[l.indexCount + 5] = l.head + 3;
			l.indexCount += 6;
		}

		public void AddQuad(RectangleF dst, float tu, float tv, float tw, float th) {
			this.AddQuad(dst, tu, tv, tw, th, Color.white);
		}

		/// <summary>
		/// The index is relative to head; for example, head 8 and tris 2 store 10.
		/// </summary>
		public void AddIndex(int tris) {
			Layer l = this.currentLayer;
			if (l.indicies.Length < l.indexCount + 1) {
				int expand = l.indexCount + 1 + 6 + l.indexCount / 2;
				int[] nindicies = new int[expand];
				System.Array.Copy(l.indicies, 0, nindicies, 0, l.indicies.Length);
				l.indicies = nindicies;
			}
			l.indicies[l.indexCount] = l.head + tris;
			l.indexCount++;
		}

		public void AddIndicies(params int[] tris) {
			Layer l = this.currentLayer;
			if (l.indicies.Length < l.indexCount + tris.Length) {
				int expand = l.indexCount + tris.Length + 6 + l.indexCount / 2;
				int[] nindicies = new int[expand];
				System.Array.Copy(l.indicies, 0, nindicies, 0, l.indicies.Length);
				l.indicies = nindicies;
			}
			for (int i = 0; i < tris.Length; ++i) {
				l.indicies[l.indexCount] = l.head + tris[i];
				l.indexCount++;
			}
		}

		/// <summary>
		/// Adds only the first count entries of tris, so a larger reused buffer can be passed.
		/// </summary>
		public void AddIndicies(int[] tris, int count) {
			Layer l = this.currentLayer;
			if (l.indicies.Length < l.indexCount + count) {
				int expand = l.indexCount + count + 6 + l.indexCount / 2;
				int[] nindicies = new int[expand];
				System.Array.Copy(l.indicies, 0, nindicies, 0, l.indicies.Length);
				l.indicies = nindicies;
			}
			for (int i = 0; i < count; ++i) {
				l.indicies[l.indexCount] = l.head + tris[i];
				l.indexCount++;
			}
		}

		/// <summary>
		/// Adds one triangle over the first three vertices after head.
		/// </summary>
		public void AddTriangleIndicies() {
			Layer l = this.currentLayer;
			if (l.indicies.Length < l.indexCount + 3) {
				int expand = l.indexCount + 3 + 6 + l.indexCount / 2;
				int[] nindicies = new int[expand];
				System.Array.Copy(l.indicies, 0, nindicies, 0, l.indicies.Length);
				l.indicies = nindicies;
			}
			l.indicies[l.indexCount++] = l.head;
			l.indicies[l.indexCount++] = l.head + 1;
			l.indicies[l.indexCount++] = l.head + 2;
		}

		/// <summary>
		/// Adds triangles 0-1-2 and 0-2-3 relative to head, the same layout AddQuad uses.
		/// </summary>
		public void AddQuadIndicies() {
			Layer l = this.currentLayer;
			if (l.indicies.Length < l.indexCount + 6) {
				int expand = l.indexCount + 6 + 6 + l.indexCount / 2;
				int[] nindicies = new int[expand];
				System.Array.Copy(l.indicies, 0, nindicies, 0, l.indicies.Length);
				l.indicies = nindicies;
			}
			l.indicies[l.indexCount++] = l.head;
			l.indicies[l.indexCount++] = l.head + 1;
			l.indicies[l.indexCount++] = l.head + 2;
			l.indicies[l.indexCount++] = l.head;
			l.indicies[l.indexCount++] = l.head + 2;
			l.indicies[l.indexCount++] = l.head + 3;
		}

		/// <summary>
		/// Returns null when no layer has that number.
		/// </summary>
		public Mesh ConvertMesh(int layer = 0) {
			foreach (KeyValuePair<int, Layer> pair in this.layers) {
				if (pair.Key == layer) {
					Layer l = pair.Value;
					return ConvertMesh(l);
				}
			}
			return null;
		}
		internal Mesh ConvertMesh(Layer layer) {
			if (layer == null) {
				return null;
			}
			// Trims the reused list, then overwrites or appends, so that it ends with exactly
			// indexCount entries.
			while (layer.triangles_.Count > layer.indexCount) {
				layer.triangles_.RemoveAt(layer.triangles_.Count - 1);
			}
			for (int i = 0; i < layer.indexCount; ++i) {
				if (i < layer.triangles_.Count) {
					layer.triangles_[i] = layer.indicies[i];
				} else {
					layer.triangles_.Add(layer.indicies[i]);
				}
			}
			// Clearing first drops the previous triangles before the new vertex data is assigned.
			// The vertex, uv and color arrays are assigned at their full allocated length, not
			// trimmed to vertexCount; only the triangle list is trimmed to indexCount.
			layer.mesh.Clear();
			layer.mesh.vertices = layer.verticies;
			layer.mesh.uv = layer.texcoords;
			if (this.vertexColor) {
				layer.mesh.colors = layer.colors;
			}
			layer.mesh.SetTriangles(layer.triangles_, 0);
			return layer.mesh;
		}

		/// <summary>
		/// Returns the layer's mesh as of the last ConvertMesh, without copying the current
		/// buffers; returns null for an unknown layer.
		/// </summary>
		public Mesh GetMesh(int layer = 0) {
			foreach (KeyValuePair<int, Layer> pair in this.layers) {
				if (pair.Key == layer) {
					Layer l = pair.Value;
					return l.mesh;
				}
			}
			return null;
		}

		/// <summary>
		/// Sums the indices of all layers and divides by 3, so integer division drops any
		/// incomplete triangle.
		/// </summary>
		public int GetTriangleCount() {
			int count = 0;
			foreach (KeyValuePair<int, Layer> pair in this.layers) {
				Layer l = pair.Value;
				count += l.indexCount;
			}
			return count / 3;
		}

		public int GetVertexCount() {
			int count = 0;
			foreach (KeyValuePair<int, Layer> pair in this.layers) {
				Layer l = pair.Value;
				count += l.vertexCount;
			}
			return count;
		}

		public override bool Equals(object obj) {
			return (object)this == obj;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroys each layer's mesh and sets it to null; the layer buffers themselves are kept.
		/// </summary>
		public void Dispose() {
			foreach (Layer layer in this.layers.Values) {
				if (layer.mesh != null) {
					UnityEngine.Object.Destroy(layer.mesh);
				}
				layer.mesh = null;
			}
		}

		public bool HasVertexColor() {
			return this.vertexColor;
		}

		/// <summary>
		/// Creates a layer the first time a CurrentDepthLayer value is used; the new layer takes
		/// the builder's vertexColor setting.
		/// </summary>
		private Layer GetLayer() {
			Layer l = null;
			if (!this.layers.TryGetValue(this.meshMan.CurrentDepthLayer, out l)) {
				l = new Layer(this, this.meshMan.CurrentDepthLayer);
				this.layers[this.meshMan.CurrentDepthLayer] = l;
			}
			return l;
		}
	}
}
