using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the animation scripts against stub Animation objects: each test builds its animations
/// with NewAnimation and then checks them with AssertStates. The gizmo test records the offsets the
/// hooks pass instead of drawing them.
/// </summary>
public class AnimationTests{
	/// <summary>
	/// Gives the Animation two clip states, both starting at the same time, so AssertStates checks
	/// more than one state.
	/// </summary>
	static Animation NewAnimation(string _name, float _state_time){
		var _animation = new GameObject(_name).AddComponent<Animation>();
		_animation.AddClip(_name + "_a").time = _state_time;
		_animation.AddClip(_name + "_b").time = _state_time;
		return _animation;
	}

	/// <summary>
	/// Speed must match exactly; time only to 4 decimal places, as it comes from float sums.
	/// </summary>
	static void AssertStates(Animation _animation, float _speed, float _time){
		foreach (AnimationState _state in _animation){
			Assert.Equal(_speed, _state.speed);
			Assert.Equal(_time, _state.time, 4);
		}
	}

	[Fact]
	public void AnimSpeedSetHidesItsRootAtStartAndPlaysEachListedAnimationOnce(){
		var _root = new GameObject("root");
		var _child = new GameObject("child");
		_child.transform.parent = _root.transform;
		var _door = NewAnimation("door", 0);
		var _script = _child.AddComponent<AnimSpeedSet>();
		_script.animation_list = new Animation[]{ _door, NewAnimation("light", 0) };
		_script.anim_speed = 2;
		// Start deactivates the whole tree from the root down, not just the object holding the
		// script.
		_script.Start();
		Assert.False(_root.active);
		Assert.False(_child.active);
		_script.RunEvents();
		Assert.True(_script.animation_list[1].isPlaying);
		AssertStates(_door, 2, 0);
		// Once stopped, and after a new speed is set, a second RunEvents neither restarts the door
		// nor changes its speed. The list is played only once.
		_door.Stop();
		_script.anim_speed = 5;
		_script.RunEvents();
		Assert.False(_door.isPlaying);
		AssertStates(_door, 2, 0);
	}

	[Fact]
	public void AnimSpeedSet2PlaysTheListAtStartAndOnRunEventAndStops(){
		var _fan = NewAnimation("fan", 0.3f);
		var _script = new GameObject("script").AddComponent<AnimSpeedSet2>();
		_script.animation_list = new Animation[]{ _fan };
		_script.anim_speed = 1.5f;
		_script.Awake();
		_script.Start();
		Assert.True(_fan.isPlaying);
		// The fan keeps its starting time of 0.3; only the speed changes.
		AssertStates(_fan, 1.5f, 0.3f);
		_script.OnDestroyMy();
		Assert.False(_fan.isPlaying);
		// With on_run_event off, OnRunEvent does not restart the stopped fan.
		_script.on_run_event = false;
		_script.OnRunEvent();
		Assert.False(_fan.isPlaying);
	}

	[Fact]
	public void AnimSpeedSet2UsesItsOwnAnimationFrozenAtTheSetTime(){
		var _own = NewAnimation("own", 0.3f);
		var _script = _own.gameObject.AddComponent<AnimSpeedSet2>();
		// An empty list makes the script use the Animation on its own object.
		_script.animation_list = new Animation[0];
		_script.play_automatically = false;
		_script.anim_time = 1;
		_script.on_start = false;
		_script.Awake();
		_script.Start();
		Assert.False(_own.isPlaying);
		_script.SetAnimInfo(0.5f, 3);
		_script.OnRunEvent();
		Assert.True(_own.isPlaying);
		// With play_automatically off, the state is left at speed 0 and time 1.5. With it on, the
		// same call sets speed 3 and keeps the time.
		AssertStates(_own, 0, 1.5f);
		_script.play_automatically = true;
		_script.OnRunEvent();
		AssertStates(_own, 3, 1.5f);
		_script.OnDestroyMy();
		Assert.False(_own.isPlaying);
	}

	[Fact]
	public void AnimationCurveMyFollowsTimeAndKeepsItInThePrefs(){
		var _curve = new GameObject("curve").AddComponent<AnimationCurveMy>();
		_curve.param_name = "curve_test";
		// Two frames of 15 s each add up to 30 s. Counted in seconds this expects 1.5. Counted in
		// minutes the same 30 s is 0.5, which expects 1 + 0.5/60.
		Time.deltaTime = 15;
		_curve.UpdateMy();
		_curve.UpdateMy();
		Assert.Equal(1.5f, _curve.Evaluate(), 4);
		_curve.SaveState();
		// A new component with the same param_name reads back the time that SaveState stored under
		// that key.
		var _loaded = new GameObject("loaded").AddComponent<AnimationCurveMy>();
		_loaded.param_name = "curve_test";
		_loaded.LoadState();
		Assert.Equal(1.5f, _loaded.Evaluate(), 4);
		_loaded.time_in_minutes = true;
		Assert.Equal(1 + 0.5f / 60, _loaded.Evaluate(), 4);
	}

	class RecordingGizmo : AnimationGizmo{
		public List<(Vector3, bool)> drawn = new List<(Vector3, bool)>();
		public override void DrawGizmoInternal(Vector3 _pos_offset, bool selected, GameObject trigger_obj){
			drawn.Add((_pos_offset, selected));
		}
	}//RecordingGizmo

	[Fact]
	public void GizmoHooksDrawOnceAtTheOriginAndTwiceWhenSelected(){
		// The unselected hook draws once at the origin. The selected hook draws twice, at z = +0.5
		// and z = -0.5.
		var _gizmo = new GameObject("gizmo").AddComponent<RecordingGizmo>();
		_gizmo.OnDrawGizmos();
		_gizmo.OnDrawGizmosSelected();
		Assert.Equal(new List<(Vector3, bool)>{ (Vector3.zero, false), (new Vector3(0, 0, 0.5f), true), (new Vector3(0, 0, -0.5f), true) }, _gizmo.drawn);
	}
}//AnimationTests
