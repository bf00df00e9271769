using UnityEngine;

namespace bririlin.unity.graphics {
	/// <summary>
	/// 描画状態からシェーダーの種類を決めて、MaterialManagerのヘッダにある命名規則で名前を作る
	/// </summary>
	public class ShaderBuilder {
		private const string BASE_NAME = "Bririlin/Sprite";

		private bool vertexColor_;
		private bool texture_;
		private bool clip_;
		private bool blend_;

		/// <summary>
		/// 単色マテリアル(テクスチャも頂点カラーも使わない)の場合はtrue
		/// </summary>
		public bool untiColor;

		public ShaderBuilder() {
		}

		/// <param name="opaTransOrder">-1:状態から決める 0:不透明 1:半透明</param>
		public void Init(bririlin.unity.ui.Graphics g, bririlin.unity.ui.Image image, float alpha, bool clip, int opaTransOrder, bool clearDepth, bool clearColor, bool clearStencil) {
			bool clear = clearDepth || clearColor || clearStencil;
			this.texture_ = (image != null);
			this.vertexColor_ = !this.texture_ && !clear;
			this.clip_ = clip;
			if (opaTransOrder == -1) {
				this.blend_ = alpha < 0.99f || g.blendMode_ == (int)bririlin.unity.ui.Graphics.BlendMode.Blend || (image != null && image.GetAlphaType() != 0);
			} else {
				this.blend_ = (opaTransOrder != 0);
			}
			this.untiColor = !this.texture_ && !this.vertexColor_;
		}

		public string GetName() {
			string name = BASE_NAME;
			if (this.vertexColor_) name += ":VC";
			if (this.texture_) name += ":TEX";
			if (this.clip_) name += ":CLIP";
			if (this.blend_) name += ":BLD_MA";
			return name;
		}

		public Shader ToShader() {
			return Shader.Find(this.GetName());
		}
	}
}
