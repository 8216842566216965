/*
 * Checks PagedContentRect paging and TransformFillRectTransform fitting on the stub engine. The
 * tests call UpdatePage, LateUpdate and Update directly and read visibility from each child's
 * activeSelf flag.
 */
using System.Linq;
using Meldator.UI3D;
using UnityEngine;
using Xunit;

public class ComponentTests {
	/// <summary>
	/// Builds a list of the given size at four items per page, laid out once by UpdatePage.
	/// </summary>
	static PagedContentRect Paged(int children) {
		var list = new GameObject();
		for (int i = 0; i < children; i++) new GameObject().transform.SetParent(list.transform);
		var paged = list.AddComponent<PagedContentRect>();
		paged.itemsPerPage = 4;
		paged.UpdatePage();
		return paged;
	}

	/// <summary>
	/// Comma-joins the indexes of active children, e.g. "4,5,6,7" for the second page of twelve.
	/// </summary>
	static string Shown(PagedContentRect paged) =>
		string.Join(",", Enumerable.Range(0, paged.ItemCount).Where(i => paged.transform.GetChild(i).gameObject.activeSelf));

	[Fact]
	public void PagesTurnAndStopAtBothEnds() {
		var paged = Paged(12);
		paged.NextPage();
		Assert.Equal("4,5,6,7", Shown(paged));
		paged.PreviousPage();
		paged.PreviousPage();
		Assert.Equal("0,1,2,3", Shown(paged));
		paged.NextPage();
		paged.NextPage();
		paged.NextPage();
		Assert.Equal("8,9,10,11", Shown(paged));
		// An empty list still reports one page.
		Assert.Equal(1, Paged(0).MaxPages);
	}

	[Fact]
	public void NextFrameRepagesAndPullsThePageBack() {
		var paged = Paged(12);
		paged.NextPage();
		paged.NextPage();
		// A thirteenth child arrives between frames, and the third page should survive the repage.
		new GameObject().transform.SetParent(paged.transform);
		paged.SendMessage("LateUpdate");
		Assert.Equal("8,9,10,11", Shown(paged));
		while (paged.ItemCount > 5) paged.transform.GetChild(0).SetParent(null);
		paged.SendMessage("LateUpdate");
		// Five items leave two pages, so the view falls back to the second page, which holds only
		// item 4.
		Assert.Equal("4", Shown(paged));
	}

	[Fact]
	public void UpdateFillsTheRectAndPutsContentInFront() {
		var rect = new GameObject().AddComponent<RectTransform>();
		rect.position = new Vector3(2, -1, 5);
		rect.localScale = new Vector3(4, 4, 1);
		var fill = new GameObject().AddComponent<TransformFillRectTransform>();
		fill.containerTransform = rect;
		fill.targetTransform = fill.transform;
		fill.transform.localScale = new Vector3(1, 1, 3);
		fill.contentTransform = new GameObject().transform;
		fill.customBounds = new Bounds(new Vector3(0.5f, 0, 0), new Vector3(2, 2, 2));
		fill.scaleOffset = new Vector3(0.5f, 0, 0);
		fill.positionOffset = new Vector3(0, 0, -0.5f);
		fill.SendMessage("Update");
		// Matches 4 over the bounds size 2 on each axis, plus 0.5 on x, with z left at 3.
		Assert.Equal(new Vector3(2.5f, 2, 3), fill.transform.localScale);
		Assert.Equal(new Vector3(0.75f, -1, 4.5f), fill.transform.position);
		Assert.Equal(new Vector3(2, -1, 1.5f), fill.contentTransform.position);
	}
}
