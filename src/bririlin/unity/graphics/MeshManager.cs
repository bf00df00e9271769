/*
 * Batches geometry per material into MeshBuilder instances and draws it once per frame. The
 * expected order per frame is BeginMesh (drops materials whose material or image is disposed,
 * resets every builder and the depth state), then drawing code fetching builders with
 * GetMeshBuilder and moving depth with SetDepth, then EndMesh, then RenderMesh. EndMesh flattens
 * each builder's non-empty layers into layerMeshes_ and sorts them by a key combining layer number
 * and render queue. RenderMesh draws that list as Unity meshes when an Offscreen is set, or with
 * immediate GL calls when it is null.
 */
using UnityEngine;
using bririlin.unity.ui;
using System.Collections.Generic;

namespace bririlin.unity.graphics
{
    public class MeshManager
    {
        /// <summary>
        /// Scales z in the GL path: z becomes z * -99.9 / 1500000, so a depth of 750000 becomes
        /// -49.95.
        /// </summary>
        internal const int DEPTH_MAX = 1500000;

        internal bririlin.unity.ui.Graphics graphics_;
        internal bool dynamic_;
        internal Offscreen offscreen_;
        /// <summary>
        /// Set when the graphics reports 16 or fewer depth bits; depth values are then scaled by
        /// Offscreen.lowDepthScaling_.
        /// </summary>
        internal bool isLowDepth_;

        /// <summary>
        /// meshList_ gives lookup by material and sortedMeshList_ holds the same pairs in ascending
        /// RenderQueue order; every removal path updates both.
        /// </summary>
        internal Dictionary<Material, MeshBuilder> meshList_ = new Dictionary<Material, MeshBuilder>();
        internal List<KeyValuePair<Material, MeshBuilder>> sortedMeshList_ = new List<KeyValuePair<Material, MeshBuilder>>();

        /// <summary>
        /// Smallest CurrentDepth that SetDepth has replaced since BeginMesh; the value set last is
        /// folded in only on the next SetDepth call.
        /// </summary>
        internal float frontDepth_;
        internal float CurrentDepth;
        internal int CurrentDepthLayer;

        /// <summary>
        /// Reused pool: only the first layerMeshesNum_ entries are valid for this frame, and later
        /// entries are kept so they can be refilled.
        /// </summary>
        internal List<LayerMesh> layerMeshes_ = new List<LayerMesh>();
        internal int layerMeshesNum_;


        /// <summary>
        /// Copies settings only; the new instance starts with empty mesh lists and zeroed depth
        /// state.
        /// </summary>
        public MeshManager(MeshManager meshMan)
        {
            graphics_ = meshMan.graphics_;
            dynamic_ = meshMan.dynamic_;
            offscreen_ = meshMan.offscreen_;
            isLowDepth_ = meshMan.isLowDepth_;
        }

        public MeshManager(bririlin.unity.ui.Graphics g, Offscreen offscreen = null, bool dynamic = true)
        {
            graphics_ = g;
            dynamic_ = dynamic;
            offscreen_ = offscreen;
            isLowDepth_ = (g.GetDepthBits() <= 16);
        }

        public MeshBuilder GetMeshBuilder(Material material)
        {
            MeshBuilder builder;
            if (!meshList_.TryGetValue(material, out builder))
            {
                builder = meshList_[material] = new MeshBuilder(this, !material.UntiColor);
                int queue = material.RenderQueue;
                // Inserts before the first entry whose queue is not lower, or appends at i ==
                // Count. With queues [1000, 2000, 3000] a new 2000 goes to index 1, ahead of the
                // existing equal queue.
                for (int i = 0; i < sortedMeshList_.Count + 1; i++)
                {
                    if (i != sortedMeshList_.Count && queue > sortedMeshList_[i].Key.RenderQueue)
                        continue;
                    sortedMeshList_.Insert(i, new KeyValuePair<Material, MeshBuilder>(material, builder));
                    break;
                }

            }
            return builder;
        }

        public void BeginMesh()
        {
            // Runs first so builders of disposed materials are disposed and dropped instead of
            // reset.
            RemoveInvalidMeshes();

            foreach (KeyValuePair<Material, MeshBuilder> kv in meshList_)
            {
                kv.Value.Reset();
            }
            
            {
                int depth = 1498976;
                CurrentDepth = depth;
                CurrentDepthLayer = 0;
                frontDepth_ = depth;
            }
        }

        public void EndMesh()
        {
            UpdateLayerMeshes();
        }
 
        public void RenderMesh(Matrix4x4 matrix)
        {
            if (offscreen_ == null) {
                RenderMeshGL(matrix);
                return;
            }

            // Consecutive entries with different layer numbers trigger GLClear; this relies on the
            // sort in UpdateLayerMeshes keeping each layer's entries together.
            for (int i = 0; i < layerMeshesNum_; i++)
            {
                if (i != 0 && layerMeshes_[i-1].Layer.layer != layerMeshes_[i].Layer.layer)
                    graphics_.GLClear(true, false, false, -1);

                var layer = layerMeshes_[i].Layer;
                var material = layerMeshes_[i].Material;

                // Layers are built with at least one index, but RemoveInvalidMeshes or builder
                // changes may leave empty ones, so they are skipped.
                if (layer.indexCount > 0)
                {
                    material.NotAccessFrame = 0;
                    material.SetPass(0);
                    UnityEngine.Graphics.DrawMeshNow(layer.mesh, matrix);
                }
            }
        }

        private void RenderMeshGL(Matrix4x4 matrix) {
            GL.PushMatrix ();
            GL.LoadPixelMatrix ();
            GL.Viewport (new Rect (0, 0, Screen.width, Screen.height));

            for (int i = 0; i < layerMeshesNum_; i++)
            {
                if (i != 0 && layerMeshes_[i-1].Layer.layer != layerMeshes_[i].Layer.layer)
                    graphics_.GLClear(true, false, false, -1);

                var layer = layerMeshes_[i].Layer;
                var material = layerMeshes_[i].Material;

                if (layer.indexCount > 0)
                {
                    material.NotAccessFrame = 0;
                    material.SetPass(0);

                    GL.Begin(GL.TRIANGLES);

                    // Emits one vertex per index from the builder's raw arrays; vertex colour is
                    // sent only when the layer has one.
                    for (int j = 0; j < layer.indexCount; j++)
                    {
                        int index = layer.indicies[j];
                        if (layer.vertexColor)
                            GL.Color(layer.colors[index]);
                        GL.TexCoord2(layer.texcoords[index].x, layer.texcoords[index].y);
                        GL.Vertex3(layer.verticies[index].x,
                                   layer.verticies[index].y,
                                   layer.verticies[index].z * -99.9f / DEPTH_MAX);  
                    }

                    GL.End();
                }
            }

            GL.PopMatrix ();
        }

        public void RemoveInvalidMeshes()
        {
            List<Material> list = null;
            // Walks backwards so RemoveAt does not shift entries not yet visited; dictionary
            // removals wait until after the loop.
            for (int i = sortedMeshList_.Count - 1; i >= 0 ; i--)
            {
                KeyValuePair<Material, MeshBuilder> kv = sortedMeshList_[i];
                Image image = kv.Key.GetImage();
                if (kv.Key.IsDisposed || (image != null && image.IsDisposed))
                {
                    kv.Value.Dispose();
                    if (list == null)
                        list = new List<Material>();
                    list.Add (kv.Key);
                    // Also drops this frame's LayerMesh entries for the removed material so
                    // RenderMesh does not draw a disposed builder's layers.
                    for (int j = layerMeshesNum_ - 1; j >= 0; j--)
                    {
                        if (layerMeshes_[j].Material == kv.Key)
                        {
                            layerMeshes_.RemoveAt(j);
                            layerMeshesNum_--;
                        }
                    }
                    sortedMeshList_.RemoveAt(i);
                }
            }
            if (list != null)
                foreach (Material material in list)
                    meshList_.Remove(material);
        }

        /// <summary>
        /// Same disposal test as RemoveInvalidMeshes, but it only reports and returns true at the
        /// first match.
        /// </summary>
        public bool CheckBrokenMesh() {
            foreach (KeyValuePair<Material, MeshBuilder> kv in meshList_)
            {
                Material material = kv.Key;
                if (material.IsDisposed || (material.GetImage() != null && material.GetImage().IsDisposed))
                    return true;
            }

            return false;
        }

        public void SetDepth(int depth, bool back = false)
        {
            // Worked case, not low depth: SetDepth(10, true) gives 10 + (-750000) = -749990, then
            // 750000 - (-749990) = 1499990. Larger inputs give smaller CurrentDepth.
            depth = back ? (depth + GetDepthBack()) : depth;
            depth = isLowDepth_ ? (int)(depth * Offscreen.lowDepthScaling_) : depth;
            depth = 750000 - depth;
            if (CurrentDepth < frontDepth_)
                frontDepth_ = CurrentDepth;
            CurrentDepth = depth;
        }

        public void SetDepthLayer(int layer)
        {
            CurrentDepthLayer = layer;
        }

        public int GetDepthLayer()
        {
            return CurrentDepthLayer;
        }
        public int GetDepthBack() {
            int back = -750000;
            // Divided here because SetDepth multiplies the sum by the same factor, so the back
            // offset stays near -750000 after scaling, apart from integer truncation.
            return isLowDepth_ ? (int)(back / Offscreen.lowDepthScaling_) : back;
        }
        /// <summary>
        /// Together with GetDepthMax, this gives the accepted range -749999 to 750000.
        /// </summary>
        public int GetDepthMin() {
            return -750000 + 1;
        }
        public int GetDepthMax() {
            return 750000;
        }

        public void SetDepthFront()
        {
            if (frontDepth_ < CurrentDepth)
                CurrentDepth = frontDepth_;
        }

        public void Clear()
        {
            foreach (KeyValuePair<Material, MeshBuilder> kv in meshList_)
            {
                kv.Value.Dispose();
            }
            meshList_.Clear();
            sortedMeshList_.Clear();
            // Pooled LayerMesh entries stay in layerMeshes_ for reuse; the count alone marks them
            // invalid.
            layerMeshesNum_ = 0;
        }

        public bool IsDynamic()
        {
            return dynamic_;
        }

        public bririlin.unity.ui.Graphics GetGraphics()
        {
            return graphics_;
        }

        public void UpdateLayerMeshes()
        {
            int minLayer = int.MaxValue;
            int maxLayer = int.MinValue;
            layerMeshesNum_ = 0;

            // Iterating the queue-sorted list means that, when every layer number is equal,
            // entries already come out in key order, so the sort below is skipped.
            foreach (KeyValuePair<Material, MeshBuilder> kv in sortedMeshList_)
            {
                MeshBuilder builder = kv.Value;
                foreach (MeshBuilder.Layer layer in builder.layers.Values)
                {
                    if (layer.indexCount > 0)
                    {
                        if (layer.layer < minLayer)
                            minLayer = layer.layer;
                        if (layer.layer > maxLayer)
                            maxLayer = layer.layer;

                        if (layerMeshesNum_ >= layerMeshes_.Count)
                            layerMeshes_.Add (new LayerMesh());
                        // Only the offscreen path draws Unity Mesh objects; the GL path reads the
                        // layer arrays directly.
                        if (offscreen_ != null)
                        {
                            layer.mesh = builder.ConvertMesh(layer);
                            layer.mesh.Optimize();
                            layer.mesh.RecalculateBounds();
                        }
                        layerMeshes_[layerMeshesNum_].Init(kv.Key, layer);
                        layerMeshesNum_++;
                    }
                }
            }

            if (layerMeshesNum_ > 0 && minLayer != maxLayer)
                QuickSort(layerMeshes_, 0, layerMeshesNum_ - 1);
        }

        private void QuickSort(List<LayerMesh> array, int start, int end) {
            // Pivot returns -1 when all keys in the range are equal, ending recursion. Otherwise x
            // is the larger of the first two distinct keys, so both partitions are non-empty. Keys
            // [5,3,5] partition to [3,5,5] with split 1, and then (0,0) and (1,2) stop.
            if (start == end)
                return;
            int pivotIndex = Pivot(array, start, end);
            if (pivotIndex != -1) {
                int pivot = Partition(array, start, end, array[pivotIndex].Queue);
                QuickSort(array, start, pivot - 1);
                QuickSort(array, pivot, end);
            }
        }
        private int Pivot(List<LayerMesh> array, int i, int j) {
            int k = 0;
            for (k = i + 1; (k <= j) && (array[i].Queue == array[k].Queue); k++) {
            }
            if (k > j)
                return -1;
            if (array[i].Queue >= array[k].Queue)
                return i;
            return k;
        }
        /// <summary>
        /// Moves keys below x to the left and keys at or above x to the right, returning the first
        /// index of the right part.
        /// </summary>
        private int Partition(List<LayerMesh> array, int l, int r, int x) {
            int i = l;
            int j = r;
            while (i <= j) {

                while ((i <= r) && (array[i].Queue < x)) {
                    i++;
                }

                while ((j >= l) && (array[j].Queue >= x)) {
                    j--;
                }
                if (i <= j) {
                    LayerMesh tmp = array[i];
                    array[i] = array[j];
                    array[j] = tmp;

                    i++;
                    j--;
                }
            }
            return i;
        }

        internal class LayerMesh {
            public Material Material;
            public MeshBuilder.Layer Layer;
            public int Queue;

            public void Init(Material material, MeshBuilder.Layer layer) {
                Material = material;
                Layer = layer;
                // Layer dominates the key while RenderQueue stays between 0 and 99999. For
                // example, layer 2 with queue 3000 gives 203000, which sorts after any layer-1
                // key.
                Queue = layer.layer * 100000 + Material.RenderQueue;
            }
        }
    }
}
