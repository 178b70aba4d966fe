using Sellelia.SabreCSG;
using UnityEngine;
using Xunit;

public class SabreCSGTests
{
	[Fact]
	public void ParseDisplayStringSpacesEachCaseBoundaryButNotCapitalRuns()
	{
		// A space goes where a lower case letter meets a capital: in "MyCSGModel" between y and C,
		// but not inside the run C, S, G, M.
		Assert.Equal("Game Object", StringHelper.ParseDisplayString("GameObject"));
		Assert.Equal("My CSGModel", StringHelper.ParseDisplayString("MyCSGModel"));
		Assert.Equal("", StringHelper.ParseDisplayString(""));
	}

	[Fact]
	public void TransformDataReportsAndCopiesLocalChanges()
	{
		EngineStandIn.DropScene();
		Transform parent = new GameObject("parent").transform;
		Transform child = new GameObject("child").transform;
		child.SetParent(parent);
		TransformData data = new TransformData(child);
		// A fresh copy already matches, so nothing is reported.
		Assert.False(data.SetFromTransform(child));

		child.localPosition = new Vector3(1, 2, 3);
		Assert.True(data.SetFromTransform(child));
		Assert.Equal(new Vector3(1, 2, 3), data.LocalPosition);
		Assert.False(data.SetFromTransform(child));

		parent.localPosition = new Vector3(5, 0, 0);
		// Moving the parent changes no local value, so no change is reported; clearing the parent
		// is a change and nulls Parent.
		Assert.False(data.SetFromTransform(child));
		child.SetParent(null);
		Assert.True(data.SetFromTransform(child));
		Assert.Null(data.Parent);
	}

	[Fact]
	public void IgnoredSiblingChangeLeavesTheIndexStaleSoALaterCallReportsIt()
	{
		EngineStandIn.DropScene();
		Transform parent = new GameObject("parent").transform;
		Transform first = new GameObject("first").transform;
		Transform second = new GameObject("second").transform;
		first.SetParent(parent);
		second.SetParent(parent);
		TransformData data = new TransformData(second);

		first.SetParent(null);
		// With true the sibling index is not compared: removing first drops second from index 1 to
		// 0, yet the stored 1 stays until a call without the flag reports the change.
		Assert.False(data.SetFromTransform(second, true));
		Assert.Equal(1, data.SiblingIndex);
		Assert.True(data.SetFromTransform(second));
		Assert.Equal(0, data.SiblingIndex);
	}

	[Fact]
	public void WorldTransformDataReportsAMoveOfTheParent()
	{
		EngineStandIn.DropScene();
		Transform parent = new GameObject("parent").transform;
		Transform child = new GameObject("child").transform;
		child.SetParent(parent);
		child.localPosition = new Vector3(0, 0, 1);
		WorldTransformData data = new WorldTransformData(child);

		// Local (0,0,1), scaled by 2 and turned 90° about y, lands at (2,0,0) in world space,
		// which only a world copy sees.
		parent.localRotation = Quaternion.Euler(0, 90, 0);
		parent.localScale = new Vector3(2, 2, 2);
		Assert.True(data.SetFromTransform(child));
		Assert.Equal(new Vector3(2, 0, 0), data.Position);
		Assert.Equal(parent.rotation, data.Rotation);
		Assert.Equal(new Vector3(2, 2, 2), data.LossyScale);
		Assert.False(data.SetFromTransform(child));
	}
}
