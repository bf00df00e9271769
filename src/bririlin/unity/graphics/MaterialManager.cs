/*
 * Acts as a single shared cache of Material wrappers, grouped first by ui.Image and then by a
 * string key, so repeated draws with the same shader state reuse one Unity material. Lookups
 * driven by Graphics state fill the shared ShaderBuilder, use its name to find or build the
 * shader, and use that name as the base of the cache key. Each returned entry leaves the lookup
 * with NotAccessFrame at 0. Each call to RemoveInvalidMaterials counts as one frame: it ages the
 * entries and disposes stale ones, or disposes all of an image's materials once that image is
 * disposed. A null image is cached under the static empty_ image.
 */
using System.Collections.Generic;
using UnityEngine;

namespace bririlin.unity.graphics {
	/// <summary>
	/// Unityの標準シェーダー向けのシェーダーの命名規則
	/// 先頭には必ずシェーダー名がつく。Shader.Findで見つけるために正確に指定しなければならない。
	/// :--- 頂点に入力される指定
	/// :VC 頂点カラー(color)を使用する
	/// :--- フラグメントに入力される指定
	/// :TEX テクスチャを使用する(_MainTex)
	/// :CLIP 描画領域をクリップする(_Clip)
	/// :BLD_MA アルファ値を使ったブレンド処理
	/// :BLD_MULTI 乗算を行うブレンド
	/// :BLD_ADD 加算を行うブレンド
	/// :BLD_DST_POST 描画済みのフレームバッファのテクスチャ(_PostTex)を使ったブレンド
	/// :DBG_PST_TEX _PostTexテクスチャをデバッグ表示する
	/// </summary>
	public class MaterialManager {

		/// <summary>
		/// Used as the outer dictionary key whenever image is null, because a Dictionary key cannot
		/// be null.
		/// </summary>
		static bririlin.unity.ui.Image empty_ = new bririlin.unity.ui.Image();
		/// <summary>
		/// Shared by every Graphics-based lookup; Init overwrites its state on each call, so no
		/// builder is allocated per lookup.
		/// </summary>
		static ShaderBuilder GetMaterial_sb = new ShaderBuilder();
		private static MaterialManager instance_ = null;
		/// <summary>
		/// The outer key is the image, or empty_ for null. The inner key is a shader name plus any
		/// suffixes for blend color, render queue or property arguments.
		/// </summary>
		private Dictionary<bririlin.unity.ui.Image, Dictionary<string, Material>> materlas_ = new Dictionary<bririlin.unity.ui.Image, Dictionary<string, Material>>();

		protected MaterialManager() {
		}

		public static MaterialManager GetInstance() {
			if (instance_ == null) {
				// 初回生成
				instance_ = new MaterialManager();
			}
			return instance_;
		}

		/// <param name="g">Graphics</param>
		/// <param name="image">Image</param>
		/// <param name="colors">グラデーションや濃淡を表すのに使うので、できるだけ情報を残すよう減算や除算は行わず、乗算を使います。ゼロ属性は適用されずに、２つ以上の属性があったら乗算します。</param>
		public Material GetMaterial(bririlin.unity.ui.Graphics g, bririlin.unity.ui.Image image, Color[] colors, bool clipRegion = false) {
			float alpha = 1.0f;
			// Alphas below 0.01 are recorded but the scan continues, and the first alpha from 0.01
			// up to but not including 0.99 wins and stops it. Examples: {1, 0.005, 1} gives 0.005,
			// {0.005, 0.5} gives 0.5, and an all-opaque or empty array gives 1.
			for (int i = 0; i < colors.Length; i++) {
				if (colors[i].a < 0.01f) {
					alpha = colors[i].a;
				} else if (colors[i].a < 0.99f) {
					alpha = colors[i].a;
					break;
				}
			}
			return GetMaterial(g, image, alpha, clipRegion);
		}

		public Material GetMaterial(bririlin.unity.ui.Graphics g, bool clearDepth, bool clearColor, bool clearStencil) {
			return this.GetMaterial(g, null, 1f, false, -1, clearDepth, clearColor, clearStencil);
		}

		public Material GetMaterial(bririlin.unity.ui.Graphics g, bririlin.unity.ui.Image image = null, float alpha = 1f, bool clipRegion = false, int opaTransOrder = -1, bool clearDepth = false, bool clearColor = false, bool clearStencil = false) {
			bririlin.unity.ui.Image tex = (image != null) ? image : empty_;
			// A figure clip set on the Graphics forces the clipping variant, whatever the argument
			// says.
			if (g.setFigureClip_) {
				clipRegion = true;
			}
			ShaderBuilder sb = GetMaterial_sb;
			sb.Init(g, image, alpha, clipRegion, opaTransOrder, clearDepth, clearColor, clearStencil);
			// The builder's name is used both as the ShaderManager lookup name and as the base of
			// the cache key.
			string key = sb.GetName();

			Dictionary<string, Material> materials = null;
			if (!this.materlas_.TryGetValue(tex, out materials)) {
				this.materlas_[tex] = materials = new Dictionary<string, Material>();
			}
			string materialKey = key;
			// Without clipping, blend mode stores the blend color in material properties below, so
			// each color needs its own entry. The color's string form is appended to the key.
			if (!clipRegion && g.blendMode_ == (int)ui.Graphics.BlendMode.Blend) {
				Color c = g.blendColor_;
				materialKey = materialKey + ":" + c.ToString();
			}
			int renderQueueOffset = g.GetRenderQueue();
			// A non-zero offset adds a signed suffix, so 2 gives ",q+2" and -3 gives ",q-3"; zero
			// adds nothing.
			if (renderQueueOffset != 0) {
				materialKey = materialKey + string.Format(",q{0}{1}", renderQueueOffset > 0 ? "+" : "", renderQueueOffset);
			}

			Material m = null;
			if (!materials.TryGetValue(materialKey, out m)) {
				ShaderManager shaderMan = ShaderManager.GetInstance();
				// On a miss, the builder generates the shader and registers it so later lookups by
				// the same name find it.
				Shader shader = shaderMan.Find(key);
				if (shader == null) {
					shader = sb.ToShader();
					shaderMan.Regist(shader);
				}
				materials[materialKey] = m = new Material(shader, image);
				// Replaces the shader-name key set by the constructor so that key_ matches the
				// dictionary key; GetMaterial(Material, Image) looks entries up by key_.
				m.key_ = materialKey;
				m.UntiColor = sb.untiColor;
				m.RenderQueueOffset = renderQueueOffset;
				if (!clipRegion && g.blendMode_ == (int)bririlin.unity.ui.Graphics.BlendMode.Blend) {
					UnityEngine.Material unityMaterial = m.GetMaterial();
					Color c = g.blendColor_;
					// The alpha goes into _BlendAlpha on its own, and _BlendColor gets the RGB
					// with alpha forced to 1. These are set only when the material is created,
					// which is why the color is part of the key.
					unityMaterial.SetFloat("_BlendAlpha", c.a);
					unityMaterial.SetColor("_BlendColor", new Color(c.r, c.g, c.b, 1.0f));
				}
			}
			// Marks the entry as used so RemoveInvalidMaterials restarts its age count.
			m.NotAccessFrame = 0;

			return m;
		}

		/// <summary>
		/// シェーダーとマテリアルのプロパティを直接指定してマテリアルを取り出す
		/// キャッシュを利用するため、maretialが指定されてもキャッシュから返す場合があるので注意！
		/// 
		/// ・形式
		/// string: プロパティ名
		/// object: プロパティの値
		/// を繰り返す。
		/// シェーダー名＋全プロパティを指定しているけど、キャッシュの仕組み的にパフォーマンスは大丈夫なはずです。
		/// </summary>
		public Material GetMaterial(Shader shader, bririlin.unity.ui.Image image, params object[] args) {
			bririlin.unity.ui.Image tex = (image != null) ? image : empty_;
			string name = shader.name;
			Dictionary<string, Material> materials = null;
			if (!this.materlas_.TryGetValue(tex, out materials)) {
				this.materlas_[tex] = materials = new Dictionary<string, Material>();
			}
			// シェーダー名＋引数で１つのマテリアルになるようキーを作る
			string key = name;
			// Each argument is appended through its string form; for example, shader "X" with
			// ("_A", 1f) gives "X:_A:1".
			for (int i = 0; i < args.Length; i++) {
				key = key + ":" + args[i];
			}
			Material m = null;
			// A hit returns the cached entry without reapplying args.
			if (materials.TryGetValue(key, out m)) {
				m.NotAccessFrame = 0;
				return m;
			}

			ShaderManager shaderMan = ShaderManager.GetInstance();
			// Registers the caller's shader only when no shader of that name is known yet.
			if (shaderMan.Find(shader.name) == null) {
				shaderMan.Regist(shader);
			}
			materials[key] = m = new Material(shader, image);
			m.key_ = key;
			UnityEngine.Material mat = m.GetMaterial();
			// args must alternate property names and values. A value whose type is not matched
			// below is skipped.
			for (int i = 0; i < args.Length; i += 2) {
				string propertyName = (string)args[i];
				object v = args[i + 1];
				if (v is int) {
					mat.SetInt(propertyName, (int)v);
				} else if (v is float) {
					mat.SetFloat(propertyName, (float)v);
				} else if (v is Color) {
					mat.SetColor(propertyName, (Color)v);
				} else if (v is Vector4) {
					mat.SetVector(propertyName, (Vector4)v);
				} else if (v is Matrix4x4) {
					mat.SetMatrix(propertyName, (Matrix4x4)v);
				} else if (v is Texture) {
					mat.SetTexture(propertyName, (Texture)v);
				} else if (v is bririlin.unity.ui.Image) {
					// An Image value is resolved to its texture only when the material is created.
					mat.SetTexture(propertyName, ((bririlin.unity.ui.Image)v).GetImage());
				} else if (v is UnityEngine.ComputeBuffer) {
					mat.SetBuffer(propertyName, (ComputeBuffer)v);
				}
			}

			return m;
		}

		public Material GetMaterial(Material material, bririlin.unity.ui.Image image) {
			bririlin.unity.ui.Image tex = (image != null) ? image : empty_;
			Dictionary<string, Material> materials = null;
			if (!this.materlas_.TryGetValue(tex, out materials)) {
				this.materlas_[tex] = materials = new Dictionary<string, Material>();
			}
			Material cached = null;
			// Keyed by the source wrapper's key_, so sources with equal keys share one cached copy
			// per image.
			if (materials.TryGetValue(material.key_, out cached)) {
				cached.NotAccessFrame = 0;
				return cached;
			}
			// Copies the source's Unity material, creating it first if needed; a non-null image is
			// then set as the copy's mainTexture.
			materials[material.key_] = new Material(material.GetMaterial(), image);
			Material baseMaterial = materials[material.key_];
			baseMaterial.RenderQueueOffset = material.RenderQueueOffset;
			return baseMaterial;
		}

		public void RemoveInvalidMaterials() {
			// 次の使われてないのを捨てる運用がくるまでは、リークしない長さのカウントで捨てる

			int totalFrames = bririlin.unity.ui.IApplication.GetCurrentApp().GetTotalFrames();

			List<bririlin.unity.ui.Image> removeTextures = null;

			// PatternMapはDestroyで消える設計だからremoveの必要がない
			// 画像が消えてたら今までの全てのマテリアルを消して、Dictionaryも消す
			foreach (bririlin.unity.ui.Image texture in this.materlas_.Keys) {
				// A disposed image loses every material; empty_ is never treated as disposed here.
				if (texture != null && texture != empty_ && texture.IsDisposed) {
					Dictionary<string, Material> materials = materlas_[texture];
					foreach (KeyValuePair<string, Material> pair in materials) {
						pair.Value.Dispose();
					}
					// Images are collected and removed after the loop because the dictionary being
					// enumerated cannot be modified during enumeration.
					if (removeTextures == null) {
						removeTextures = new List<bririlin.unity.ui.Image>();
					}
					removeTextures.Add(texture);
				} else {
					Dictionary<string, Material> materials = this.materlas_[texture];
					string removeKey = null;
					foreach (KeyValuePair<string, Material> pair in materials) {
						// マテリアルのキーを１フレームごとにカウントする
						pair.Value.NotAccessFrame++;
						// An entry is disposed once its count exceeds 50, but a single-color entry
						// survives until its count reaches 500. For example, a single-color entry
						// at 51 stays and one at 500 goes.
						if (pair.Value.NotAccessFrame > 50) {
							bool remove = true;
							if (pair.Value.UntiColor && pair.Value.NotAccessFrame < 500) {
								// 単色マテリアルはたまに使われるので、それなりの期間は残しておく
								remove = false;
							}
							if (remove) {
								pair.Value.Dispose();
								removeKey = pair.Key;
								// At most one entry per image is disposed per call, and the break
								// also avoids modifying the dictionary while enumerating it.
								// Entries after this one are not aged in this call, and the other
								// stale entries go on later calls.
								break;
							}
						}
					}
					if (removeKey != null) {
						materials.Remove(removeKey);
					}
				}
			}
			if (removeTextures != null) {
				foreach (bririlin.unity.ui.Image tex in removeTextures) {
					materlas_.Remove(tex);
				}
			}
		}

		public void Clear() {
			// Disposes every cached material and forgets all images, so later lookups rebuild
			// everything.
			foreach (bririlin.unity.ui.Image texture in this.materlas_.Keys) {
				Dictionary<string, Material> materials = materlas_[texture];
				foreach (KeyValuePair<string, Material> pair in materials) {
					pair.Value.Dispose();
				}
			}
			this.materlas_.Clear();
		}
	}
}
