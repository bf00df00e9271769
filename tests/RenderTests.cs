using System.Collections.Generic;
using bririlin.unity.graphics;
using bririlin.unity.ui;
using UnityEngine;
using Xunit;

using Canvas = bririlin.unity.ui.Canvas;
using Font = bririlin.unity.ui.Font;
using Graphics = bririlin.unity.ui.Graphics;
using Material = bririlin.unity.graphics.Material;

public class RenderTests {
	const int KEY_DOWN = 0x80000;
	const int KEY_SELECT = 0x100000;

	[Fact]
	public void CanvasKeysHavePulseRepeatAndLatchedPresses() {
		TestApp.Start();
		Canvas canvas = new Canvas();
		canvas.SetKeyRepeatInterval(3);

		Host.SetKey(KeyCode.DownArrow, true);
		List<string> seen = new List<string>();
		for (int i = 0; i < 7; i++) {
			Host.Frame();
			canvas.DecideKeyState();
			seen.Add((canvas.CheckKeyState(KEY_DOWN) ? "S" : "-") + (canvas.CheckKeyPulse(KEY_DOWN) ? "P" : "-") + (canvas.CheckKeyRepeat(KEY_DOWN) ? "R" : "-"));
		}
		Assert.Equal(new[] { "SPR", "S--", "S--", "S-R", "S--", "S--", "S-R" }, seen);

		// a press that starts and ends between two DecideKeyState calls is still seen once
		Host.SetKey(KeyCode.DownArrow, false);
		Host.SetKey(KeyCode.Return, true);
		Host.Frame();
		Host.SetKey(KeyCode.Return, false);
		Host.Frame();
		canvas.DecideKeyState();
		Assert.True(canvas.CheckKeyPulse(KEY_SELECT));
		Assert.False(canvas.CheckKeyState(KEY_DOWN));
		canvas.DecideKeyState();
		Assert.False(canvas.CheckKeyState(KEY_SELECT));

		// after ClearKeyBuffer a held key counts only once it is released and pressed again
		Host.SetKey(KeyCode.Return, true);
		Host.Frame();
		canvas.ClearKeyBuffer();
		Host.Frame();
		canvas.DecideKeyState();
		Assert.False(canvas.CheckKeyState(KEY_SELECT));
		Host.SetKey(KeyCode.Return, false);
		Host.Frame();
		Host.SetKey(KeyCode.Return, true);
		Host.Frame();
		canvas.DecideKeyState();
		Assert.True(canvas.CheckKeyPulse(KEY_SELECT));
	}

	[Fact]
	public void MeshBuilderQuadsAreRenderedInRenderQueueOrder() {
		TestApp.Start();
		Canvas canvas = new Canvas();
		Graphics g = canvas.BeginPaint();
		MeshManager meshMan = g.GetMeshManager();
		Material blended = MaterialManager.GetInstance().GetMaterial(g, null, 0.5f);
		Material opaque = MaterialManager.GetInstance().GetMaterial(g, null, 1f);

		MeshBuilder builder = meshMan.GetMeshBuilder(blended);
		builder.AddQuad(new RectangleF(0, 10, 10, 0), 0, 0, 1, 1, Color.white);
		meshMan.GetMeshBuilder(opaque).AddQuad(new RectangleF(0, 20, 20, 0), 0, 0, 1, 1, Color.white);
		canvas.EndPaint();

		Assert.Equal(4, builder.GetVertexCount());
		Assert.Equal(2, builder.GetTriangleCount());
		Assert.Equal(new[] { opaque, blended }, RenderOrder(meshMan));
	}

	// the materials of MeshManager's layer meshes, in the order it renders them
	static List<Material> RenderOrder(MeshManager meshMan) {
		List<Material> order = new List<Material>();
		for (int i = 0; i < meshMan.layerMeshesNum_; i++) {
			order.Add(meshMan.layerMeshes_[i].Material);
		}
		return order;
	}

	[Fact]
	public void MaterialManagerReusesMaterialsAndDropsThoseOfDisposedImages() {
		TestApp.Start();
		Graphics g = new Canvas().BeginPaint();
		Image img = Image.CreateImage(8, 8, Image.Format.ARGB32, Image.Filter.Point);
		MaterialManager materials = MaterialManager.GetInstance();

		Material m = materials.GetMaterial(g, img, 1f);
		Assert.Same(m, materials.GetMaterial(g, img, 1f));
		g.SetRenderMode(1, 100, 155);
		Assert.NotSame(m, materials.GetMaterial(g, img, 1f));

		// a material asked for another image is made once for it, then found again
		Image other = Image.CreateImage(8, 8, Image.Format.ARGB32, Image.Filter.Point);
		Material copy = materials.GetMaterial(m, other);
		Assert.NotSame(m, copy);
		Assert.Same(copy, materials.GetMaterial(m, other));

		m.GetMaterial();
		materials.RemoveInvalidMaterials();
		Assert.False(m.IsDisposed);
		img.Dispose();
		materials.RemoveInvalidMaterials();
		Assert.True(m.IsDisposed);
	}

	[Fact]
	public void OffscreenDynamicAndStaticStringsShowWhereItIsDrawnScaledOrNot() {
		TestApp.Start();
		Offscreen ofs = Offscreen.CreateOffscreen(
			(g, o) => { g.DrawString("D", 10, 20, 0); return true; },
			(g, o) => { g.DrawString("S", 30, 40, 0); return true; },
			(out int w, out int h, out Image.Format format, out Image.Filter filter) => { w = 64; h = 64; format = Image.Format.ARGB32; filter = Image.Filter.Point; });
		ofs.SetStaticsTransform(5, 6);
		// the static layer is drawn on the first frame only; its string stays on the next
		Host.Frame();
		Host.Frame();

		Canvas canvas = Canvas.GetInstance();
		Graphics screen = canvas.BeginPaint();
		screen.DrawImage(ofs.Image, 100, 0, 0, 0, 64, 64);
		screen.DrawScaledImage(ofs.Image, 0, 100, 128, 128, 0, 0, 64, 64);
		canvas.EndPaint();
		Host.Frame();

		List<string> shown = new List<string>();
		foreach (Host.Label l in Host.Labels) shown.Add(l.text + "@" + l.rect.x + "," + l.rect.y);
		Assert.Equal(new[] { "D@110,20", "S@135,46", "D@20,140", "S@70,192" }, shown);
	}

	[Fact]
	public void FontStringWidthIsWiderForFullWidthTextAndScalesWithSize() {
		TestApp.Start();
		Font font = new Font();
		Assert.Equal(24, font.StringWidth("ABCD"));
		Assert.Equal(48, font.StringWidth("あいうえ"));
		font.SetSize(Font.SIZE_LARGE);
		Assert.Equal(60, font.StringWidth("ABCD"));
	}
}
