/*
 * Checks that AnimationSceneRoot.Awake publishes the scene root and bakes wind data into tree
 * normals, then static-batches the listed objects and records the batching count and time in
 * globals. It also checks the static wind calculation on single meshes.
 */
using UnityEngine;
using Xunit;

public class SceneTests{
	/// <summary>
	/// Builds a tree whose shared mesh has only vertices. The wind data is then read back from the
	/// mesh normals.
	/// </summary>
	static GameObject NewTree(Transform _parent, params Vector3[] _vertices){
		var _tree = new GameObject("tree");
		_tree.transform.parent = _parent;
		var _mesh = new Mesh();
		_mesh.vertices = _vertices;
		_tree.AddComponent<MeshFilter>().sharedMesh = _mesh;
		return _tree;
	}

	static void AssertNormals(GameObject _tree, params Vector3[] _expected){
		Vector3[] _normals = ((MeshFilter)_tree.GetComponent(typeof(MeshFilter))).sharedMesh.normals;
		Assert.Equal(_expected.Length, _normals.Length);
		for (int i = 0; i < _expected.Length; i++){
			// Each normal component is compared to 4 decimal places.
			Assert.Equal(_expected[i].x, _normals[i].x, 4);
			Assert.Equal(_expected[i].y, _normals[i].y, 4);
			Assert.Equal(_expected[i].z, _normals[i].z, 4);
		}
	}

	[Fact]
	public void AwakePublishesTheRootBakesTreesBatchesAndRecordsCountAndTime(){
		var _root = new GameObject("root");
		var _scene = _root.AddComponent<AnimationSceneRoot>();
		_scene.scene_root = _root.transform;
		var _tree = NewTree(_root.transform, new Vector3(0, 0, 0), new Vector3(3, 2, 4), new Vector3(0, 8, 0));
		_scene.trees_objects = new GameObject[]{ _tree };
		_scene.static_batching_objects = new GameObject[]{ new GameObject("a"), new GameObject("b") };
		// The time starts at -1, so the range check below proves that Awake wrote it.
		globals.s_level_static_batching_time = -1;
		_scene.Awake();
		Assert.Same(_root.transform, AnimationSceneRoot.s_scene_root);
		// Offsets of x 3 and z 4 give -0.3 and -0.4. Heights 0, 2 and 8 map to 1/9, 3/9 and 1.
		AssertNormals(_tree, new Vector3(0, 1 / 9f, 0), new Vector3(-0.3f, 3 / 9f, -0.4f), new Vector3(0, 1, 0));
		Assert.Same(_scene.static_batching_objects, StaticBatchingUtility.s_last_objects);
		Assert.Same(_root, StaticBatchingUtility.s_last_root);
		Assert.Equal(2, globals.s_level_static_batching_count);
		Assert.InRange(globals.s_level_static_batching_time, 0, 5);
		AnimationSceneRoot.ClearStaticData();
		Assert.Null(AnimationSceneRoot.s_scene_root);
		Assert.Equal(0, globals.s_level_static_batching_count);
		Assert.Equal(0, globals.s_level_static_batching_time);
	}

	[Fact]
	public void WindPointsToThePivotCappedAtOneAndAFlatMeshGetsHeightOne(){
		var _tree = NewTree(null, new Vector3(5, 0, 0), new Vector3(0, 0, -20));
		AnimationSceneRoot.CalculateTreeWindVertexColors(_tree, 0);
		// An x of 5 gives -0.5, while a z of -20 gives 1 rather than 2. With both y values at 0,
		// both heights are 1.
		AssertNormals(_tree, new Vector3(-0.5f, 1, 0), new Vector3(0, 1, 1));
	}

	[Fact]
	public void WindDataIsInMeshSpaceUnderARotatedScaledMovedTransform(){
		var _tree = NewTree(null, new Vector3(0, 0, 2.5f), new Vector3(0, 1, 0));
		_tree.transform.localPosition = new Vector3(5, 0, 0);
		_tree.transform.localRotation = Quaternion.Euler(0, 90, 0);
		_tree.transform.localScale = new Vector3(2, 2, 2);
		AnimationSceneRoot.CalculateTreeWindVertexColors(_tree, 0);
		// A z of 2.5 still gives -0.25 in z, so the 90° rotation does not move the value into x.
		AssertNormals(_tree, new Vector3(0, 1 / 6f, -0.25f), new Vector3(0, 0.5f, 0));
	}
}//SceneTests
