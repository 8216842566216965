/*
 * Shows one page of this object's children at a time by activating only the children whose index
 * falls in the current page's range. NextPage and PreviousPage move the page, and LateUpdate
 * clamps it and reapplies visibility when the child count changes; each refresh raises
 * onPageUpdated.
 */
using InspectorToolkit;
using UnityEngine;

namespace Meldator.UI3D {
	public class PagedContentRect : MonoBehaviour {
		public int itemsPerPage = 5;

		[ShowInInspector]
		public int MaxPages
		{
			get
			{
				// For example, 11 children at 5 per page give ceil(2.2) = 3 pages, and zero
				// children still count as one page.
				return Mathf.Max(1, Mathf.CeilToInt(transform.childCount / (float)itemsPerPage));
			}
		}

		[ShowInInspector(PlayModeVisibility.AlwaysVisible, false)]
		private int page;
		public int Page { get => page; }

		[ShowInInspector]
		public int ItemCount { get => transform.childCount; }
		[ShowInInspector]
		public bool HasPages { get => MaxPages > 1; }
		[ShowInInspector(PlayModeVisibility.AlwaysVisible, false)]
		public bool HasNextPage { get => page + 1 < MaxPages; }
		[ShowInInspector(PlayModeVisibility.AlwaysVisible, false)]
		public bool HasPreviousPage { get => page - 1 >= 0;  }

		[ShowInInspector(PlayModeVisibility.AlwaysVisible, false)]
		private int lastChildCount;
		public event System.Action onPageUpdated;

		void Awake() {
			UpdatePage();
		}

		void LateUpdate() {
			bool shouldUpdatePage = false;

			// Removing children can leave the page past the end; since MaxPages is at least 1,
			// this never clamps below 0.
			if (page >= MaxPages) {
				page = MaxPages - 1;
				shouldUpdatePage = true;
			}

			if (lastChildCount != transform.childCount) {
				shouldUpdatePage = true;
			}

			if (shouldUpdatePage) {
				UpdatePage();
			}
		}

		public void UpdatePage() {
			// Page 2 at 5 per page shows indices 10 through 14 and hides all others.
			int min = page * itemsPerPage;
			int max = (page + 1) * itemsPerPage;

			for (int i = 0, n = transform.childCount; i < n; i++) {
				transform.GetChild(i).gameObject.SetActive(min <= i && i < max);
			}

			// Recorded so that LateUpdate notices later additions or removals of children.
			lastChildCount = transform.childCount;

			onPageUpdated?.Invoke();
		}

		[ButtonMethod]
		public void NextPage() {
			if (page + 1 < MaxPages) {
				page++;
				UpdatePage();
			}
		}

		[ButtonMethod]
		public void PreviousPage() {
			if (page > 0) {
				page--;
				UpdatePage();
			}
		}
	}
}
