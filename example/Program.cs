using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part (builds a small scene, calls the scripts' lifecycle methods
/// as Unity would) and the game code's part for the ads, and prints what came out.
/// </summary>
public static class Program{
	/// <summary>
	/// Stands for a game gizmo that draws; prints what the hooks hand it.
	/// </summary>
	class PrintGizmo : AnimationGizmo{
		public override void DrawGizmoInternal(Vector3 _pos_offset, bool selected, GameObject trigger_obj){
			Console.WriteLine("gizmo: drawn at offset " + _pos_offset + (selected ? ", selected" : ""));
		}
	}//PrintGizmo
	//--------------------------------------------------------------------------------------
	public static void Main(){
		// Scene root: a tree whose mesh has vertices at several heights, and a rock to batch.
		var _root = new GameObject("SceneRoot");
		var _scene_root = _root.AddComponent<AnimationSceneRoot>();
		_scene_root.scene_root = _root.transform;
		var _tree = new GameObject("Tree");
		_tree.transform.parent = _root.transform;
		_tree.transform.localPosition = new Vector3(10, 0, 0);
		var _tree_mesh = new Mesh();
		_tree_mesh.vertices = new Vector3[]{ new Vector3(0, 0, 0), new Vector3(3, 2, 4), new Vector3(0, 8, 20) };
		_tree.AddComponent<MeshFilter>().sharedMesh = _tree_mesh;
		var _rock = new GameObject("Rock");
		_rock.transform.parent = _root.transform;
		_scene_root.trees_objects = new GameObject[]{ _tree };
		_scene_root.static_batching_objects = new GameObject[]{ _rock };

		// Camera with the quality settings and both image effects.
		var _camera = new GameObject("Camera");
		_camera.AddComponent<Camera>();
		var _settings = _camera.AddComponent<RenderSettingsMy>();
		_settings.quality_info.use_bloom = true;
		var _bloom = _camera.AddComponent<MobileBloomLanvora>();
		var _doodle = _camera.AddComponent<MobileDoodleLanvora>();
		_doodle.render_texture = new RenderTexture(256, 256, 0);

		// A cutscene root that hides itself at Start and plays a door at double speed on its event.
		var _cutscene = new GameObject("Cutscene");
		var _trigger = new GameObject("Trigger");
		_trigger.transform.parent = _cutscene.transform;
		var _door = new GameObject("Door").AddComponent<Animation>();
		_door.AddClip("door_open");
		_door.AddClip("door_light");
		var _speed_set = _trigger.AddComponent<AnimSpeedSet>();
		_speed_set.animation_list = new Animation[]{ _door };
		_speed_set.anim_speed = 2;

		// A fan that plays its own Animation from half a second in.
		var _fan = new GameObject("Fan");
		_fan.AddComponent<Animation>().AddClip("fan_spin");
		var _speed_set2 = _fan.AddComponent<AnimSpeedSet2>();
		_speed_set2.animation_list = new Animation[0];
		_speed_set2.anim_speed = 1.5f;
		_speed_set2.anim_time = 0.5f;

		var _curve = new GameObject("Difficulty").AddComponent<AnimationCurveMy>();
		_curve.param_name = "difficulty_time";
		var _gizmo = new GameObject("Gizmo").AddComponent<PrintGizmo>();

		// Awake on every script, then Start.
		_scene_root.Awake();
		_settings.Awake();
		_speed_set2.Awake();
		_gizmo.Awake();
		_bloom.Start();
		_doodle.Start();
		_speed_set.Start();
		_speed_set2.Start();

		Console.WriteLine("scene root: published " + AnimationSceneRoot.s_scene_root.name + ", " + globals.s_level_static_batching_count
			+ " object(s) batched under " + StaticBatchingUtility.s_last_root.name + " in " + globals.s_level_static_batching_time.ToString("F4") + " s");
		foreach (Vector3 _normal in _tree_mesh.normals)
			Console.WriteLine("scene root: tree wind normal " + _normal);
		Console.WriteLine("cutscene: root active after Start: " + _cutscene.active);
		PrintStates("fan after Start", _fan.GetComponent(typeof(Animation)));

		// A few frames of 10 seconds each.
		for (int i = 0; i < 3; i++){
			Time.deltaTime = 10;
			_curve.UpdateMy();
		}
		_curve.SaveState();
		Console.WriteLine("curve: value after 30 s: " + _curve.Evaluate().ToString("F3"));

		// One rendered frame.
		_doodle.OnPreRender();
		_bloom.OnRenderImage(new RenderTexture(1920, 1080, 0), new RenderTexture(1920, 1080, 0));
		foreach (var _blit in Graphics.s_blits)
			Console.WriteLine("render: blit " + _blit.source + " -> " + (_blit.dest == null ? "current target" : _blit.dest + " " + _blit.dest.format)
				+ " with " + _blit.mat.shader.name + " pass " + _blit.pass);
		Console.WriteLine("render: temporaries still held: " + RenderTexture.s_temporaries.Count);

		// Game events.
		_speed_set.RunEvents();
		PrintStates("door after RunEvents", _door);
		_speed_set2.SetAnimInfo(0.25f, 3);
		_speed_set2.OnRunEvent();
		PrintStates("fan after OnRunEvent", _fan.GetComponent(typeof(Animation)));

		// The game code's part for the ads.
		AdsUtils.InitAds();
		AdsUtils.UpdateFromGameData();
		Console.WriteLine("ads: banner delay " + AdsUtils.s_ads_banner_delay_cnt + ", interstitial delay " + AdsUtils.s_ads_inter_delay_cnt);
		AdsUtils.RequestInterstitial();
		for (int i = 1; i <= 4; i++){
			AdsUtils.ShowAds();
			AdsUtils.ShowInterstitial();
			Console.WriteLine("ads: call " + i + ": banner " + (AdsUtils.s_banner_view != null && AdsUtils.s_banner_view.on_screen ? "shown" : "skipped")
				+ ", interstitial " + (AdsUtils.s_interstitial_used ? "shown " + AdsUtils.s_interstitial.show_count + " time(s)" : "skipped"));
		}
		AdsUtils.HideAds();
		Console.WriteLine("ads: banner on screen after HideAds: " + AdsUtils.s_banner_view.on_screen);

		// The editor draws the gizmo, unselected and then selected.
		_gizmo.OnDrawGizmos();
		_gizmo.OnDrawGizmosSelected();

		// Tear-down.
		_bloom.OnDisable();
		_doodle.OnDisable();
		_speed_set2.OnDestroyMy();
		PrintStates("fan after OnDestroyMy", _fan.GetComponent(typeof(Animation)));
	}

	static void PrintStates(string _what, Component _animation){
		var _anim = (Animation)_animation;
		foreach (AnimationState _state in _anim)
			Console.WriteLine("animation: " + _what + ": " + _state.name + " speed " + _state.speed + " time " + _state.time + (_anim.isPlaying ? ", playing" : ", stopped"));
	}
}//Program
