/*
 * Wraps a Unity material together with its shader and an optional ui.Image. The underlying
 * UnityEngine.Material is created lazily by GetMaterial, which also sets the image as mainTexture
 * on every call. MaterialManager writes key_, NotAccessFrame and UntiColor to cache these wrappers
 * and to decide when to dispose them. Setting RenderQueueOffset recomputes RenderQueue from the
 * shader's renderQueue, so shader_ must be assigned before it, as both constructors do.
 */
using UnityEngine;

namespace bririlin.unity.graphics {
	public class Material : System.IDisposable {

		Shader shader_;
		ui.Image image_;
		UnityEngine.Material material_;
		int hashCode_;
		/// <summary>
		/// MaterialManagerが必要としなくなったMaterialをDisposeする判定に使用する何かです
		/// </summary>
		internal string key_;
		/// <summary>
		/// MaterialManager sets this to 0 on every lookup and adds 1 on each RemoveInvalidMaterials
		/// call; the count decides when the wrapper is disposed.
		/// </summary>
		internal int NotAccessFrame = 0;
		/// <summary>
		/// 単色マテリアルの場合はtrue
		/// </summary>
		internal bool UntiColor = false;
		/// <summary>
		/// Renderer.materialで取得した時に、shader.renderQueueの値に足します
		/// </summary>
		internal int RenderQueueOffset {
			get {
				return this.renderQueueOffset_;
			}
			set {
				this.renderQueueOffset_ = value;
				// Example: a shader renderQueue of 3000 with an offset of 2 gives RenderQueue
				// 3002.
				this.renderQueue_ = this.shader_.renderQueue + this.renderQueueOffset_;
			}
		}
		internal int RenderQueue {
			get {
				return renderQueue_;
			}
		}
		int renderQueueOffset_;
		int renderQueue_;

		public Material(UnityEngine.Shader shader, ui.Image image = null) {
			this.shader_ = shader;
			this.image_ = image;
			this.key_ = this.shader_.name;
			this.RenderQueueOffset = 0;
		}

		public Material(UnityEngine.Material material, ui.Image image = null) {
			this.shader_ = material.shader;
			this.image_ = image;
			this.key_ = this.shader_.name;
			this.RenderQueueOffset = 0;
			// Copies the passed material so that Dispose destroys only this wrapper's instance and
			// never the caller's.
			this.material_ = new UnityEngine.Material(material);
			if (this.image_ != null) {
				this.material_.mainTexture = this.image_.GetImage();
			}
		}

		public UnityEngine.Shader GetShader() {
			return this.shader_;
		}

		public ui.Image GetImage() {
			return this.image_;
		}

		public UnityEngine.Material GetMaterial() {
			if (this.material_ == null) {
				this.material_ = new UnityEngine.Material(this.shader_);
			}
			if (this.image_ != null) {
				// 何かの直後に同じシェーダーを使用する場合もあるので、imageは毎回設定し直す
				this.material_.mainTexture = this.image_.GetImage();
			}
			return this.material_;
		}

		public bool IsDisposed {
			get {
				return (this.material_ == null);
			}
		}

		public bool SetPass(int pass) {
			return this.GetMaterial().SetPass(pass);
		}

		public override bool Equals(object obj) {
			return (object)this == obj;
		}

		public override int GetHashCode() {
			return this.hashCode_;
		}

		public void Dispose() {
			// After this, IsDisposed is true, and a later GetMaterial call creates a fresh
			// material from shader_.
			UnityEngine.Material.Destroy(this.material_);
			this.material_ = null;
		}
	}
}
