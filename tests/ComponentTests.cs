using System.Linq;
using Meldator.UI3D;
using UnityEngine;
using Xunit;

public class ComponentTests {
	static PagedContentRect Paged(int children) {
		var list = new GameObject();
		for (int i = 0; i < children; i++) new GameObject().transform.SetParent(list.transform);
		var paged = list.AddComponent<PagedContentRect>();
		paged.itemsPerPage = 4;
		paged.UpdatePage();
		return paged;
	}

	static string Shown(PagedContentRect paged) =>
		string.Join(",", Enumerable.Range(0, paged.ItemCount).Where(i => paged.transform.GetChild(i).gameObject.activeSelf));

	[Fact]
	public void PagesTurnAndStopAtBothEnds() {
		var paged = Paged(12);
		paged.PreviousPage();
		Assert.Equal("0,1,2,3", Shown(paged));
		paged.NextPage();
		Assert.Equal("4,5,6,7", Shown(paged));
		paged.NextPage();
		paged.NextPage();
		Assert.Equal("8,9,10,11", Shown(paged));
		paged.PreviousPage();
		Assert.Equal("4,5,6,7", Shown(paged));
		Assert.Equal(1, Paged(0).MaxPages);
	}

	[Fact]
	public void NextFrameRepagesAndPullsThePageBack() {
		var paged = Paged(12);
		paged.NextPage();
		paged.NextPage();
		new GameObject().transform.SetParent(paged.transform);
		paged.SendMessage("LateUpdate");
		Assert.Equal("8,9,10,11", Shown(paged));
		while (paged.ItemCount > 5) paged.transform.GetChild(0).SetParent(null);
		paged.SendMessage("LateUpdate");
		Assert.Equal("4", Shown(paged));
	}
}
