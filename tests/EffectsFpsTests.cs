/*
 * Exercises the weapon flash, the alpha pulse and the FPS readout one simulated frame at a time.
 * The constructor resets the shared Host state and builds an FPSDisplay with a shadowed text pair.
 * That text is kept in a field, so the tests read the same objects the display writes. Alphas
 * samples a material's tint alpha once per frame, and the pulse assertions check the peak and
 * trough of that series. Host.FrameTime sets the simulated frame length, and the FPS readings and
 * colours follow it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit never runs tests of one collection in parallel, and these tests need that because Host and
/// the static flags are shared.
/// </summary>
[Collection("engine")]
public class EffectsFpsTests {
	FPSDisplay fps;
	SpriteText text;

	public EffectsFpsTests()
	{
		Host.Reset();
		FPSDisplay.displayFPS = true;			//the GM menu's switch
		fps = new GameObject("FPS").AddComponent<FPSDisplay>();
		fps.fpsText = fps.gameObject.AddComponent<SpriteTextWithShadow>();
		// text is the same SpriteText the display writes, so its Text and color can be read
		// directly.
		fps.fpsText.text = text = Add<SpriteText>("Text");
		fps.fpsText.shadow = Add<SpriteText>("Shadow");
	}

	static T Add<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	// Tint alphas of a material, one per frame over the given time.
	static List<float> Alphas(Material m, float seconds)
	{
		List<float> a = new List<float>();
		// The first sample is taken before any frame runs. Time then grows by FrameTime per
		// sample, so the list holds about seconds / FrameTime values.
		for(float t=0 ; t<seconds ; t+=Host.FrameTime, Host.Frame())
			a.Add(m.GetColor("_TintColor").a);
		return a;
	}

	[Fact]
	public void EffectsPulseAndFpsShows()
	{
		WeaponFlash template = Add<WeaponFlash>("Flash");
		template.flashMaterial = new Material();
		template.flashMaterial.name = "Flash";
		GameObject weapon = new GameObject("Weapon");
		// The weapon stays inactive while its parts are attached, so its components wake only
		// after the prefab, texture and child mesh are in place.
		weapon.SetActive(false);
		WeaponFx fx = weapon.AddComponent<WeaponFx>();
		fx.fxPrefab = template.transform;
		fx.fxWeaponTexture = new Texture2D(4, 4);
		MeshRenderer mesh = Add<MeshRenderer>("Mesh");
		mesh.transform.parent = weapon.transform;
		mesh.materials = new Material[]{new Material()};
		weapon.SetActive(true);
		// On activation a WeaponFlash appears under the weapon. The two Same checks show it is
		// wired to the child mesh and the texture.
		WeaponFlash flash = weapon.GetComponentInChildren<WeaponFlash>();
		Assert.Same(mesh, flash.flashRenderer);
		Assert.Same(fx.fxWeaponTexture, flash.flashTex);
		Host.Frame();
		Assert.Equal("Flash", mesh.materials[1].name);			//the renderer's own copy of it
		// One pulse period is 1 / flashSpeed seconds. Over it the alpha must peak between 0.14 and
		// 0.15 and fall to about zero.
		List<float> a = Alphas(mesh.materials[1], 1 / flash.flashSpeed);
		Assert.InRange(a.Max(), 0.14f, 0.15f);
		Assert.InRange(a.Min(), 0f, 0.01f);

		AlphaAnimation model = Add<AlphaAnimation>("Model");
		Renderer r = model.gameObject.AddComponent<Renderer>();
		r.materials = new Material[]{new Material(), new Material()};
		model.color = new Color(1, 0, 0, 0.8f);
		Host.Frame();
		a = Alphas(r.materials[1], 1 / model.FPS);
		Assert.InRange(a.Max(), 0.78f, 0.8f);
		Assert.InRange(a.Min(), 0f, 0.02f);

		Assert.False(text.IsHidden());
		// Before any FrameTime change the readout is 50.00 FPS, shown in green.
		Assert.Equal("50.00 FPS", text.Text);
		Assert.Equal(Color.green, text.color);
		// With 0.05-second frames, one second later the readout is 1 / 0.05 = 20 FPS. The shadow
		// carries the same text, and 20 FPS is yellow.
		Host.FrameTime = 0.05f;
		Host.RunSeconds(1);
		Assert.Equal("20.00 FPS", fps.fpsText.shadow.Text);
		Assert.Equal(Color.yellow, text.color);
	}

	[Fact]
	public void FpsColoursAndSwitch()
	{
		// With 0.2-second frames the reading is 1 / 0.2 = 5 FPS, which shows red.
		Host.FrameTime = 0.2f;
		Host.RunSeconds(1);
		Assert.Equal(Color.red, text.color);
		Host.FrameTime = 0.1f;					//10 FPS is no longer red
		Host.RunSeconds(1);
		Assert.Equal("10.00 FPS", text.Text);
		Assert.Equal(Color.yellow, text.color);
		FPSDisplay.displayFPS = false;
		FPSDisplay off = Add<FPSDisplay>("Off");		//off at start: hidden, but it stays on for the switch
		// The new display shares the first one's text pair, so its hiding shows on the texts the
		// asserts read.
		off.fpsText = fps.fpsText;
		Host.Frame();
		Assert.True(text.IsHidden() && fps.fpsText.shadow.IsHidden());
		Assert.True(off.enabled);
	}

	[Fact]
	public void FlashWithoutMaterialLeavesTheRenderer()
	{
		Renderer r = Add<Renderer>("Mesh");
		r.materials = new Material[]{new Material()};
		WeaponFlash flash = Add<WeaponFlash>("Flash");
		flash.flashRenderer = r;
		// With no flashMaterial set, after two frames the flash has added no material to the
		// renderer and has disabled itself.
		Host.Frame(2);
		Assert.Single(r.materials);
		Assert.False(flash.enabled);
	}
}
