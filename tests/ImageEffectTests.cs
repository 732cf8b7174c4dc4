/*
 * Checks the bloom and overlay image effects by reading back the blits and temporary render
 * textures they record in shared static lists. The constructor resets those lists and sets a
 * baseline of a camera with settings where image effects, the ARGBHalf format and use_bloom are
 * all on. Each test then changes one of those conditions before starting an effect. Bloom is
 * driven through Start and OnRenderImage, and the overlay through Start and OnPreRender.
 */
using UnityEngine;
using Xunit;

public class ImageEffectTests{
	RenderSettingsMy m_settings;
	GameObject m_camera = new GameObject("camera");
	RenderTexture m_source = new RenderTexture(1920, 1080, 0);
	RenderTexture m_dest = new RenderTexture(1920, 1080, 0);
	//--------------------------------------------------------------------------------------
	public ImageEffectTests(){
		// The blit and temporary lists are static, so they are cleared here to keep blits from
		// earlier tests out of the counts and indexes checked below.
		Graphics.s_blits.Clear();
		RenderTexture.s_temporaries.Clear();
		SystemInfo.supportsImageEffects = true;
		SystemInfo.s_supported_formats.Add(RenderTextureFormat.ARGBHalf);
		m_camera.AddComponent<Camera>();
		m_settings = m_camera.AddComponent<RenderSettingsMy>();
		m_settings.quality_info.use_bloom = true;
		// Awake runs after use_bloom is set, and the effects read quality_info from these settings
		// in Start and again at render time.
		m_settings.Awake();
	}

	/// <summary>
	/// Adds a bloom component and renders one 1920x1080 frame. A call made after a test has changed
	/// the settings shows how bloom reacts to them.
	/// </summary>
	MobileBloomLanvora StartBloom(){
		var _bloom = m_camera.AddComponent<MobileBloomLanvora>();
		_bloom.Start();
		_bloom.OnRenderImage(m_source, m_dest);
		return _bloom;
	}

	[Fact]
	public void BloomBlitsThroughTwoQuarterSizeTemporariesAndReleasesThem(){
		var _bloom = StartBloom();
		// The passes come in the order downsample (1), blur (2), then apply (0) from source to
		// dest.
		Assert.Equal(new[]{ 1, 2, 0 }, Graphics.s_blits.ConvertAll(_b => _b.pass));
		var (_source, _downsampled, _apply, _) = Graphics.s_blits[0];
		var _blured = Graphics.s_blits[1].dest;
		Assert.Same(m_source, _source);
		Assert.Same(_downsampled, Graphics.s_blits[1].source);
		// A quarter of 1920x1080 is 480x270, so both temporaries are quarter size.
		Assert.Equal("480x270 480x270", _downsampled + " " + _blured);
		Assert.Equal(RenderTextureFormat.ARGBHalf, _blured.format);
		Assert.Equal((m_source, m_dest), (Graphics.s_blits[2].source, Graphics.s_blits[2].dest));
		Assert.Equal("Hidden/MobileBloomLanvora", _apply.shader.name);
		// The apply material's _Parameter vector must equal these values exactly.
		Assert.Equal(new Vector4(1, 0, 0.25f, 0.75f), _apply.vectors["_Parameter"]);
		Assert.Same(_blured, _apply.textures["_Bloom"]);
		// Both temporaries must be released by the end of the frame.
		Assert.Empty(RenderTexture.s_temporaries);
		_bloom.OnDisable();
		// After OnDisable, the material taken from the first blit tests false.
		Assert.False(_apply);
		// Enabled again, the next frame draws with a new material.
		_bloom.OnRenderImage(m_source, m_dest);
		// Three more blits bring the total from 3 to 6, and the last one uses a live material.
		Assert.Equal(6, Graphics.s_blits.Count);
		Assert.True(Graphics.s_blits[5].mat);
	}

	[Fact]
	public void BloomIsOffWhenUseBloomIsFalseAtStartOrAtRender(){
		m_settings.quality_info.use_bloom = false;
		var _bloom = m_camera.AddComponent<MobileBloomLanvora>();
		_bloom.Start();
		Assert.False(_bloom.enabled);
		m_settings.quality_info.use_bloom = true;
		_bloom = StartBloom();
		// These three blits come from the second component only, since the first one stayed
		// disabled.
		Assert.Equal(3, Graphics.s_blits.Count);
		m_settings.quality_info.use_bloom = false;
		_bloom.OnRenderImage(m_source, m_dest);
		Assert.False(_bloom.enabled);
		// When use_bloom is turned off between frames, the render turns the component off and adds
		// no blits.
		Assert.Equal(3, Graphics.s_blits.Count);
	}

	[Fact]
	public void BloomFallsBackToARGB32AndIsOffWithoutDeviceSupport(){
		SystemInfo.s_supported_formats.Remove(RenderTextureFormat.ARGBHalf);
		StartBloom();
		Assert.Equal(RenderTextureFormat.ARGB32, Graphics.s_blits[0].dest.format);
		// The fallback frame's blits are cleared, so the empty check below covers only the
		// unsupported start.
		Graphics.s_blits.Clear();
		SystemInfo.supportsImageEffects = false;
		var _bloom = StartBloom();
		Assert.False(_bloom.enabled);
		Assert.Empty(Graphics.s_blits);
	}

	[Fact]
	public void OverlayBlitsItsTextureIntoTheCurrentTargetBeforeRendering(){
		var _doodle = m_camera.AddComponent<MobileDoodleLanvora>();
		_doodle.render_texture = new RenderTexture(256, 256, 0);
		_doodle.Start();
		_doodle.OnPreRender();
		var (_source, _dest, _apply, _pass) = Assert.Single(Graphics.s_blits);
		// A null dest means the texture is drawn into the current target, with pass 0.
		Assert.Equal((_doodle.render_texture, null, 0), (_source, _dest, _pass));
		Assert.Same(_source, _apply.textures["_Blur"]);
		Assert.Equal("Hidden/MobileDoodleLanvora", _apply.shader.name);
	}

	[Fact]
	public void OverlayDrawsNothingWithoutATextureIsOffWhenUseBloomIsFalseAndDrawsAgainAfterOnDisable(){
		var _doodle = m_camera.AddComponent<MobileDoodleLanvora>();
		_doodle.Start();
		_doodle.OnPreRender();
		// With no render_texture set, OnPreRender draws nothing.
		Assert.Empty(Graphics.s_blits);
		// Enabled again after OnDisable, it draws with a new material.
		_doodle.render_texture = new RenderTexture(256, 256, 0);
		_doodle.OnDisable();
		_doodle.OnPreRender();
		Assert.True(Assert.Single(Graphics.s_blits).mat);
		m_settings.quality_info.use_bloom = false;
		var _gated = m_camera.AddComponent<MobileDoodleLanvora>();
		_gated.Start();
		Assert.False(_gated.enabled);
	}
}//ImageEffectTests
