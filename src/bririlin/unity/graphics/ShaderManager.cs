using System.Collections.Generic;
using UnityEngine;

namespace bririlin.unity.graphics {
	/// <summary>
	/// シェーダー名からシェーダーを引くキャッシュ
	/// </summary>
	public class ShaderManager {

		private static ShaderManager instance_ = null;
		private Dictionary<string, Shader> shaders_ = new Dictionary<string, Shader>();

		protected ShaderManager() {
		}

		public static ShaderManager GetInstance() {
			if (instance_ == null) {
				instance_ = new ShaderManager();
			}
			return instance_;
		}

		/// <returns>登録されていなければnull</returns>
		public Shader Find(string name) {
			lock (this.shaders_) {
				Shader shader = null;
				this.shaders_.TryGetValue(name, out shader);
				return shader;
			}
		}

		public void Regist(Shader shader) {
			lock (this.shaders_) {
				this.shaders_[shader.name] = shader;
			}
		}
	}
}
