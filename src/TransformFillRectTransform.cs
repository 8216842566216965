/*
 * Each frame, in edit mode too, scales and moves a target transform so its bounds fill the
 * world-space box spanned by a RectTransform's corners. The bounds come from a renderer's local
 * bounds, or from customBounds when no renderer is set. An optional content transform is then
 * placed against the target's face.
 */
using InspectorToolkit;
using UnityEngine;

namespace Meldator.UI3D {
	[ExecuteAlways]
	public class TransformFillRectTransform : MonoBehaviour {
		[Tooltip("RectTransform the transform should scale to fill")]
		public RectTransform containerTransform;
		[Tooltip("The transform that is scaled")]
		public Transform targetTransform;
		[Tooltip("If defined, moves to be always *just* in front of the targetTransform. Good to text inside a mesh button."), Suffix("Optional")]
		public Transform contentTransform;

		public Vector3 positionOffset = Vector3.zero;
		public Vector3 scaleOffset = Vector3.zero;

		public Renderer rendererBounds;
		[ConditionalField(nameof(rendererBounds), true)]
		public Bounds customBounds;

		[ShowInInspector]
		Bounds TargetBounds {
			get {
				if (rendererBounds != null) {
					return rendererBounds.localBounds;
				} else {
					return customBounds;
				}
			}
		}

		/// <summary>
		/// Reused each frame by GetWorldCorners so no array is allocated per update.
		/// </summary>
		private Vector3[] corners = new Vector3[4];


		void Update() {
			containerTransform.GetWorldCorners(corners);
			Bounds rect = CalculateBounds(corners);
			Bounds target = TargetBounds;
			Vector3 scale = targetTransform.localScale, center = rect.center + positionOffset, position = center;

			for (int i = 0; i < 3; i++) {
				// A flat rect has zero depth, so the z scale keeps its current value; e.g. rect
				// width 2 over target width 0.5 gives x scale 4 plus scaleOffset.
				if (rect.size[i] > 0) scale[i] = rect.size[i] / target.size[i] + scaleOffset[i];
				// Offsets by the scaled bounds center so the bounds, not the pivot, land on the
				// rect center; a center x of 0.1 at scale 4 shifts by 0.4.
				position[i] -= target.center[i] * scale[i];
			}

			targetTransform.localScale = scale;
			targetTransform.position = position;

			if (contentTransform != null) {
				// Moves toward negative world z by half the scaled depth from the rect center.
				contentTransform.position = center - new Vector3(0, 0, target.size.z * scale.z / 2);
			}
		}

		private Bounds CalculateBounds(Vector3[] worldCorners) {
			Vector3 min = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
			Vector3 max = new Vector3(float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity);

			for (int i = 0; i < worldCorners.Length; i++) {
				Vector3 p = worldCorners[i];

				for (int j = 0; j < 3; j++) {
					if (p[j] < min[j]) min[j] = p[j];
					if (p[j] > max[j]) max[j] = p[j];
				}
			}

			// Axis-aligned box from the per-axis min and max of the four corners.
			return new Bounds((min + max) * 0.5f, max - min);
		}
	}
}
